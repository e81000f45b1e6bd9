using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.Generator.Core
{
    #region Generation Data

    /// <summary>
    /// What one generation works on: the standards, the system read from the Accelerator export and
    /// its applications and modules (GenerationDataCollection). System level names come from the
    /// naming standards with {System} replaced by the solution system name.
    /// </summary>
    public class AB_GenerationData : INotifyPropertyChanged
    {
        public AB_GenerationData() : this(new AB_GenerationStandards())
        {
        }

        public AB_GenerationData(AB_GenerationStandards generationStandards)
        {
            GenerationStandards = generationStandards;
        }

        #region Fields

        private bool _EnableRun;
        private bool _EnableCancel;
        private string _SolutionSystemName;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public AB_GenerationStandards GenerationStandards { get; set; }
        public AB_GenerationReferences GenerationReferences { get; set; } = new AB_GenerationReferences();
        public ObservableCollection<AB_GenerationDataEntity> GenerationDataCollection { get; } = new ObservableCollection<AB_GenerationDataEntity>();
        public List<AB_ValueAddAssemblyReference> ValueAddAssemblyReferences { get; set; }

        public bool EnableRun
        {
            get { return _EnableRun; }
            set { _EnableRun = value; _FirePropertyChanged("EnableRun"); }
        }

        public bool EnableCancel
        {
            get { return _EnableCancel; }
            set { _EnableCancel = value; _FirePropertyChanged("EnableCancel"); }
        }

        public int SystemNumber { get; set; }
        public string SystemName { get; set; }
        public string SystemDescription { get; set; }
        public string SystemIcon { get; set; }

        public string SolutionSystemName
        {
            get { return _SolutionSystemName; }
            set { _SolutionSystemName = value; _FirePropertyChanged("SolutionSystemName"); }
        }

        public bool SystemSolutionExists { get; set; }
        public bool NORSAVANSystemProjectsExists { get; set; }
        public bool WPFSystemProjectsExists { get; set; }
        public bool SLSystemProjectsExists { get; set; }
        public bool MVCSystemProjectsExists { get; set; }

        #endregion

        #region System Names

        public string SystemSolutionName { get { return _SystemName(GenerationStandards.SystemSolutionNameStd); } }
        public string SystemRootFolder { get { return _SystemName(GenerationStandards.SystemRootFolderNameStd); } }
        public string ModulesSolutionFolderName { get { return _SystemName(GenerationStandards.ModulesSolutionFolderNameStd); } }
        public string ProjectSystemSharedResourcesName { get { return _SystemName(GenerationStandards.SystemSharedResourcesProjectNameStd); } }
        public string ProjectSHNameForSQL { get { return _SystemName(GenerationStandards.ServiceHostProjectNameStd); } }
        public string ProjectBPServiceHostName { get { return _SystemName(GenerationStandards.BPServiceHostProjectNameStd); } }
        public string ProjectLSAName { get { return _SystemName(GenerationStandards.DaltavoServiceAgentProjectNameStd); } }
        public string LSAItemClassName { get { return _SystemName(GenerationStandards.DaltavoServiceAgentItemNameStd); } }
        public string ProjectLSAHName { get { return _SystemName(GenerationStandards.DaltavoServiceAgentHostProjectNameStd); } }
        public string WPFProjectSystemCoreName { get { return _SystemName(GenerationStandards.WPFSystemCoreProjectNameStd); } }
        public string WPFProjectSystemName { get { return _SystemName(GenerationStandards.WPFSystemProjectNameStd); } }
        public string WPFSplashItemName { get { return _SystemName(GenerationStandards.WPFSplashItemNameStd); } }
        public string WPFLogonItemName { get { return _SystemName(GenerationStandards.WPFLogonItemNameStd); } }
        public string WPFBrowserItemName { get { return _SystemName(GenerationStandards.WPFBrowserItemNameStd); } }
        public string SLProjectSystemName { get { return _SystemName(GenerationStandards.SLSystemProjectNameStd); } }
        public string SLProjectSystemCoreName { get { return _SystemName(GenerationStandards.SLSystemCoreProjectNameStd); } }
        public string SLProjectSystemSharedName { get { return _SystemName(GenerationStandards.SLSystemSharedProjectNameStd); } }
        public string SLProjectSystemWebName { get { return _SystemName(GenerationStandards.SLSystemWebProjectNameStd); } }
        public string SLLogonItemName { get { return _SystemName(GenerationStandards.SLLogonItemNameStd); } }
        public string SLLogonResourceItemName { get { return _SystemName(GenerationStandards.SLLogonResourceItemNameStd); } }
        public string SLBrowserItemName { get { return _SystemName(GenerationStandards.SLMainLayoutItemNameStd); } }
        public string SLBrowserHeaderItemName { get { return _SystemName(GenerationStandards.SLMainLayoutHeaderItemNameStd); } }
        public string SLHomePageItemName { get { return _SystemName(GenerationStandards.SLHomePageItemNameStd); } }
        public string MVCProjectSystemName { get { return _SystemName(GenerationStandards.MVCSystemProjectNameStd); } }

        #endregion

        #region System Paths

        public string SystemRootPath { get { return Path.Combine(GenerationStandards.SystemGenerationPath ?? "", SystemRootFolder); } }
        public string ModulesProjectPath { get { return Path.Combine(GenerationStandards.SystemGenerationPath ?? "", ModulesSolutionFolderName); } }
        public string SolutionApplicationPath { get { return Path.Combine(GenerationStandards.SystemGenerationPath ?? "", GenerationStandards.ApplicationRootFolderNameStd ?? ""); } }
        public string SystemDeploymentFolder { get { return Path.Combine(GenerationStandards.SystemGenerationPath ?? "", "Deployment"); } }
        public string SystemPackagesPath { get { return Path.Combine(SystemRootPath, "packages"); } }

        public string ProjectSystemSharedResourcesPropertiesPath { get { return Path.Combine(SystemRootPath, ProjectSystemSharedResourcesName, "Properties"); } }
        public string DALServicePathForSQL { get { return Path.Combine(SystemRootPath, ProjectSHNameForSQL); } }
        public string WebConfigPathForSQL { get { return Path.Combine(DALServicePathForSQL, "Web.config"); } }
        public string ProjectBPServiceHostDirectory { get { return Path.Combine(SystemRootPath, ProjectBPServiceHostName); } }
        public string ProjectBPServiceHostPath { get { return Path.Combine(ProjectBPServiceHostDirectory, ProjectBPServiceHostName + GenerationStandards.TemplateTypeProjectExt); } }
        public string WebConfigPathForBP { get { return Path.Combine(ProjectBPServiceHostDirectory, "Web.config"); } }
        public string LSAHostExePath { get { return Path.Combine(GenerationStandards.SystemBuildPath ?? "", ProjectLSAHName + ".exe"); } }
        public string FrameworkHostExePath { get { return Path.Combine(GenerationStandards.SystemBuildPath ?? "", "OBMERA.Core.NORSAVAN.FrameworkDaltavoServiceAgentHost.exe"); } }

        public string WPFProjectSystemCoreProjectFolderPath { get { return Path.Combine(SystemRootPath, WPFProjectSystemCoreName); } }
        public string WPFProjectSystemProjectFolderPath { get { return Path.Combine(SystemRootPath, WPFProjectSystemName); } }

        public string SLProjectSystemProjectPath { get { return Path.Combine(SystemRootPath, SLProjectSystemName, SLProjectSystemName + GenerationStandards.TemplateTypeProjectExt); } }
        public string SLProjectSystemCoreProjectPath { get { return Path.Combine(SystemRootPath, SLProjectSystemCoreName, SLProjectSystemCoreName + GenerationStandards.TemplateTypeProjectExt); } }
        public string SLProjectSystemSharedProjectPath { get { return Path.Combine(SystemRootPath, SLProjectSystemSharedName, SLProjectSystemSharedName + GenerationStandards.TemplateTypeProjectExt); } }
        public string SLProjectSystemWebProjectDirectory { get { return Path.Combine(SystemRootPath, SLProjectSystemWebName); } }
        public string SLProjectSystemWebProjectPath { get { return Path.Combine(SLProjectSystemWebProjectDirectory, SLProjectSystemWebName + GenerationStandards.TemplateTypeProjectExt); } }

        public string SystemWebContentPath { get { return Path.Combine(SystemRootPath, MVCProjectSystemName, "Content") + @"\"; } }
        public string SystemWebScriptsPath { get { return Path.Combine(SystemRootPath, MVCProjectSystemName, "Scripts") + @"\"; } }
        public string SystemSharedViewsPath { get { return Path.Combine(SystemRootPath, MVCProjectSystemName, "Views", "Shared") + @"\"; } }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the drop down relationships written under a module (the foreign key side) of the export:
        /// DropDownRelationships/DropDownRelationship with its KeyMap elements (FK field to PK field).
        /// </summary>
        public static List<AB_DropDownRelationship> am_ParseDDRelationship(AB_GenerationDataEntity moduleEntity)
        {
            if (moduleEntity == null || moduleEntity.XMLElement == null) return null;

            XElement lx_Relationships = moduleEntity.XMLElement.Element("DropDownRelationships");
            if (lx_Relationships == null) return null;

            List<AB_DropDownRelationship> lr_Return = new List<AB_DropDownRelationship>();
            foreach (XElement lx_Relationship in lx_Relationships.Elements("DropDownRelationship"))
            {
                AB_DropDownRelationship lr_Relationship = new AB_DropDownRelationship
                {
                    PKModuleNumber = (int)lx_Relationship.Attribute("PKModuleNumber"),
                    PKModuleName = (string)lx_Relationship.Attribute("PKModuleName"),
                    FKModuleNumber = (int)lx_Relationship.Attribute("FKModuleNumber"),
                    FKModuleName = (string)lx_Relationship.Attribute("FKModuleName")
                };
                foreach (XElement lx_KeyMap in lx_Relationship.Elements("KeyMap"))
                {
                    lr_Relationship.KeyMaps[(string)lx_KeyMap.Attribute("FKField")] = (string)lx_KeyMap.Attribute("PKField");
                }
                lr_Return.Add(lr_Relationship);
            }
            return lr_Return;
        }

        private string _SystemName(string nameStd)
        {
            return (nameStd ?? "").Replace("{System}", SolutionSystemName);
        }

        private void _FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    #endregion
}
