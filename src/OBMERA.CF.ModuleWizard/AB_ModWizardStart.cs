using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.ModuleWizardParts
{
    /// <summary>
    /// AB_ModuleWizard enrolls it as its first part, and the System Wizard parts'
    /// drop-down relationships step names its step (OBMERA.CF.ModuleWizardParts.AB_ModWizardStart.StartStep1) as the
    /// Module Wizard's previous step. The Module Wizard's welcome page, as AB_ApplWizardStart and AB_SysWizardStart are.
    /// </summary>
    public class AB_ModWizardStart : AB_WizardPartBase
    {
        public const string Step_ModuleWizardStart = "OBMERA.CF.ModuleWizardParts.AB_ModWizardStart.StartStep1";

        public AB_ModWizardStart() : this(null) { }

        public AB_ModWizardStart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            Content = new TextBlock { Text = "Welcome to the Module Wizard", Margin = new Thickness(10) };
        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(Step_ModuleWizardStart, "Start", "Welcome to the Module Wizard", "System_Wizard.png", false));
        }
    }
}
