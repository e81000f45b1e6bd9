#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Linq;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.WizardShared;

#endregion

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ModuleExplorersWizardPart.xaml
    /// </summary>
    public partial class AB_ModuleExplorersWizardPart : AB_WizardPartBase
    {
        #region Data Members

        private AB_GenerationWizardShared _sharedObject;

        private AB_GenerationSystemEntity _systemEntity = null;
        private AB_GenerationModuleEntity _moduleEntity = null;



        #endregion // End of Data Members

        #region Constants
        public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ModulExplorersWizardPart.StartStep1";
        #endregion

        #region Constructor
        public AB_ModuleExplorersWizardPart(): this(null)
        {
        }

        public AB_ModuleExplorersWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }
        #endregion // End of Constructor
                 
        #region Methods

        /// <summary>
        /// To perform initialization after control is created, but before step is shown
        /// This method will be invoked just after wizard part enrolls its steps.
        /// If step 0 is the current step at launch of wizard, this method will not be
        /// invoked since wizard part is initialized when first steps is shown.
        /// </summary>
        /// <param name="Step">The current active step</param>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            _systemEntity = _sharedObject.am_GetCurrentSystemEntity();
            grModuleExplorers.DataContext = ((AB_GenerationModuleEntity)DataContext).GenerationModuleExplorers;
        }

        /// <summary>
        /// To Initialize or Reset wizard part. This method will be invoked only
        /// whenever input arguments are different from last time. Wizard part may
        /// be shared between multiple generation tools, and thus may be fed with
        /// different input arguments, each time a different tool which uses the wizard part is executed.
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(
                StepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.ModuleExplorers",
                StepName: "Module Explorers",
                StepDescription: "Module Explorers Information",
                ImageName: "Module_Explorer.png",
                ParentStepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
        }
        #endregion // End of Methods


        private void grModuleExplorers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grModuleExplorers.SelectedItem == null) return; 
            gbProperties.DataContext = grModuleExplorers.SelectedItem;
        }


    }
}
