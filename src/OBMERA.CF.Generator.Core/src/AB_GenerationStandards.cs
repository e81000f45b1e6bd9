using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.Generator.Core
{
    #region Generation Standards

    /// <summary>
    /// The company and system standards of a generation: paths, switches and naming standards.
    /// A configuration file holds one element per writable property under a GenerationStandards root.
    /// Naming standards hold the placeholders {System}, {SolutionName} and {AssemblyName}.
    /// </summary>
    public class AB_GenerationStandards
    {
        public AB_GenerationStandards()
        {
        }

        public AB_GenerationStandards(string configurationXMLPath)
        {
            ConfigurationXMLPath = configurationXMLPath;
        }

        #region Methods

        /// <summary>
        /// Sets each writable property from the element of the same name; the others keep their values.
        /// </summary>
        public void am_LoadValues(XDocument xmlConfig)
        {
            foreach (XElement lx_Element in xmlConfig.Root.Elements())
            {
                PropertyInfo pi = GetType().GetProperty(lx_Element.Name.LocalName);
                if (pi == null || !pi.CanWrite) continue;

                string ls_Value = lx_Element.Value;
                Type lt_Type = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;

                if (lt_Type == typeof(string))
                {
                    pi.SetValue(this, ls_Value.Contains("%") ? Environment.ExpandEnvironmentVariables(ls_Value) : ls_Value, null);
                }
                else if (String.IsNullOrWhiteSpace(ls_Value))
                {
                    continue;
                }
                else if (lt_Type == typeof(bool))
                {
                    pi.SetValue(this, Convert.ToBoolean(ls_Value), null);
                }
                else if (lt_Type.IsEnum)
                {
                    pi.SetValue(this, Enum.Parse(lt_Type, ls_Value, true), null);
                }
                else
                {
                    pi.SetValue(this, Convert.ChangeType(ls_Value, lt_Type), null);
                }
            }
        }

        #endregion

        #region Configuration

        public string ConfigurationXMLPath { get; set; }

        public string DefaultConfigurationXMLPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultStandardsConfiguration.xml"); }
        }

        public string AcceleratorExportPath { get; set; }
        public string SystemGenerationPath { get; set; }
        public string SystemBuildPath { get; set; }
        public string SLSystemBuildPath { get; set; }
        public string SystemBUSDLLName { get; set; }
        public string UpgradeScriptsLogPath { get; set; }

        public string SystemRootPath
        {
            get { return Path.Combine(SystemGenerationPath ?? "", SystemRootFolderNameStd ?? ""); }
        }

        #endregion

        #region Template

        public string TemplateType { get; set; } = "CSharp";
        public string ToolsVersion { get; set; }

        public string TemplateTypeProjectExt
        {
            get { return TemplateType == "VisualBasic" ? ".vbproj" : ".csproj"; }
        }

        public string TemplateTypeItemExt
        {
            get { return TemplateType == "VisualBasic" ? ".vb" : ".cs"; }
        }

        public string TemplateTypeLanguage
        {
            get { return TemplateType == "VisualBasic" ? "VB" : "C#"; }
        }

        #endregion

        #region What to generate

        public bool GenerateNORSAVAN { get; set; }
        public bool GenerateWPF { get; set; }
        public bool GenerateSilverlight { get; set; }
        public bool GenerateMVC { get; set; }
        public bool GenerateForReNew { get; set; }
        public bool GenerateForWAMs { get; set; }
        public bool GenerateDALForSQL { get; set; }
        public bool GenerateDALForDALTAVO { get; set; }
        public bool GenerateDALServiceProxy { get; set; }
        public bool GenerateBPServiceProxy { get; set; }
        public bool GenerateAsPartialClasses { get; set; }
        public bool GeneratedFromDALTAVO { get; set; }
        public bool GroupSolutionsByApplication { get; set; }
        public bool UseTableAliases { get; set; }
        public bool RunDependencyTool { get; set; }
        public bool ExecuteApplication { get; set; }
        public AB_TabControlTypes? TabControlType { get; set; }
        public string DefaultDALType { get; set; }
        public string AcceleratorDALType { get; set; }

        #endregion

        #region Wizard

        public bool UseWizardDefaultSettingsComponent { get; set; }
        public string WizardDefaultSettingsComponentLocation { get; set; }
        public string WizardDefaultSettingsComponentNamespace { get; set; }
        public string WizardDefaultSettingsComponentClassName { get; set; }

        #endregion

        #region Tools and Accelerator paths

        public string DependencyToolPath { get; set; }
        public string svcutilPath { get; set; }
        public string slsvcutilPath { get; set; }
        public string AcceleratorTemplatePath { get; set; }
        public string AcceleratorMSPracticesPath { get; set; }
        public string AcceleratorNORSAVANSolutionPath { get; set; }
        public string AcceleratorMaintenancePath { get; set; }
        public string AcceleratorWebContentPath { get; set; }
        public string AcceleratorImagesPath { get; set; }
        public string ImagesPathToCopy { get; set; }
        public string ImagesRelativePath { get; set; }

        #endregion

        #region Company and look

        public string CompanyName { get; set; }
        public string CompanyImageName { get; set; }
        public string LogonImageName { get; set; }
        public string SplashImageName { get; set; }
        public bool ShowImageAndTextOnLogonAndSplash { get; set; }
        public string SystemVersion { get; set; }

        #endregion

        #region Services and deployment

        public string WebServiceURI { get; set; }
        public string BPWebServicePort { get; set; }
        public string DALWebServicePortForSQL { get; set; }
        public string DALWebServicePortForDALTAVO { get; set; }
        public string BPWebServiceAddress { get; set; }
        public string DALWebServiceAddress { get; set; }
        public string BPAcceleratorWebServiceAddress { get; set; }
        public string DALAcceleratorWebServiceAddress { get; set; }
        public string BPSystemConnectionType { get; set; }
        public string DALSystemConnectionType { get; set; }
        public string BPA4DNConnectionType { get; set; }
        public string DALA4DNConnectionType { get; set; }
        public string BPServiceHostPublisherProfile { get; set; }
        public string BPServiceHostPublisherProfileItemName { get; set; }

        /// <summary>
        /// Comma separated environment IDs a deployment script is written for.
        /// </summary>
        public string DeploymentEnvironmentIDs { get; set; }

        public string[] EnvIDsForDeploymentScripts
        {
            get
            {
                return (DeploymentEnvironmentIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => id.Trim()).ToArray();
            }
        }

        #endregion

        #region Database

        public string SQLServerType { get; set; }
        public string SQLDataSource { get; set; }
        public string SQLDatabase { get; set; }
        public string SQLUserID { get; set; }
        public string SQLPassword { get; set; }
        public string SQLCollection { get; set; }
        public string DbTrueEquivalentDefault { get; set; }
        public string DbFalseEquivalentDefault { get; set; }

        #endregion

        #region DALTAVO

        public string DaltavoConnectionType { get; set; }
        public string DaltavoDatabaseType { get; set; }
        public string DaltavoRootPath { get; set; }
        public string DaltavoPartition { get; set; }
        public string DaltavoLanguage { get; set; }
        public string DaltavoConnectionName { get; set; }
        public string DaltavoConnectionUserName { get; set; }
        public string DaltavoConnectionPassword { get; set; }
        public string DaltavoDatabaseName { get; set; }
        public string DaltavoDatabaseUserName { get; set; }
        public string DaltavoDatabasePassword { get; set; }

        #endregion

        #region Terminal (NL)

        public string NL_iniSettingsFile { get; set; }
        public string NL_LoggingAndTraceRelativePath { get; set; }
        public string NL_ConnectionName { get; set; }
        public string NL_SignonToMainMenuTransaction { get; set; }
        public string NL_SignofffromMainMenuTransaction { get; set; }
        public string NL_ReturnToMainMenuMacro { get; set; }
        public string NL_MaxSessionsAllowed { get; set; }
        public string NL_NumPreConnectSessions { get; set; }
        public string NL_SignonScript { get; set; }
        public string NL_SignoffScript { get; set; }

        #endregion

        #region System Naming Standards ({System})

        public string SystemSolutionNameStd { get; set; }
        public string SystemRootFolderNameStd { get; set; }
        public string SystemSharedResourcesProjectNameStd { get; set; }
        public string ValidationAttributesItemNameStd { get; set; }
        public string ServiceHostProjectNameStd { get; set; }
        public string BPServiceHostProjectNameStd { get; set; }
        public string DaltavoServiceAgentProjectNameStd { get; set; }
        public string DaltavoServiceAgentItemNameStd { get; set; }
        public string DaltavoServiceAgentHostProjectNameStd { get; set; }
        public string WPFSystemCoreProjectNameStd { get; set; }
        public string WPFSystemProjectNameStd { get; set; }
        public string WPFSystemMainProjectNameStd { get; set; }
        public string WPFSystemApplicationItemNameStd { get; set; }
        public string WPFSplashItemNameStd { get; set; }
        public string WPFLogonItemNameStd { get; set; }
        public string WPFBrowserItemNameStd { get; set; }
        public string SLSystemProjectNameStd { get; set; }
        public string SLSystemCoreProjectNameStd { get; set; }
        public string SLSystemSharedProjectNameStd { get; set; }
        public string SLSystemWebProjectNameStd { get; set; }
        public string SLLogonItemNameStd { get; set; }
        public string SLLogonResourceItemNameStd { get; set; }
        public string SLMainLayoutItemNameStd { get; set; }
        public string SLMainLayoutHeaderItemNameStd { get; set; }
        public string SLHomePageItemNameStd { get; set; }
        public string MVCSystemProjectNameStd { get; set; }

        #endregion

        #region Application Naming Standards ({SolutionName})

        public string ApplicationRootFolderNameStd { get; set; }
        public string ApplicationSolutionNameStd { get; set; }
        public string ModulesSolutionFolderNameStd { get; set; }

        #endregion

        #region Module Naming Standards ({AssemblyName})

        public string EntityProjectNameStd { get; set; }
        public string EntityItemNameStd { get; set; }
        public string EntityDataContractsNameStd { get; set; }
        public string ValidationItemNameStd { get; set; }
        public string DataMapsProjectNameStd { get; set; }
        public string DataMapsItemNameStd { get; set; }
        public string DALProjectNameStd { get; set; }
        public string DALItemNameForSQLStd { get; set; }
        public string DALItemNameForDALTAVOStd { get; set; }
        public string DALItemNameForWAMStd { get; set; }
        public string DALServiceContractInterfaceNameStd { get; set; }
        public string DALServiceContractItemNameStd { get; set; }
        public string DALSVCItemNameStd { get; set; }
        public string BPProjectNameStd { get; set; }
        public string BPItemNameStd { get; set; }
        public string BPServiceContractInterfaceNameStd { get; set; }
        public string BPServiceContractItemNameStd { get; set; }
        public string BPSVCItemNameStd { get; set; }
        public string ViewModelProjectNameStd { get; set; }
        public string ViewModelItemNameStd { get; set; }
        public string WPFModuleProjectNameStd { get; set; }
        public string WPFDetailItemNameStd { get; set; }
        public string WPFExplorerBarNameStd { get; set; }
        public string WPFContentWindowNameStd { get; set; }
        public string WPFDropDownItemNameStd { get; set; }
        public string MVCControllerItemNameStd { get; set; }
        public string MVCDetailItemNameStd { get; set; }
        public string MVCExplorerBarItemNameStd { get; set; }
        public string MVCDropDownItemNameStd { get; set; }
        public string SLEntityProjectNameStd { get; set; }
        public string SLViewModelProjectNameStd { get; set; }
        public string SLModuleProjectNameStd { get; set; }
        public string SLDetailItemNameStd { get; set; }
        public string SLDropDownItemNameStd { get; set; }
        public string SLExpBarSearchItemNameStd { get; set; }
        public string VSMItemNameStd { get; set; }

        #endregion
    }

    #endregion
}
