using System.Runtime.Serialization;

namespace OBMERA.CF.FrameworkDataComposer
{
    /// <summary>
    /// Specify which tipe of build wil be required.
    /// </summary>
    [DataContract()]
    public enum AB_WizardType
    {
        /// <summary>
        /// Creating new System wizard.
        /// </summary>
        [EnumMember()]
        System,
        /// <summary>
        /// Crating new Application wizard.
        /// </summary>
        [EnumMember()]
        Application,
        /// <summary>
        /// Creating new Module wizard.
        /// </summary>
        [EnumMember()]
        Module,
        /// <summary>
        /// Creating new Scope wizard.
        /// </summary>
        [EnumMember()]
        Scope,
        // The members below are the ones the wizards (OBMERA.CF.SystemWizard, OBMERA.CF.SystemWizardParts,
        // OBMERA.CF.ApplicationWizardParts, OBMERA.CF.WizardShared, OBMERA.CF.ModuleWizard) and the XML helper
        // (OBMERA.CF.Generator.XmlMetaDataHelper) use.
        [EnumMember()]
        All,
        [EnumMember()]
        Init,
        [EnumMember()]
        Modify,
        [EnumMember()]
        Modularization,
        [EnumMember()]
        Copy,
        [EnumMember()]
        Program,
        [EnumMember()]
        Report,
        [EnumMember()]
        BuildPackage,
        [EnumMember()]
        StartFromSchema,
        [EnumMember()]
        AddModuleWizard,
        [EnumMember()]
        ScopeDocGeneratorWizard,
        [EnumMember()]
        PartializedItem,
        [EnumMember()]
        CustomizationWorkbench,
        [EnumMember()]
        NewXML,
        [EnumMember()]
        ModifyExistingXmlWithNewApplication,
        // The module wizard (OBMERA.CF.ModuleWizard) is the Module build; the summary part names the report build Reports.
        ModuleWizard = Module,
        Reports = Report
    }
}
