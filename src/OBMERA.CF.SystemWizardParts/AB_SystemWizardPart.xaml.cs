/*
 * Builds the first step of a generation wizard, where the user creates a new system, copies an
 * existing one or loads a saved wizard progress file, and records that choice in the shared wizard
 * object when Next is clicked. The step's texts and icon, the create option's label and
 * IsVisibleForStep switch to report variants when the shared wizard type is Report. On first
 * display the part fills the application tree with converted copies of the value-add applications
 * and their modules, and keeps them in _apps until a reset clears it. The path of the last
 * progress file that loaded successfully is stored in application settings and prefilled at
 * construction if that file still exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.SystemWizardParts.Properties;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using WPF.SystemM;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Wizard part that lets the user create a new system, copy an existing system or load saved wizard progress.
    /// </summary>
    public partial class AB_SystemWizardPart : AB_WizardPartBase
    {
        #region Fields
        /// <summary>
        /// Identifier of the one step this part enrolls; am_EnrollWizardSteps passes it as the
        /// step's first argument.
        /// </summary>
        public const string Step_SystemWizardPart = "OBMERA.CF.SystemWizardParts.AB_SystemWizardPart.StartStep1";
        /// <summary>
        /// Source of the value-add applications that am_StepShown copies into the tree.
        /// </summary>
        private readonly AB_FrameworkDataComposer _composer = new AB_FrameworkDataComposer();
        /// <summary>
        /// Wizard-wide shared object, cast once in the constructor; every choice made on Next is
        /// written to it.
        /// </summary>
        private readonly AB_GenerationWizardShared _sharedObject;
        /// <summary>
        /// Cached tree source: null means am_StepShown must rebuild it, and
        /// am_InitializeOrResetWizardPart sets it back to null.
        /// </summary>
        private ObservableCollection<AB_GenerationApplicationEntity> _apps;

        /// <summary>
        /// Defaults to the create-a-new-system text; am_BeforeStepShown replaces it with the scope
        /// report text for Report wizards.
        /// </summary>
        public static readonly DependencyProperty CreateRadioButtonTextProperty =
            DependencyProperty.Register("CreateRadioButtonText",
                                         typeof(string),
                                         typeof(AB_SystemWizardPart),
                                         new UIPropertyMetadata(DescriptionResource.CreateaNewSystem));

        /// <summary>
        /// Starts as Visible and is set to Collapsed only for Report wizards in am_BeforeStepShown.
        /// </summary>
        public static readonly DependencyProperty IsVisibleForStepProperty =
            DependencyProperty.Register("IsVisibleForStep",
                                         typeof(Visibility),
                                         typeof(AB_SystemWizardPart),
                                         new UIPropertyMetadata(Visibility.Visible));


        #endregion Fields

        #region Public Properties

        public string CreateRadioButtonText
        {
            get { return (string)GetValue(CreateRadioButtonTextProperty); }
            set { SetValue(CreateRadioButtonTextProperty, value); }
        }

        public Visibility IsVisibleForStep
        {
            get { return (Visibility)GetValue(IsVisibleForStepProperty); }
            set { SetValue(IsVisibleForStepProperty, value); }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_SystemWizardPart"/> class.
        /// </summary>
        public AB_SystemWizardPart()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_SystemWizardPart"/> class.
        /// </summary>
        /// <param name="InputArgs">The arguments used to create this part.</param>
        public AB_SystemWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            SystemMDropDown sdd = new SystemMDropDown();
            // Must run before savedPath is used, because it creates the named controls.
            InitializeComponent();
            // The cast requires the base's shared object to be an AB_GenerationWizardShared; any
            // other type throws InvalidCastException here.
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
            // Prefills only when the remembered file still exists, so a moved or deleted file
            // leaves the path box at its default.
            if (File.Exists(Settings.Default.LastProgressPath))
            {
                savedPath.ap_Path = Settings.Default.LastProgressPath;
            }

        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Actions to take when a step is shown.
        /// </summary>
        /// <param name="ShownStep">The step being shown.</param>
        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);
            // Builds the tree only when no cached list exists, so showing the step again keeps the
            // same item instances and anything changed on them.
            if (_apps==null)
            {
                _apps = new ObservableCollection<AB_GenerationApplicationEntity>();
                // Sorting by ApplicationNumber fixes tree order, so applications numbered 5, 1, 3
                // appear as 1, 3, 5 whatever order the composer returns.
                foreach (var application in _composer.am_GetValueAddApplications().OrderBy(x=>x.ApplicationNumber))
                {
                    // Copies same-named properties into a generation entity; the as-cast gives
                    // null if the copy is not an AB_GenerationApplicationEntity.
                    var itemDescription = application.am_CopyPropertiesWithCommonNames(typeof(AB_GenerationApplicationEntity)) as AB_GenerationApplicationEntity;
                    _apps.Add(itemDescription);
                    // Modules are converted the same way into a separate list before the target
                    // collection is touched.
                    var gms = application.Modules.Select(moduleEntity => moduleEntity.am_CopyPropertiesWithCommonNames(typeof(AB_GenerationModuleEntity)) as AB_GenerationModuleEntity).ToList();
                    // Creating or clearing Modules ensures it ends up holding only the converted
                    // generation modules.
                    if (itemDescription.Modules == null)
                    {
                        itemDescription.Modules = new ObservableCollection<AB_ModuleEntity>();
                    }
                    else
                    {
                        itemDescription.Modules.Clear();
                    }
                    foreach (var generationModule in gms)
                    {
                        itemDescription.Modules.Add(generationModule);
                    }           
                }
                // Bound only after the list is complete.
                tvApplications.ItemsSource = _apps;
            }
        }


        /// <summary>
        /// Actions to take when the wizard part is initialized or reset. Only safe stuff should be here.
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {
            // Dropping the cache makes the next am_StepShown reload the applications from the
            // composer.
            _apps = null;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Enroll any wizard steps that are necessary to collect information for this part.
        /// </summary>
        protected override void am_EnrollWizardSteps()
        {
            // After the identifier, each of the two texts and the icon file name picks its report
            // or system variant from the wizard type at enrollment time.
            am_AddStep(new AB_WizardStep(Step_SystemWizardPart,
                                         _sharedObject.ap_WizardType == AB_WizardType.Report
                                             ? DescriptionResource.ScopeReport
                                             : DescriptionResource.System,
                                         _sharedObject.ap_WizardType == AB_WizardType.Report
                                             ? DescriptionResource.Scope
                                             : DescriptionResource.CreateASystem,
                                         _sharedObject.ap_WizardType == AB_WizardType.Report
                                             ? "infogathering_64_64_32.png"
                                             : "System.png"));
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // Non-report wizards keep the default label and visibility.
            if (_sharedObject.ap_WizardType == AB_WizardType.Report)
            {
                IsVisibleForStep = Visibility.Collapsed;
                CreateRadioButtonText = DescriptionResource.CreateNewScopeReport;
            }
        }

        #endregion Protected Methods

        #region Private Methods

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            // Create option: the system is set with all three arguments null and the application
            // tree is handed over.
            if (rbCreate.IsChecked == true)
            {
                _sharedObject.am_SetSystem(null, null, null);
                _sharedObject.am_SetValueAdds(_apps);
            }
            else if (rbCopy.IsChecked == true)
            {
                // Copy with no system selected cancels Next without a message, leaving the user on
                // this step.
                if (ddSystems.ap_CurrentSelectedEntity == null)
                {
                    Args.Cancel = true;
                    return;
                }

                // Passes the selected system and the two checkbox values for copying command bars
                // and application and module references.
                _sharedObject.am_SetSystem(ddSystems.ap_CurrentSelectedEntity, ChkBox_CopyCmdBars.ap_Value, ChkBox_CopyAppAndModRefs.ap_Value);
                _sharedObject.am_SetValueAdds(_apps);

            }
            else
            {
                // Third option, loading saved progress: a missing file shows a message and cancels
                // navigation.
                if (!File.Exists(savedPath.ap_Path))
                {
                    MessageBox.Show("The specified Wizard Progress file could not be found");
                    Args.Cancel = true;
                    return;
                }
                // The boolean result of loading decides navigation: false cancels Next and shows
                // the failure message.
                Args.Cancel = !_sharedObject.am_SetSystem(savedPath.ap_Path, false, false);
                if (Args.Cancel)
                {
                    MessageBox.Show("Unable to load the saved Wizard Progress. Please specify a different wizard progress file or choose a differnt option");
                    return;
                }
                // The path is remembered and settings saved only after a successful load, so a
                // file that failed is never prefilled later.
                Settings.Default.LastProgressPath = savedPath.ap_Path;
                Settings.Default.Save();
            }
        }


        private void rbCreate_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        #endregion Private Methods
    }
}
