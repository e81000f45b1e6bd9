/*
 * Sets up the application host. It names Browser as the main window type and Logon as the logon
 * type. It merges the shared application resource dictionary from WPF.AcceleratorCore, and on a
 * theme change it merges the skin dictionary that matches the new skin ID. The theme setup, skin
 * and post-login hooks are empty, and the job log update passes straight to the base class.
 */
using System;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace WPF.AcceleratorMain
{
    public class AppMain : AB_Application
    {
        protected override void am_SetParentProperties()
        {
           ap_MainWindowType = typeof(Browser);
           ap_WpfLogonType= typeof(Logon);
        }   

        public override void am_LoadSupportingApplicationResources()
        {
            this.am_MergeAdditionalResources(new Uri("WPF.AcceleratorCore;component/Resources/ApplicationResourceDictionary.xaml", UriKind.Relative));  
        }

        public override void am_SetUpThemes()
        {
           
        }

        public override void am_ApplySkin()
        {
           
        }

        public override void am_OnSuccessfulLogin()
        {
        
        }

        protected override void am_OnThemeChanged(string NewSkinID)
        {
            base.am_OnThemeChanged(NewSkinID);

            // Only the three listed skin IDs add a dictionary. Any other ID, including null,
            // leaves the resources as the base handler left them.
            switch(NewSkinID)
            {
                case "OBMERA_GRAPHITE":
                    this.am_MergeAdditionalResources(new Uri("WPF.AcceleratorCore;component/Resources/GraphiteSkinResourceDictionary.xaml", UriKind.Relative));
                    break;

                case "OBMERA_SOFTBLUE":
                    this.am_MergeAdditionalResources(new Uri("WPF.AcceleratorCore;component/Resources/SoftBlueSkinResourceDictionary.xaml", UriKind.Relative));
                    break;

                case "OBMERA_SOFTGREEN":
                    this.am_MergeAdditionalResources(new Uri("WPF.AcceleratorCore;component/Resources/SoftGreenSkinResourceDictionary.xaml", UriKind.Relative));
                    break;
            }
        }

        protected override AB_UserJobLogReturnArgs am_UpdateUserJobLog(int? UserID, int? SystemNumber)
        {
            return base.am_UpdateUserJobLog(UserID, SystemNumber);
        }
    }
}
