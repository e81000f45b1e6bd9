// The settings of AB_SystemWizardPart and AB_SystemDetailsWizardPart: the wizard remembers the
// last progress file it saved or opened.
namespace OBMERA.CF.SystemWizardParts.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastProgressPath {
            get {
                return ((string)(this["LastProgressPath"]));
            }
            set {
                this["LastProgressPath"] = value;
            }
        }
    }
}
