/*
 * Holds a system's naming standards and target flags for projects, items, folders and scripts, as
 * a serializable entity that raises change notifications. Every settable property follows one
 * pattern: it compares the new value with the stored one and, only when they differ, stores it and
 * calls am_FirePropertyChanged with the property's own name. Three MVC folder names are read-only
 * and sit outside the data contract. The static constructor builds the type's metadata once, and
 * ap_EntityInfo shares it.
 */
#region Using

using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using System.ComponentModel.DataAnnotations;

#endregion

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract()]
    public class AB_SystemNamingStdEntity : AB_BusinessObjectEntityBase
    {
        #region Instance Variables

        #region Property Setup

        /// <summary>
        /// Shared by every instance and assigned only by the static constructor.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        #endregion
        
        /// <summary>
        /// The three Generate flags are independent; nothing here stops more than one of them from
        /// being true, or all of them from being false.
        /// </summary>
        private bool _GenerateSilverlight;
        private bool _GenerateWPF;
        private bool _GenerateMVC;
        /// <summary>
        /// Backing fields for the name standards. Each holds exactly what was last assigned, with
        /// no trimming or validation.
        /// </summary>
        private string _MVCSystemProjectNameStd;
        /// <summary>
        /// These three initializers run on normal construction. The DataContract serializer skips
        /// constructors and initializers, and none of these fields is a data member, so a
        /// deserialized instance starts with them null.
        /// </summary>
        private string _MVCViewFolderName = "Views";
        private string _MVCModuleModelsFolderName = "ModuleModels";
        private string _MVCModelsFolderName = "Models";
        private string _SystemSolutionNameStd;
        private string _ServiceHostProjectNameStd;


        private string _DaltavoServiceAgentProjectNameStd;

        private string _DaltavoServiceAgentItemNameStd;

        private string _DaltavoServiceAgentHostProjectNameStd;

        private string _SystemSharedResourcesProjectNameStd;

        private string _ValidationAttributesItemNameStd;

        private string _WPFSystemCoreProjectNameStd;

        private string _WPFSystemProjectNameStd;

        private string _WPFSystemMainProjectNameStd;

        private string _WPFSplashItemNameStd;

        private string _SystemRootFolderNameStd;

        private string _WPFSystemApplicationItemNameStd;

        private string _WPFLogonItemNameStd;

        private string _WPFBrowserItemNameStd;

        private string _SLSystemProjectNameStd;

        private string _SLLogonItemNameStd;

        private string _SLLogonResourceItemNameStd;

        private string _SLMainLayoutItemNameStd;

        private string _SLMainLayoutHeaderItemNameStd;

        private string _SLHomePageItemNameStd;

        /// <summary>
        /// The NL_ values, including the two whose names refer to session counts, are stored as
        /// text; nothing here parses them as numbers.
        /// </summary>
        private string _NL_iniSettingsFile;
        private string _NL_SignonScript;
        private string _NL_SignoffScript;

        private string _NL_MaxSessionsAllowed;
        private string _NL_NumPreConnectSessions;
        #endregion

        /// <summary>
        /// Returns the shared metadata built in the static constructor, not a copy for each
        /// instance.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Runs once before the type is first used. It passes this type with two resource types
        /// from the local Properties namespace and two from NORSAVAN.AcceleratorShared, and
        /// receives the metadata in _EntityInfo.
        /// </summary>
        static AB_SystemNamingStdEntity()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_SystemNamingStdEntity),
                                                           typeof(Properties.MessageResource),
                                                           typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                                                           typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                                                           typeof(Properties.DescriptionResource),
                                                           out _EntityInfo);
        }
        #region Public Properties

        /// <summary>
        /// DataMember is given without a Name, so the serialized element uses the property name;
        /// the same applies to every data member in this class.
        /// </summary>
        [DataMemberAttribute()]
        public bool GenerateSilverlight
        {
            get
            {
                return _GenerateSilverlight;
            }
            set
            {
                // Compares through the getter rather than the field, which gives the same result
                // because the getter returns the field. Assigning the current value again raises
                // no notification.
                if (GenerateSilverlight != value)
                {
                    _GenerateSilverlight = value;
                    am_FirePropertyChanged("GenerateSilverlight");
                }
            }
        }
        
        /// <summary>
        /// Same guard as GenerateSilverlight: it notifies only on an actual change from false to
        /// true or from true to false.
        /// </summary>
        [DataMemberAttribute()]
        public bool GenerateWPF
        {
            get
            {
                return _GenerateWPF;
            }
            set
            {
                if (GenerateWPF != value)
                {
                    _GenerateWPF = value;
                    am_FirePropertyChanged("GenerateWPF");
                }
            }
        }

        /// <summary>
        /// Each notification passes the property's name as a string literal, so renaming a property
        /// means updating that literal as well.
        /// </summary>
        [DataMemberAttribute()]
        public bool GenerateMVC
        {
            get
            {
                return _GenerateMVC;
            }
            set
            {
                if (GenerateMVC != value)
                {
                    _GenerateMVC = value;
                    am_FirePropertyChanged("GenerateMVC");
                }
            }
        }
        
        /// <summary>
        /// Using != on strings compares by value, ordinal and case-sensitive. Changing "Web" to
        /// "web" notifies, while assigning an equal string from another source does not.
        /// </summary>
        [DataMemberAttribute()]
        public string MVCSystemProjectNameStd
        {
            get { return _MVCSystemProjectNameStd; }
            set
            {
                if (_MVCSystemProjectNameStd != value)
                {
                    // The field is updated before the notification, so a listener that reads the
                    // property during the callback sees the new value; swapping these two steps
                    // would hand it the old one.
                    _MVCSystemProjectNameStd = value;

                    am_FirePropertyChanged("MVCSystemProjectNameStd");
                }
            }
        }

        /// <summary>
        /// Read-only and not a data member, so the serializer neither sends nor receives it.
        /// </summary>
        public string MVCViewFoldername
        {
            get
            {
                // Reassigns the field on every read, so this always returns "Views", even on a
                // deserialized instance where the initializer did not run.
                _MVCViewFolderName = "Views";
                return _MVCViewFolderName;
            }
        }

        /// <summary>
        /// Returns the field as initialized. With no setter and no reassignment, it is
        /// "ModuleModels" after normal construction and null after deserialization.
        /// </summary>
        public string MVCModuleModelsFolderName
        {
            get
            {
                return _MVCModuleModelsFolderName;
            }
        }

        /// <summary>
        /// Same as MVCModuleModelsFolderName: "Models" after construction and null after
        /// deserialization.
        /// </summary>
        public string MVCModelsFolderName
        {
            get
            {
                return _MVCModelsFolderName;
            }
        }

        /// <summary>
        /// Null is a legal value here. Assigning null over a set name notifies, while assigning
        /// null over null does not.
        /// </summary>
        [DataMemberAttribute()]
        public string SystemSolutionNameStd
        {
            get { return _SystemSolutionNameStd; }
            set
            {
                if (_SystemSolutionNameStd != value)
                {
                    _SystemSolutionNameStd = value;

                    am_FirePropertyChanged("SystemSolutionNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string ServiceHostProjectNameStd
        {
            get { return _ServiceHostProjectNameStd; }
            set
            {
                if (_ServiceHostProjectNameStd != value)
                {
                    _ServiceHostProjectNameStd = value;

                    am_FirePropertyChanged("ServiceHostProjectNameStd");
                }
            }
        }

        /// <summary>
        /// Each name standard is independent; setting one never updates another, even where names
        /// look related, such as this project and the host project below.
        /// </summary>
        [DataMemberAttribute()]
        public string DaltavoServiceAgentProjectNameStd
        {
            get { return _DaltavoServiceAgentProjectNameStd; }
            set
            {
                if (_DaltavoServiceAgentProjectNameStd != value)
                {
                    _DaltavoServiceAgentProjectNameStd = value;

                    am_FirePropertyChanged("DaltavoServiceAgentProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string DaltavoServiceAgentItemNameStd
        {
            get { return _DaltavoServiceAgentItemNameStd; }
            set
            {
                if (_DaltavoServiceAgentItemNameStd != value)
                {
                    _DaltavoServiceAgentItemNameStd = value;

                    am_FirePropertyChanged("DaltavoServiceAgentItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string DaltavoServiceAgentHostProjectNameStd
        {
            get { return _DaltavoServiceAgentHostProjectNameStd; }
            set
            {
                if (_DaltavoServiceAgentHostProjectNameStd != value)
                {
                    _DaltavoServiceAgentHostProjectNameStd = value;

                    am_FirePropertyChanged("DaltavoServiceAgentHostProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SystemSharedResourcesProjectNameStd
        {
            get { return _SystemSharedResourcesProjectNameStd; }
            set
            {
                if (_SystemSharedResourcesProjectNameStd != value)
                {
                    _SystemSharedResourcesProjectNameStd = value;

                    am_FirePropertyChanged("SystemSharedResourcesProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string ValidationAttributesItemNameStd
        {
            get { return _ValidationAttributesItemNameStd; }
            set
            {
                if (_ValidationAttributesItemNameStd != value)
                {
                    _ValidationAttributesItemNameStd = value;

                    am_FirePropertyChanged("ValidationAttributesItemNameStd");
                }
            }
        }

        /// <summary>
        /// The WPF name standards are kept whether or not GenerateWPF is true; nothing here clears
        /// or ignores them when that flag is false.
        /// </summary>
        [DataMemberAttribute()]
        public string WPFSystemCoreProjectNameStd
        {
            get { return _WPFSystemCoreProjectNameStd; }
            set
            {
                if (_WPFSystemCoreProjectNameStd != value)
                {
                    _WPFSystemCoreProjectNameStd = value;

                    am_FirePropertyChanged("WPFSystemCoreProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFSystemProjectNameStd
        {
            get { return _WPFSystemProjectNameStd; }
            set
            {
                if (_WPFSystemProjectNameStd != value)
                {
                    _WPFSystemProjectNameStd = value;

                    am_FirePropertyChanged("WPFSystemProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFSystemMainProjectNameStd
        {
            get { return _WPFSystemMainProjectNameStd; }
            set
            {
                if (_WPFSystemMainProjectNameStd != value)
                {
                    _WPFSystemMainProjectNameStd = value;

                    am_FirePropertyChanged("WPFSystemMainProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFSplashItemNameStd
        {
            get { return _WPFSplashItemNameStd; }
            set
            {
                if (_WPFSplashItemNameStd != value)
                {
                    _WPFSplashItemNameStd = value;

                    am_FirePropertyChanged("WPFSplashItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SystemRootFolderNameStd
        {
            get { return _SystemRootFolderNameStd; }
            set
            {
                if (_SystemRootFolderNameStd != value)
                {
                    _SystemRootFolderNameStd = value;

                    am_FirePropertyChanged("SystemRootFolderNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFSystemApplicationItemNameStd
        {
            get { return _WPFSystemApplicationItemNameStd; }
            set
            {
                if (_WPFSystemApplicationItemNameStd != value)
                {
                    _WPFSystemApplicationItemNameStd = value;

                    am_FirePropertyChanged("WPFSystemApplicationItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFLogonItemNameStd
        {
            get { return _WPFLogonItemNameStd; }
            set
            {
                if (_WPFLogonItemNameStd != value)
                {
                    _WPFLogonItemNameStd = value;

                    am_FirePropertyChanged("WPFLogonItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string WPFBrowserItemNameStd
        {
            get { return _WPFBrowserItemNameStd; }
            set
            {
                if (_WPFBrowserItemNameStd != value)
                {
                    _WPFBrowserItemNameStd = value;

                    am_FirePropertyChanged("WPFBrowserItemNameStd");
                }
            }
        }

        /// <summary>
        /// The SL name standards are likewise stored regardless of any Generate flag.
        /// </summary>
        [DataMemberAttribute()]
        public string SLSystemProjectNameStd
        {
            get { return _SLSystemProjectNameStd; }
            set
            {
                if (_SLSystemProjectNameStd != value)
                {
                    _SLSystemProjectNameStd = value;

                    am_FirePropertyChanged("SLSystemProjectNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SLLogonItemNameStd
        {
            get { return _SLLogonItemNameStd; }
            set
            {
                if (_SLLogonItemNameStd != value)
                {
                    _SLLogonItemNameStd = value;

                    am_FirePropertyChanged("SLLogonItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SLLogonResourceItemNameStd
        {
            get { return _SLLogonResourceItemNameStd; }
            set
            {
                if (_SLLogonResourceItemNameStd != value)
                {
                    _SLLogonResourceItemNameStd = value;

                    am_FirePropertyChanged("SLLogonResourceItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SLMainLayoutItemNameStd
        {
            get { return _SLMainLayoutItemNameStd; }
            set
            {
                if (_SLMainLayoutItemNameStd != value)
                {
                    _SLMainLayoutItemNameStd = value;

                    am_FirePropertyChanged("SLMainLayoutItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SLMainLayoutHeaderItemNameStd
        {
            get { return _SLMainLayoutHeaderItemNameStd; }
            set
            {
                if (_SLMainLayoutHeaderItemNameStd != value)
                {
                    _SLMainLayoutHeaderItemNameStd = value;

                    am_FirePropertyChanged("SLMainLayoutHeaderItemNameStd");
                }
            }
        }

        [DataMemberAttribute()]
        public string SLHomePageItemNameStd
        {
            get { return _SLHomePageItemNameStd; }
            set
            {
                if (_SLHomePageItemNameStd != value)
                {
                    _SLHomePageItemNameStd = value;

                    am_FirePropertyChanged("SLHomePageItemNameStd");
                }
            }
        }

        /// <summary>
        /// The NL_ properties follow the same guarded pattern and keep the given text unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public string NL_iniSettingsFile
        {
            get { return _NL_iniSettingsFile; }
            set
            {
                if (_NL_iniSettingsFile != value)
                {
                    _NL_iniSettingsFile = value;

                    am_FirePropertyChanged("NL_iniSettingsFile");
                }
            }
        }
        [DataMemberAttribute()]
        public string NL_SignonScript
        {
            get { return _NL_SignonScript; }
            set
            {
                if (_NL_SignonScript != value)
                {
                    _NL_SignonScript = value;

                    am_FirePropertyChanged("NL_SignonScript");
                }
            }
        }
        [DataMemberAttribute()]
        public string NL_SignoffScript
        {
            get { return _NL_SignoffScript; }
            set
            {
                if (_NL_SignoffScript != value)
                {
                    _NL_SignoffScript = value;

                    am_FirePropertyChanged("NL_SignoffScript");
                }
            }
        }
        /// <summary>
        /// Although its name refers to a count, this is a string. A value such as "10" is stored as
        /// those characters and compared as text, so replacing "10" with "010" counts as a change
        /// and notifies.
        /// </summary>
        [DataMemberAttribute()]
        public string NL_MaxSessionsAllowed
        {
            get { return _NL_MaxSessionsAllowed; }
            set
            {
                if (_NL_MaxSessionsAllowed != value)
                {
                    _NL_MaxSessionsAllowed = value;

                    am_FirePropertyChanged("NL_MaxSessionsAllowed");
                }
            }
        }
        /// <summary>
        /// Also compared as text, so no numeric normalization happens before the change check.
        /// </summary>
        [DataMemberAttribute()]
        public string NL_NumPreConnectSessions
        {
            get { return _NL_NumPreConnectSessions; }
            set
            {
                if (_NL_NumPreConnectSessions != value)
                {
                    _NL_NumPreConnectSessions = value;

                    am_FirePropertyChanged("NL_NumPreConnectSessions");
                }
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Leaves every name standard null and every flag false; only the three folder-name
        /// initializers apply.
        /// </summary>
        public AB_SystemNamingStdEntity()
        { }
        #endregion


    }
}
