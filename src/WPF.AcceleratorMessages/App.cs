using System;
using System.Windows;
using OBMERA.Core.WPF.Base;
using WPF.AcceleratorMain;

namespace WPF.AcceleratorMessages
{
    public class App : OBMERA.Core.WPF.Base.AB_Application
    {
        protected override void am_SetParentProperties()
        {
            this.ap_MainWindowType = typeof(Browser);
            this.ap_WpfLogonType = typeof(Logon);
        }

        public override void am_LoadSupportingApplicationResources()
        {
            this.am_MergeAdditionalResources(
                        new Uri("WPF.MSG_AcceleratorMessagesCore;component/Resources/ApplicationResourceDictionary.xaml",
                                             UriKind.Relative));
        }

        public override void am_SetUpThemes()
        {
        }

        public override void am_ApplySkin()
        {
            base.am_ApplySkin();
        }

        protected override void am_OnThemeChanged(string newThemeID)
        {
            base.am_OnThemeChanged(newThemeID);

            switch (newThemeID)
            {
                case "OBMERA_GRAPHITE":
                    this.am_MergeAdditionalResources(
                        new Uri("WPF.MSG_AcceleratorMessagesCore;component/Resources/GraphiteThemeResourceDictionary.xaml",
                                             UriKind.Relative));
                    break;

                case "OBMERA_SOFTBLUE":
                    this.am_MergeAdditionalResources(
                        new Uri("WPF.MSG_AcceleratorMessagesCore;component/Resources/SoftBlueThemeResourceDictionary.xaml",
                                             UriKind.Relative));
                    break;

                case "OBMERA_SOFTGREEN":
                    this.am_MergeAdditionalResources(
                        new Uri("WPF.MSG_AcceleratorMessagesCore;component/Resources/SoftGreenThemeResourceDictionary.xaml",
                                             UriKind.Relative));
                    break;

                case "OBMERA_BLACK":
                    this.am_MergeAdditionalResources(
                        new Uri("WPF.MSG_AcceleratorMessagesCore;component/Resources/BlackThemeResourceDictionary.xaml",
                                             UriKind.Relative));
                    break;
            }
        }

        [STAThread]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            WPF.AcceleratorMessages.App app = new WPF.AcceleratorMessages.App();
            app.Run();
        }
    }

}
