using OBMERA.Core.WPF.Base.WizardBase;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.WizardShared;
using OBMERA.CF.FrameworkDataComposer;
using static OBMERA.Core.WPF.Base.AB_SystemController;

namespace OBMERA.CF.SystemWizard
{
    /// <summary>
    /// This wizard is used to create a new application or system.
    /// </summary>
    public class AB_ScopeOutSysWizard : AB_SystemWizard
    {
        public AB_ScopeOutSysWizard()
        {
            base.Title = CF.WizardShared.Properties.DescriptionResource.ScopeWizardTitle;
        }

        //Sets these properties before showing the wizard
        protected override void am_SetParentProperties()
        {
            System.Threading.ThreadPool.SetMaxThreads(25, 25);
            base.am_SetParentProperties();

            base.ap_SplashWindowType = typeof(Splash);
            ap_ShowSplash = false;
            //Set the wizard's image directly
            base.ap_WizardImageSource = ap_SystemPropertyMethods.am_CreateImageSource("AcceleratorLogo-wizard", false, false);

            //Change the default skip button text:
            base.ap_BtnSkipText = OBMERA.CF.SystemWizardParts.Properties.DescriptionResource.GotoSummary;
        }

        //This is where the wizard parts are enrolled in the wizard
        protected override void am_EnrollWizardParts()
        {
            ap_GenWizardSharedObj.ap_WizardType = AB_WizardType.PartializedItem;
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SysWizardStart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SystemWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SystemDetailsWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_ModuleManagerWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SummaryWizardPart));
        }
    }
}
