using System.CodeDom.Compiler;
using System.Diagnostics;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared;
using System;
using System.Linq;
using System.Windows;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;

namespace WPF.AcceleratorWizardApp
{
    public class App : AB_Application
    {
        private string[] _cmdArgs;

        public App()
            :base()
        {
            AB_SystemController.ap_AcceleratorSkin = new AB_AcceleratorSkinEntity
            {
                ap_SkinName = "CustomSkin1",
                ap_SkinUriPath = "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml"
            };
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            if (e.Args.Length != 0)
            {
                _cmdArgs = e.Args[0].Split('|');
            }
            if (_cmdArgs == null || _cmdArgs.Length != 15)
            {
                throw new ArgumentNullException("There was not a sufficient amount af arguments passed through the command line");
            }
            base.OnStartup(e);
        }

        protected override void am_Initialize()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
            am_LoadSupportingApplicationResources();
            AB_SystemController.ap_SystemPropertyMethods.am_ReconcileBaseStyleInheritance();

            MaintenanceApplicationSettings acceleratorMaintenanceSettings =
                MaintenanceApplicationSettings.LoadFromArgs(_cmdArgs.ToList());

            AB_DataPropertyController.ap_SetConnectionParmsDynamically = true;
            AB_DataPropertyController.am_SetAcceleratorDALAddress(acceleratorMaintenanceSettings.AcceleratorDalAddress);
            AB_DataPropertyController.am_SetAcceleratorBPAddress(acceleratorMaintenanceSettings.AcceleratorDalAddress);
            AB_DataPropertyController.am_SetSystemDALAddress(acceleratorMaintenanceSettings.SystemDalAddress);
            AB_DataPropertyController.am_SetSystemBPAddress(acceleratorMaintenanceSettings.SystemDalAddress);
            AB_DataPropertyController.ap_UserIdentityStore.ap_UserName = acceleratorMaintenanceSettings.Username;
            AB_DataPropertyController.ap_UserIdentityStore.ap_Password = acceleratorMaintenanceSettings.Password;
            AB_DataPropertyController.ap_SystemNumber = acceleratorMaintenanceSettings.SystemNumber;
            AB_DataPropertyController.am_SystemDalConnectionType(AB_ConnectionType.WCFNetBinding);
            AB_DataPropertyController.am_SystemBpConnectionType(AB_ConnectionType.WCFWSHttpBinding);
            AB_DataPropertyController.am_AcceleratorDalConnectionType(AB_ConnectionType.WCFNetBinding);
            AB_DataPropertyController.am_AcceleratorBpConnectionType(AB_ConnectionType.WCFWSHttpBinding);
            AB_FrameworkViewModel.ap_ClearCache = acceleratorMaintenanceSettings.ClearCache;
            AB_DataPropertyController.am_SetAcceleratorBpBindingType(acceleratorMaintenanceSettings.AcceleratorBpBindingType);
            AB_DataPropertyController.am_SetAcceleratorBpBindingSecurityMode(acceleratorMaintenanceSettings.AcceleratorBpBindingSecurityMode);
            AB_DataPropertyController.am_SetAcceleratorBpBindingTransportClientCredentialType(acceleratorMaintenanceSettings.AcceleratorBpBindingTransportClientCredentialType);
            AB_DataPropertyController.am_SetSystemBpBindingType(acceleratorMaintenanceSettings.AcceleratorBpBindingType);
            AB_DataPropertyController.am_SetSystemBpBindingSecurityMode(acceleratorMaintenanceSettings.AcceleratorBpBindingSecurityMode);
            AB_DataPropertyController.am_SetSystemBpBindingTransportClientCredentialType(acceleratorMaintenanceSettings.AcceleratorBpBindingTransportClientCredentialType);

            AB_DataPropertyController.ap_UseProxyServer = acceleratorMaintenanceSettings.UseProxyServer;
            AB_DataPropertyController.ap_ProxyAddress = acceleratorMaintenanceSettings.ProxyAddress;
            if (acceleratorMaintenanceSettings.ProxyPort != null)
            {
                AB_DataPropertyController.ap_ProxyPort = acceleratorMaintenanceSettings.ProxyPort.Value;
            }
            AB_DataPropertyController.ap_ProxyUsername = acceleratorMaintenanceSettings.ProxyUsername;
            AB_DataPropertyController.ap_ProxyPassword = acceleratorMaintenanceSettings.ProxyPassword;
            AB_DataPropertyController.am_SetWebProxy();

            AB_DataPropertyController.ap_AcceleratorConfigurationName = acceleratorMaintenanceSettings.AcceleratorConfigurationName; // specified via the command line

            ServicePointManager.ServerCertificateValidationCallback =
                delegate (object sender, X509Certificate certificate,
                X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };

            am_DoLogin();
        }

        protected override void am_SetParentProperties()
        {
            ap_MainWindowType = typeof(AcceleratorMain.Browser);
            ap_DefaultThemeID = AB_SystemController.ap_ThemeModel.ap_Theme_Black;
        }

        public override void am_LoadSupportingApplicationResources()
        {
            am_MergeAdditionalResources(new Uri("WPF.AcceleratorCore;component/Resources/ApplicationResourceDictionary.xaml", UriKind.Relative));
        }

        public override void am_SetUpThemes()
        {
            ap_DefaultThemeID = AB_SystemController.ap_ThemeModel.ap_Theme_Black;
            AB_SystemController.ap_ThemeModel.am_SetTheme(ap_DefaultThemeID);
        }

        protected override void am_OnThemeChanged(string NewThemeID)
        {
            base.am_OnThemeChanged(NewThemeID);
        }

        [STAThread]
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            var app = new App();
            app.Run();
        }
    }
}
