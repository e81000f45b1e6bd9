// The user settings the main window restores and saves (both connections, export type, last XML file).
namespace OBMERA.ImportExportUtility.WPF.Properties {
    
    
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
        public global::OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms ap_ExportConnectionParms {
            get {
                return ((global::OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms)(this["ap_ExportConnectionParms"]));
            }
            set {
                this["ap_ExportConnectionParms"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms ap_ImportConnectionParms {
            get {
                return ((global::OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms)(this["ap_ImportConnectionParms"]));
            }
            set {
                this["ap_ImportConnectionParms"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ap_ExportTypeIsXML {
            get {
                return ((bool)(this["ap_ExportTypeIsXML"]));
            }
            set {
                this["ap_ExportTypeIsXML"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ap_LastXMLFilePath {
            get {
                return ((string)(this["ap_LastXMLFilePath"]));
            }
            set {
                this["ap_LastXMLFilePath"] = value;
            }
        }
    }
}
