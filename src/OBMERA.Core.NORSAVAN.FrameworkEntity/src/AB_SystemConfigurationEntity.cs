/*
 * Holds generation settings as one serializable entity: output paths, target flags, service
 * addresses and ports, SQL connection fields and NL_ session values. Each property setter raises a
 * change notification only when it receives a different value. The static constructor builds the
 * type's metadata once, and every instance shares that result through ap_EntityInfo.
 * am_SaveSystemConfigXML writes the public properties as child elements of a GenerationStandards
 * root, derives the output file name from AcceleratorExportPath and records it in
 * GenerationConfigurationPath. am_ReadSystemConfigurationXml reverses this, building a new entity
 * from such a file by matching element names to string and bool properties.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Windows.Controls;
using System.ServiceModel;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Reflection;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, so each property below needs
    /// that attribute to travel in the data contract; the XML save and read methods use reflection
    /// instead and ignore these attributes.
    /// </summary>
    [DataContract]
    public class AB_SystemConfigurationEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Static, so one metadata object serves all instances; the static constructor fills it
        /// through an out parameter.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// The runtime runs the static constructor before any instance exists, so this getter never
        /// sees the field before it is filled.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Passes this type and four resource types to the base helper am_GetPropertyInfo, which
        /// fills _EntityInfo; this runs once per application domain.
        /// </summary>
        static AB_SystemConfigurationEntity()
        {
            am_GetPropertyInfo(typeof(AB_SystemConfigurationEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                                 typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                                 typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                                 typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                                 out _EntityInfo);
        }

        #region [SystemGenerationPath]
        private string _SystemGenerationPath;
        [DataMember]
        public string SystemGenerationPath
        {
            get { return _SystemGenerationPath; }
            set
            {
                // Every setter in this class compares through the getter and assigns and notifies
                // only on a real change, so setting the same value twice raises one notification
                // at most; string != is ordinal value equality, and null to null raises nothing.
                if (this.SystemGenerationPath != value)
                {
                    // Used by am_SaveSystemConfigXML as the base of the @GenerationInfo directory
                    // it creates.
                    _SystemGenerationPath = value;
                    am_FirePropertyChanged("SystemGenerationPath");
                }
            }
        }
        #endregion

        #region [GenerateSilverlight]
        private bool _GenerateSilverlight;
        [DataMember]
        public bool GenerateSilverlight
        {
            get { return _GenerateSilverlight; }
            set
            {
                if (this.GenerateSilverlight != value)
                {
                    // A bool compared with != on the old value, so toggling false to true raises
                    // exactly one notification.
                    _GenerateSilverlight = value;
                    am_FirePropertyChanged("GenerateSilverlight");
                }
            }
        }
        #endregion

        #region [GenerateWPF]
        private bool _GenerateWPF;
        [DataMember]
        public bool GenerateWPF
        {
            get { return _GenerateWPF; }
            set
            {
                if (this.GenerateWPF != value)
                {
                    _GenerateWPF = value;
                    am_FirePropertyChanged("GenerateWPF");
                }
            }
        }
        #endregion

        #region [GenerateMVC]
        private bool _GenerateMVC;
        [DataMember]
        public bool GenerateMVC
        {
            get { return _GenerateMVC; }
            set
            {
                if (this.GenerateMVC != value)
                {
                    _GenerateMVC = value;
                    am_FirePropertyChanged("GenerateMVC");
                }
            }
        }
        #endregion

        #region [BPAcceleratorWebServiceAddress]
        private string _BPAcceleratorWebServiceAddress;
        [DataMember]
        public string BPAcceleratorWebServiceAddress
        {
            get { return _BPAcceleratorWebServiceAddress; }
            set
            {
                if (this.BPAcceleratorWebServiceAddress != value)
                {
                    _BPAcceleratorWebServiceAddress = value;
                    am_FirePropertyChanged("BPAcceleratorWebServiceAddress");
                }
            }
        }
        #endregion

        #region [AcceleratorExportPath]
        private string _AcceleratorExportPath;
        [DataMember]
        public string AcceleratorExportPath
        {
            get { return _AcceleratorExportPath; }
            set
            {
                // am_SaveSystemConfigXML dereferences this value to derive the output file name,
                // so it must be non-null before saving or the save throws a
                // NullReferenceException.
                if (this.AcceleratorExportPath != value)
                {
                    _AcceleratorExportPath = value;
                    am_FirePropertyChanged("AcceleratorExportPath");
                }
            }
        }
        #endregion

        #region [ShowImageAndTextOnLogonAndSplash]
        private bool _ShowImageAndTextOnLogonAndSplash;
        [DataMember]
        public bool ShowImageAndTextOnLogonAndSplash
        {
            get { return _ShowImageAndTextOnLogonAndSplash; }
            set
            {
                if (this.ShowImageAndTextOnLogonAndSplash != value)
                {
                    _ShowImageAndTextOnLogonAndSplash = value;
                    am_FirePropertyChanged("ShowImageAndTextOnLogonAndSplash");
                }
            }
        }
        #endregion

        #region [CompanyName]
        private string _CompanyName;
        [DataMember]
        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                if (this.CompanyName != value)
                {
                    _CompanyName = value;
                    am_FirePropertyChanged("CompanyName");
                }
            }
        }
        #endregion

        #region [CompanyImageName]
        private string _CompanyImageName;
        [DataMember]
        public string CompanyImageName
        {
            get { return _CompanyImageName; }
            set
            {
                if (this.CompanyImageName != value)
                {
                    _CompanyImageName = value;
                    am_FirePropertyChanged("CompanyImageName");
                }
            }
        }
        #endregion

        #region [SystemVersion]
        private string _SystemVersion;
        [DataMember]
        public string SystemVersion
        {
            get { return _SystemVersion; }
            set
            {
                if (this.SystemVersion != value)
                {
                    // Kept as a string, so the reader copies the element text unchanged and no
                    // version format is checked.
                    _SystemVersion = value;
                    am_FirePropertyChanged("SystemVersion");
                }
            }
        }
        #endregion

        #region [LogonImageName]
        private string _LogonImageName;
        [DataMember]
        public string LogonImageName
        {
            get { return _LogonImageName; }
            set
            {
                if (this.LogonImageName != value)
                {
                    _LogonImageName = value;
                    am_FirePropertyChanged("LogonImageName");
                }
            }
        }
        #endregion

        #region [SplashImageName]
        private string _SplashImageName;
        [DataMember]
        public string SplashImageName
        {
            get { return _SplashImageName; }
            set
            {
                if (this.SplashImageName != value)
                {
                    _SplashImageName = value;
                    am_FirePropertyChanged("SplashImageName");
                }
            }
        }
        #endregion

        #region [WebServiceURI]
        private string _WebServiceURI;
        [DataMember]
        public string WebServiceURI
        {
            get { return _WebServiceURI; }
            set
            {
                if (this.WebServiceURI != value)
                {
                    _WebServiceURI = value;
                    am_FirePropertyChanged("WebServiceURI");
                }
            }
        }
        #endregion

        #region [DALWebServicePortForDALTAVO]
        private string _DALWebServicePortForDALTAVO;
        [DataMember]
        public string DALWebServicePortForDALTAVO
        {
            get { return _DALWebServicePortForDALTAVO; }
            set
            {
                if (this.DALWebServicePortForDALTAVO != value)
                {
                    // Ports are strings here, so no numeric range is enforced when they are set or
                    // read back from XML.
                    _DALWebServicePortForDALTAVO = value;
                    am_FirePropertyChanged("DALWebServicePortForDALTAVO");
                }
            }
        }
        #endregion

        #region [DALWebServicePortForSQL]
        private string _DALWebServicePortForSQL;
        [DataMember]
        public string DALWebServicePortForSQL
        {
            get { return _DALWebServicePortForSQL; }
            set
            {
                if (this.DALWebServicePortForSQL != value)
                {
                    _DALWebServicePortForSQL = value;
                    am_FirePropertyChanged("DALWebServicePortForSQL");
                }
            }
        }
        #endregion

        #region [BPWebServicePort]
        private string _BPWebServicePort;
        [DataMember]
        public string BPWebServicePort
        {
            get { return _BPWebServicePort; }
            set
            {
                if (this.BPWebServicePort != value)
                {
                    _BPWebServicePort = value;
                    am_FirePropertyChanged("BPWebServicePort");
                }
            }
        }
        #endregion

        #region [DALAcceleratorWebServiceAddress]
        private string _DALAcceleratorWebServiceAddress;
        [DataMember]
        public string DALAcceleratorWebServiceAddress
        {
            get { return _DALAcceleratorWebServiceAddress; }
            set
            {
                if (this.DALAcceleratorWebServiceAddress != value)
                {
                    _DALAcceleratorWebServiceAddress = value;
                    am_FirePropertyChanged("DALAcceleratorWebServiceAddress");
                }
            }
        }
        #endregion

        #region [ImagesPathToCopy]
        private string _ImagesPathToCopy;
        [DataMember]
        public string ImagesPathToCopy
        {
            get { return _ImagesPathToCopy; }
            set
            {
                if (this.ImagesPathToCopy != value)
                {
                    _ImagesPathToCopy = value;
                    am_FirePropertyChanged("ImagesPathToCopy");
                }
            }
        }
        #endregion

        #region [SQLServerType]
        private string _SQLServerType;
        [DataMember]
        public string SQLServerType
        {
            get { return _SQLServerType; }
            set
            {
                if (this.SQLServerType != value)
                {
                    _SQLServerType = value;
                    am_FirePropertyChanged("SQLServerType");
                }
            }
        }
        #endregion

        #region [SQLDataSource]
        private string _SQLDataSource;
        [DataMember]
        public string SQLDataSource
        {
            get { return _SQLDataSource; }
            set
            {
                if (this.SQLDataSource != value)
                {
                    _SQLDataSource = value;
                    am_FirePropertyChanged("SQLDataSource");
                }
            }
        }
        #endregion

        #region [SQLDatabase]
        private string _SQLDatabase;
        [DataMember]
        public string SQLDatabase
        {
            get { return _SQLDatabase; }
            set
            {
                if (this.SQLDatabase != value)
                {
                    _SQLDatabase = value;
                    am_FirePropertyChanged("SQLDatabase");
                }
            }
        }
        #endregion

        #region [SQLUserID]
        private string _SQLUserID;
        [DataMember]
        public string SQLUserID
        {
            get { return _SQLUserID; }
            set
            {
                if (this.SQLUserID != value)
                {
                    _SQLUserID = value;
                    am_FirePropertyChanged("SQLUserID");
                }
            }
        }
        #endregion

        #region [SQLPassword]
        private string _SQLPassword;
        [DataMember]
        public string SQLPassword
        {
            get { return _SQLPassword; }
            set
            {
                if (this.SQLPassword != value)
                {
                    // Stored and serialized as plain text like every other string property, both
                    // in the data contract and in the XML file written by am_SaveSystemConfigXML.
                    _SQLPassword = value;
                    am_FirePropertyChanged("SQLPassword");
                }
            }
        }
        #endregion

        #region [SQLCollection]
        private string _SQLCollection;
        [DataMember]
        public string SQLCollection
        {
            get { return _SQLCollection; }
            set
            {
                if (this.SQLCollection != value)
                {
                    _SQLCollection = value;
                    am_FirePropertyChanged("SQLCollection");
                }
            }
        }
        #endregion

        #region [GenerationConfigurationPath]
        private string _GenerationConfigurationPath;
        [DataMember]
        public string GenerationConfigurationPath
        {
            get { return _GenerationConfigurationPath; }
            set
            {
                // Excluded by name from am_SaveSystemConfigXML and set by that method after it
                // computes the file name, so a file read back never supplies this value and it
                // stays null on the read entity.
                if (this.GenerationConfigurationPath != value)
                {
                    _GenerationConfigurationPath = value;
                    am_FirePropertyChanged("GenerationConfigurationPath");
                }
            }
        }
        #endregion

        #region [GenerateForReNew]
        /// <summary>
        /// The constant is passed to the notification so the notified name and the property name
        /// cannot drift apart; being a const field, it is not a property and so is never written to
        /// the XML.
        /// </summary>
        public const string GenerateForReNewProperty = "GenerateForReNew";
        private bool _GenerateForReNew;
        [DataMember]
        public bool GenerateForReNew
        {
            get { return _GenerateForReNew; }
            set
            {
                if (this.GenerateForReNew != value)
                {
                    _GenerateForReNew = value;
                    am_FirePropertyChanged(GenerateForReNewProperty);
                }
            }
        }
        #endregion

        #region [ExecuteApplication]
        /// <summary>
        /// Same const-name pattern as GenerateForReNewProperty, keeping the notified name in step
        /// with the property.
        /// </summary>
        public const string ExecuteApplicationProperty = "ExecuteApplication";
        private bool _ExecuteApplication;
        [DataMember]
        public bool ExecuteApplication
        {
            get { return _ExecuteApplication; }
            set
            {
                if (this.ExecuteApplication != value)
                {
                    _ExecuteApplication = value;
                    am_FirePropertyChanged(ExecuteApplicationProperty);
                }
            }
        }
        #endregion


        #region [UseMSSQLObjectNamesInsteadOfDescriptions]
        /// <summary>
        /// Defaults to true, unlike the other bools. The XML reader creates the entity with new, so
        /// a file lacking this element leaves it true; DataContractSerializer does not run field
        /// initializers, so data lacking this member would leave it false.
        /// </summary>
        private bool _UseMSSQLObjectNamesInsteadOfDescriptions = true;
        [DataMember]
        public bool UseMSSQLObjectNamesInsteadOfDescriptions
        {
            get { return _UseMSSQLObjectNamesInsteadOfDescriptions; }
            set
            {
                if (this.UseMSSQLObjectNamesInsteadOfDescriptions != value)
                {
                    _UseMSSQLObjectNamesInsteadOfDescriptions = value;
                    am_FirePropertyChanged("UseMSSQLObjectNamesInsteadOfDescriptions");
                }
            }
        }
        #endregion

        #region [NL_iniSettingsFile]
        private string _NL_iniSettingsFile;
        [DataMember]
        public string NL_iniSettingsFile
        {
            get { return _NL_iniSettingsFile; }
            set
            {
                if (this.NL_iniSettingsFile != value)
                {
                    _NL_iniSettingsFile = value;
                    am_FirePropertyChanged("NL_iniSettingsFile");
                }
            }
        }
        #endregion

        #region [NL_LoggingAndTraceRelativePath]
        private string _NL_LoggingAndTraceRelativePath;
        [DataMember]
        public string NL_LoggingAndTraceRelativePath
        {
            get { return _NL_LoggingAndTraceRelativePath; }
            set
            {
                if (this.NL_LoggingAndTraceRelativePath != value)
                {
                    _NL_LoggingAndTraceRelativePath = value;
                    am_FirePropertyChanged("NL_LoggingAndTraceRelativePath");
                }
            }
        }
        #endregion

        #region [NL_ConnectionName]
        private string _NL_ConnectionName;
        [DataMember]
        public string NL_ConnectionName
        {
            get { return _NL_ConnectionName; }
            set
            {
                if (this.NL_ConnectionName != value)
                {
                    _NL_ConnectionName = value;
                    am_FirePropertyChanged("NL_ConnectionName");
                }
            }
        }
        #endregion

        #region [NL_SignonToMainMenuTransaction]
        private string _NL_SignonToMainMenuTransaction;
        [DataMember]
        public string NL_SignonToMainMenuTransaction
        {
            get { return _NL_SignonToMainMenuTransaction; }
            set
            {
                if (this.NL_SignonToMainMenuTransaction != value)
                {
                    _NL_SignonToMainMenuTransaction = value;
                    am_FirePropertyChanged("NL_SignonToMainMenuTransaction");
                }
            }
        }
        #endregion

        #region [NL_SignofffromMainMenuTransaction]
        private string _NL_SignofffromMainMenuTransaction;
        [DataMember]
        public string NL_SignofffromMainMenuTransaction
        {
            get { return _NL_SignofffromMainMenuTransaction; }
            set
            {
                if (this.NL_SignofffromMainMenuTransaction != value)
                {
                    _NL_SignofffromMainMenuTransaction = value;
                    am_FirePropertyChanged("NL_SignofffromMainMenuTransaction");
                }
            }
        }
        #endregion

        #region [NL_ReturnToMainMenuMacro]
        private string _NL_ReturnToMainMenuMacro;
        [DataMember]
        public string NL_ReturnToMainMenuMacro
        {
            get { return _NL_ReturnToMainMenuMacro; }
            set
            {
                if (this.NL_ReturnToMainMenuMacro != value)
                {
                    _NL_ReturnToMainMenuMacro = value;
                    am_FirePropertyChanged("NL_ReturnToMainMenuMacro");
                }
            }
        }
        #endregion

        #region [NL_MaxSessionsAllowed]
        private string _NL_MaxSessionsAllowed;
        [DataMember]
        public string NL_MaxSessionsAllowed
        {
            get { return _NL_MaxSessionsAllowed; }
            set
            {
                if (this.NL_MaxSessionsAllowed != value)
                {
                    // Held as a string even though it names a count; the reader assigns the
                    // element text directly with no parsing.
                    _NL_MaxSessionsAllowed = value;
                    am_FirePropertyChanged("NL_MaxSessionsAllowed");
                }
            }
        }
        #endregion

        #region [NL_NumPreConnectSessions]
        private string _NL_NumPreConnectSessions;
        [DataMember]
        public string NL_NumPreConnectSessions
        {
            get { return _NL_NumPreConnectSessions; }
            set
            {
                if (this.NL_NumPreConnectSessions != value)
                {
                    _NL_NumPreConnectSessions = value;
                    am_FirePropertyChanged("NL_NumPreConnectSessions");
                }
            }
        }
        #endregion

        #region [Methods to read/publish system configuration xml]

        /// <summary>
        /// Builds the document in memory first, creates a directory, then computes the target path
        /// and saves, so a failure before the final line leaves no file written.
        /// </summary>
        public void am_SaveSystemConfigXML()
        {
            XDocument YXPlaceHoldersDoc = new XDocument();

            XElement YXGenerationXmlElement = new XElement("GenerationStandards");
            YXPlaceHoldersDoc.Add(YXGenerationXmlElement);

            // GetProperties returns all public properties, including inherited ones; the filter
            // below removes base-class properties, ap_EntityInfo (declared here by its override,
            // so only the ap_ prefix removes it) and GenerationConfigurationPath, which is derived
            // at the end.
            foreach (PropertyInfo PropertyInfo in this.GetType().GetProperties())
            {
                if (PropertyInfo.DeclaringType == typeof(AB_BusinessObjectEntityBase) ||
                    PropertyInfo.Name.StartsWith("OBMERA") ||
                    PropertyInfo.Name.StartsWith("ap_") || PropertyInfo.Name == "GenerationConfigurationPath")
                    continue;

                try
                {
                    // A null string yields an empty element such as an empty SystemVersion
                    // element, which reads back as "" rather than null. Bools are written as
                    // "true" or "false", which bool.Parse in the reader accepts. A property whose
                    // read fails is skipped silently, so the file may lack it.
                    YXGenerationXmlElement.Add(new XElement(PropertyInfo.Name, PropertyInfo.GetValue(this, null)));
                }
                catch (Exception) { }
            }

            // Two fixed elements are appended after the reflected ones; the reader sets them only
            // if a public property of the same name exists, and it ignores them otherwise.
            YXGenerationXmlElement.Add(new XElement("DefaultDALType", "SQL"));
            YXGenerationXmlElement.Add(new XElement("GenerateDALForDALTAVO", "false"));

            // CreateDirectory also creates any missing parent folders; the Exists check just
            // avoids the call when the folder is present.
            if (!System.IO.Directory.Exists(SystemGenerationPath + @"\@GenerationInfo\"))
                System.IO.Directory.CreateDirectory(SystemGenerationPath + @"\@GenerationInfo\");

            // Finds the last ".xml" in any letter case. For example, "C:\Exports\System.xml" gives
            // the index of ".xml", so the insert below yields
            // "C:\Exports\SystemGenerationConfiguration.xml"; for "C:\Exports\System" the index is
            // -1, so the text is appended at the end with no extension.
            int YXExtensionIndex = AcceleratorExportPath.LastIndexOf(".xml", StringComparison.OrdinalIgnoreCase);
            if (YXExtensionIndex < 0)
                YXExtensionIndex = AcceleratorExportPath.Length;
            // Going through the property setter raises a change notification when the path
            // differs, and that happens after the elements were built, so the saved document never
            // contains this value.
            this.GenerationConfigurationPath = AcceleratorExportPath.Insert(YXExtensionIndex, "GenerationConfiguration");
            // XDocument.Save overwrites an existing file at that path without asking.
            YXPlaceHoldersDoc.Save(GenerationConfigurationPath);
        }

        /// <summary>
        /// Builds a fresh entity, so any property absent from the file keeps its default: null for
        /// strings, false for bools, and true for UseMSSQLObjectNamesInsteadOfDescriptions.
        /// </summary>
        public static AB_SystemConfigurationEntity am_ReadSystemConfigurationXml(string UriToSystemConfigurationEntity)
        {
            AB_SystemConfigurationEntity YXSystemConfigurationEntity = new AB_SystemConfigurationEntity();

            // XDocument.Load accepts a file path or URI and throws if the target is missing or is
            // not well-formed XML.
            XDocument YXPlaceHoldersDoc = XDocument.Load(UriToSystemConfigurationEntity);
            // Element returns null when the root is not named GenerationStandards, and calling
            // Elements on null throws a NullReferenceException; only direct children are visited,
            // in document order.
            foreach (XElement YXElement in YXPlaceHoldersDoc.Element("GenerationStandards").Elements())
            {
                // GetProperty matches a public property by exact, case-sensitive name; an element
                // in an XML namespace turns into "{namespace}name" from ToString and so matches
                // nothing.
                PropertyInfo YXPropertyInfo = YXSystemConfigurationEntity.GetType().GetProperty(YXElement.Name.ToString());

                // Unknown element names, including the two fixed ones the save adds, are skipped
                // here without error.
                if (YXPropertyInfo != null)
                {
                    // Only string and bool properties are set; every other property type is
                    // ignored even when its name matches. Each SetValue goes through the setter,
                    // so the new entity raises a change notification for every value that differs
                    // from its default.
                    if (YXPropertyInfo.PropertyType == typeof(String))
                        YXPropertyInfo.SetValue(YXSystemConfigurationEntity, YXElement.Value, null);
                    else if (YXPropertyInfo.PropertyType == typeof(Boolean))
                        YXPropertyInfo.SetValue(YXSystemConfigurationEntity, bool.Parse(YXElement.Value), null);
                }
            }
            // The returned entity's GenerationConfigurationPath is still null after reading a file
            // written by am_SaveSystemConfigXML, because that method never writes the element.
            return YXSystemConfigurationEntity;
        }
        #endregion        
    }
}
