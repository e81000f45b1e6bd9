/*
 * Opening step of the System and Scope wizards. It registers one step whose title and image depend
 * on the wizard type, and starts the Speedometer control once the step is shown.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_SysWizardStart.xaml
    /// </summary>
    public partial class AB_SysWizardStart : AB_WizardPartBase
    {
        /// <summary>
        /// Also used by the drop-down relationships part as its previous step in the System wizard.
        /// </summary>
        public const string Step_SystemWizardStart = "OBMERA.CF.SystemWizardParts.AB_SysWizardStart.StartStep1";

        /// <summary>
        /// Re-cast on every access; yields null if the shared object is not an
        /// AB_GenerationWizardShared.
        /// </summary>
        private AB_GenerationWizardShared _SharedObj { get { return this.ap_SharedWizardObject as AB_GenerationWizardShared; } }

        public AB_SysWizardStart() : this(null)
        {
        }

        public AB_SysWizardStart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();
        }

        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            if(_SharedObj.ap_WizardType == AB_WizardType.Scope)
            {
                this.am_AddStep(new AB_WizardStep(Step_SystemWizardStart, "Start", "Welcome to the Scope Wizard", "InfoGatheringWizard_96_96_32.png", false));
            }
            else
            {
                this.am_AddStep(new AB_WizardStep(Step_SystemWizardStart, "Start", "Welcome to the System Wizard", "System_Wizard.png", false));
            }
            
        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            
        }

        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);
            // Runs after the base handling, so the control starts only once the step itself has
            // been shown.
            this.Speedometer.am_Start();
        }
    }
}
