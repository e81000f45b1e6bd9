/*
 * Holds three naming-standard strings (application root folder, application solution and modules
 * solution folder) as a serializable data-contract entity. The entity metadata is built once by
 * the static constructor and shared by every instance through ap_EntityInfo. Each property setter
 * stores the new value and raises a change notification only when the value differs. No
 * notification is raised for an assignment that leaves the value unchanged.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    using System.Runtime.Serialization;
    using OBMERA.Core.NORSAVAN.Base;

    [DataContract]
    public class AB_ApplicationNamingStdEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Static, so one metadata object serves every instance of this type; it stays null until
        /// the static constructor has filled it.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        private string _ApplicationRootFolderNameStd;
        private string _ApplicationSolutionNameStd;
        private string _ModulesSolutionFolderNameStd;

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so
        /// ap_EntityInfo is already set when any instance reads it.
        /// </summary>
        static AB_ApplicationNamingStdEntity()
        {
            am_GetPropertyInfo(
                typeof(AB_ApplicationNamingStdEntity),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                out _EntityInfo);
        }

        [DataMember]
        public string ApplicationRootFolderNameStd
        {
            get
            {
                return _ApplicationRootFolderNameStd;
            }
            set
            {
                // String comparison is by value, so assigning an equal string, or null over null,
                // raises no change event.
                if (_ApplicationRootFolderNameStd != value)
                {
                    _ApplicationRootFolderNameStd = value;
                    am_FirePropertyChanged("ApplicationRootFolderNameStd");
                }
            }
        }

        [DataMember]
        public string ApplicationSolutionNameStd
        {
            get
            {
                return _ApplicationSolutionNameStd;
            }
            set
            {
                // Same rule as the other setters: notify only on an actual change of value.
                if (_ApplicationSolutionNameStd != value)
                {
                    _ApplicationSolutionNameStd = value;
                    am_FirePropertyChanged("ApplicationSolutionNameStd");
                }
            }
        }

        [DataMember]
        public string ModulesSolutionFolderNameStd
        {
            get
            {
                return _ModulesSolutionFolderNameStd;
            }
            set
            {
                // The name passed on the next line must match the property name exactly so that
                // listeners can identify which property changed.
                if (_ModulesSolutionFolderNameStd != value)
                {
                    _ModulesSolutionFolderNameStd = value;
                    am_FirePropertyChanged("ModulesSolutionFolderNameStd");
                }
            }
        }

        public AB_ApplicationNamingStdEntity()
        {
        }
    }
}
