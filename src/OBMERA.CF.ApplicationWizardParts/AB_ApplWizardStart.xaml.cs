/*
 * Welcome page of the wizard. It registers a single step with the base class. Each time that step
 * is displayed, it lets the base handle the display and then starts the speedometer animation
 * declared in its markup.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.ApplicationWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ApplWizardStart.xaml
    /// </summary>
    public partial class AB_ApplWizardStart : AB_WizardPartBase
    {
        /// <summary>
        /// Identifier of the only step this page enrolls, passed to am_AddStep below.
        /// </summary>
        public const string Step_ApplicationWizardStart = "OBMERA.CF.ApplicationWizardParts.AB_ApplWizardStart.StartStep1";

        #region Constructors
        public AB_ApplWizardStart() : this(null) { }

        public AB_ApplWizardStart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();
        }
        #endregion

        #region Overrides

        public override void am_InitializeOrResetWizardPart()
        {

        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(Step_ApplicationWizardStart, "Start", "Welcome to the Application Wizard", "System_Wizard.png", false));
        }

        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);
            // Runs after the base has handled the shown step, so the animation restarts on every
            // visit to this step.
            Speedometer.am_Start();
        }
        #endregion
    }
}
