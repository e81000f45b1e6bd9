#region Using Directives

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.WizardShared;

#endregion

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ModuleDetailsWizardPart.xaml
    /// </summary>
    public partial class AB_ModuleDetailsWizardPart : AB_WizardPartBase
    {
        #region Constants
        public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ModuleDetailsWizardPart.StartStep1";
       #endregion

        #region Data Members

        private AB_GenerationWizardShared _sharedObject;

        #endregion // End of Data Members

        

        public static readonly DependencyProperty IsFileSelectedProperty =
        DependencyProperty.Register("IsFileSelected", typeof(bool), typeof(AB_ModuleDetailsWizardPart),
        new UIPropertyMetadata(false));

        public bool IsFileSelected
        {
            get { return (bool)GetValue(IsFileSelectedProperty); }
            set { SetValue(IsFileSelectedProperty, value); }
        }

        #region Constructor

        public static readonly DependencyProperty _systemEntityProperty =
                                               DependencyProperty.Register("_systemEntity", typeof(AB_GenerationSystemEntity), typeof(AB_ModuleDetailsWizardPart),
                                               new UIPropertyMetadata(null));

        public AB_GenerationSystemEntity _systemEntity
        {
            get { return (AB_GenerationSystemEntity)GetValue(_systemEntityProperty); }
            set { SetValue(_systemEntityProperty, value); }
        }

        public static readonly DependencyProperty _moduleEntityProperty =
                                               DependencyProperty.Register("_moduleEntity", typeof(AB_GenerationModuleEntity), typeof(AB_ModuleDetailsWizardPart),
                                               new UIPropertyMetadata(null));

        public AB_GenerationModuleEntity _moduleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(_moduleEntityProperty); }
            set { SetValue(_moduleEntityProperty, value); }
        }

        public AB_ModuleDetailsWizardPart()
            : this(null)
        {
        }
        private AB_NamingStandardsBP _namingStdsBP = AB_NamingStandardsBP.GetInstance();

        public AB_ModuleDetailsWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();
            Loaded += AB_ModuleDetailsWizardPart_Loaded;
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }
        #endregion // End of Constructor

        

        #region Methods

        void AB_ModuleDetailsWizardPart_Loaded(object sender, RoutedEventArgs e)
        {
         
        }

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
			_moduleEntity = DataContext as AB_GenerationModuleEntity;

            if (!String.IsNullOrEmpty(_sharedObject.ap_GenerationData.ap_SystemEntity.IconName))

                iconChooser.ap_InitialDirectory = Path.GetDirectoryName(_sharedObject.ap_GenerationData.ap_SystemEntity.IconName);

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
                StepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.ModuleDetails",
                StepName: "Module Details",
                StepDescription: "Specify details for the Module",
                ImageName: "Module_Details.png",
                ParentStepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
        }

        #endregion // End of Methods

        private void ButtonNames_Click(object sender, RoutedEventArgs e)
        {
            if(_moduleEntity.NamingStandards ==null) _moduleEntity.NamingStandards = _namingStdsBP.am_LoadModuleNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_moduleEntity.ModuleName));
            new AB_ModuleLevelNames(moduleEntity: _moduleEntity,
                                    GenerateForWPF: _systemEntity.SystemConfiguration.GenerateWPF,
                                    GenerateForSilverlight: _systemEntity.SystemConfiguration.GenerateSilverlight,
                                    GenerateForMVC: _systemEntity.SystemConfiguration.GenerateMVC)
            {WindowStartupLocation = WindowStartupLocation.CenterScreen}.ShowDialog();
        }

        private void bReset_Click(object sender, RoutedEventArgs e)
        {
            _moduleEntity.NamingStandards = _namingStdsBP.am_LoadModuleNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_moduleEntity.ModuleName));
        }
    }
}
