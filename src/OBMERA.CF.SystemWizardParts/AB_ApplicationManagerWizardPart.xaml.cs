/*
 * Lets the user assign generation modules to applications, with a module list pane and an
 * application tree pane side by side. The constructor takes the shared wizard object from the
 * base, builds both panes, and routes their add and change events back into this part. Each time
 * the step is shown, it reloads modules and applications from the shared object, clears module
 * selection and recomputes whether Next is enabled. Command bindings are set when the step is
 * shown and removed before the part changes. On Next, it checks that every module belongs to some
 * application and that each application passes its own validation. Back and Next both clear any
 * active filter on the module grid first, and navigation then resumes from the grid's
 * filter-cleared callback.
 */
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ApplicationManagerWizardPart.xaml
    /// </summary>
    public partial class AB_ApplicationManagerWizardPart : AB_WizardPartBase
    {
        #region Constructor

        /// <summary>
        /// Forwards null init args to the main constructor.
        /// </summary>
        public AB_ApplicationManagerWizardPart()
            : this(null)
        {
        }

        public AB_ApplicationManagerWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();
            // This must run before _CreateTaskPanes, because both panes are constructed with
            // _SharedObject.
            this._SharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
            // Add any initialization after the InitializeComponent() call.
            this.PreviewKeyDown += AB_ApplicationManagerWizardPart_PreviewKeyDown;
            // Runs once per instance, so the pane event subscriptions are made only once.
            this._CreateTaskPanes();
        }

        #endregion Constructor

        #region Properties
        /// <summary>
        /// Created in _CreateTaskPanes. Most handlers below use both panes without a null check.
        /// </summary>
        private AB_ModuleManagerTaskPane ap_ModuleManagerTaskPane { get; set; }
        private AB_ApplicationManagerTaskPane ap_ApplicationManagerTaskPane { get; set; }

        /// <summary>
        /// Step shared instance among all wizard steps which inherits AB_WizardPartBase
        /// </summary>
        public AB_GenerationWizardShared _SharedObject
        {
            get { return (AB_GenerationWizardShared)GetValue(_SharedObjectProperty); }
            set { SetValue(_SharedObjectProperty, value); }
        }

        public static readonly DependencyProperty _SharedObjectProperty =
            DependencyProperty.Register("_SharedObject", typeof(AB_GenerationWizardShared), typeof(AB_ApplicationManagerWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Step key passed to AB_WizardStep when the step is enrolled.
        /// </summary>
        public const string Step_ApplicationManagerWizardPart = "OBMERA.CF.SystemWizardParts.AB_ApplicationManagerWizardPart.Default";
        #endregion Properties

        /// <summary>
        /// Refilled from _SharedObject.ap_Modules each time the step is shown. The add handlers
        /// filter this collection by IsSelected and AddedToApplication.
        /// </summary>
        public ObservableCollection<AB_GenerationModuleEntity> ap_AllModules
        {
            get { return (ObservableCollection<AB_GenerationModuleEntity>)GetValue(ap_AllModulesProperty); }
            set { SetValue(ap_AllModulesProperty, value); }
        }

        public static readonly DependencyProperty ap_AllModulesProperty =
            DependencyProperty.Register("ap_AllModules", typeof(ObservableCollection<AB_GenerationModuleEntity>), typeof(AB_ApplicationManagerWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Reloaded each time the step is shown. Its Count decides whether the add-application view
        /// opens automatically and whether Expand All and Collapse All can run.
        /// </summary>
        public ObservableCollection<AB_GenerationApplicationEntity> ap_Applications
        {
            get { return (ObservableCollection<AB_GenerationApplicationEntity>)GetValue(ap_ApplicationsProperty); }
            set { SetValue(ap_ApplicationsProperty, value); }
        }

        public static readonly DependencyProperty ap_ApplicationsProperty =
            DependencyProperty.Register("ap_Applications", typeof(ObservableCollection<AB_GenerationApplicationEntity>), typeof(AB_ApplicationManagerWizardPart), new UIPropertyMetadata(null));



        #region Overrides
        /// <summary>
        /// Does nothing here, because this part rebuilds its state in am_BeforeStepShown.
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {

        }

        /// <summary>
        /// Places each pane in its content presenter, then subscribes to the module pane's two add
        /// requests and the application pane's collection-change event.
        /// </summary>
        private void _CreateTaskPanes()
        {
            this.ap_ModuleManagerTaskPane = new AB_ModuleManagerTaskPane(_SharedObject, false);
            this.ModuleManagerContentPresenter.Content = this.ap_ModuleManagerTaskPane;
            this.ap_ApplicationManagerTaskPane = new AB_ApplicationManagerTaskPane(_SharedObject);
            this.ApplicationManagerContentPresenter.Content = this.ap_ApplicationManagerTaskPane;

            this.ap_ModuleManagerTaskPane.AddSelectedModulesToApp += ap_ModuleManagerTaskPane_AddSelectedModulesToApp;
            this.ap_ModuleManagerTaskPane.AddAllModulesToApp += ap_ModuleManagerTaskPane_AddAllModulesToApp;
            this.ap_ApplicationManagerTaskPane.ae_ApplicationCollectionModified += ap_ApplicationManagerTaskPane_ae_ApplicationCollectionModified;
        }


        /// <summary>
        /// Order matters here. The current system entity is fetched before modules and applications
        /// are read. am_GetCurrentApplications is called once for the pane and once for this part.
        /// The Next state is computed before module flags are set, and the module pane gets the
        /// modules last.
        /// </summary>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            this.ap_ModuleManagerTaskPane.SetCommandBindings();
            _SharedObject.am_GetCurrentSystemEntity();
            ap_AllModules = _SharedObject.ap_Modules;
            ap_ApplicationManagerTaskPane.ap_Applications = _SharedObject.am_GetCurrentApplications();
            ap_Applications = _SharedObject.am_GetCurrentApplications();

            // Clears selections left over from an earlier visit, so "add selected" starts from
            // nothing.
            foreach (AB_GenerationModuleEntity mod in ap_AllModules)
            {
                mod.IsSelected = false;
            }

            SetNextButtonState();
            _SharedObject.am_SetAppFlagsForModules();
            ap_ModuleManagerTaskPane.ap_Modules = _SharedObject.ap_Modules;

            base.am_BeforeStepShown(Step);
        }

        /// <summary>
        /// Removes the bindings set in am_BeforeStepShown, so set and remove stay paired across
        /// visits.
        /// </summary>
        public override void am_BeforePartChanged()
        {
            this.ap_ModuleManagerTaskPane.RemoveCommandBindings();
            base.am_BeforePartChanged();
        }

        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            // The base handler runs first. After it, if there are zero applications, the tree pane
            // switches straight to adding one.
            base.am_StepShown(ShownStep);
            // If the list is empty, go to the add state
            if (this.ap_ApplicationManagerTaskPane != null && ap_Applications!= null && ap_Applications.Count == 0)
            {
                this.ap_ApplicationManagerTaskPane.am_ShowAddApplication();
            }
        }

        /// <summary>
        /// If the module grid is filtered, base Back handling is deferred to
        /// ModuleDataGrid_ae_FilterCleared instead of running here.
        /// </summary>
        public override void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
        {
            if (this.ap_ModuleManagerTaskPane.ModuleDataGrid.ap_DataGrid.ap_IsFiltered)
            {
                _ClearDataPresenterFilter(Args);
            }
            else
            {
                base.am_OnBackClick(Args);
            }
        }

        protected override void am_EnrollWizardSteps()
        {
            // Arguments are the step key, title, description and icon file name.
            AB_WizardStep ApplicationManagerStep = new AB_WizardStep(AB_ApplicationManagerWizardPart.Step_ApplicationManagerWizardPart, "Applications", "Specify Modules from which to create Applications", "Application.png");

            TextBlock TbStepCountInBadge = new TextBlock();
            // The navigator badge shows the shared object's ap_ApplicationCount. A count of 3
            // appears as "(3)", and a null value appears as an empty string.
            Binding bd = new Binding("ap_ApplicationCount");
            bd.Source = _SharedObject;
            bd.StringFormat = "({0})";
            bd.TargetNullValue = string.Empty;
            TbStepCountInBadge.SetBinding(TextBlock.TextProperty, bd);
            TbStepCountInBadge.Margin = new Thickness(3, 2, 0, 0);
            ApplicationManagerStep.ap_NavigatorRightContent = TbStepCountInBadge;

            am_AddStep(ApplicationManagerStep);
            
        }
        #endregion Overrides

        #region Event Handlers

        /// <summary>
        /// Sends every selected module to the application currently selected in the tree pane.
        /// Unlike _AddSelectedModulesToApp, it does not skip modules already added to an
        /// application.
        /// </summary>
        private void AddToAppBtn_Click(object sender, RoutedEventArgs e)
        {
            List<AB_GenerationModuleEntity> selectedModules = this.ap_AllModules.Where(mod => mod.IsSelected).ToList();
            this.ap_ApplicationManagerTaskPane.am_AddModulesToCurrentlySelected(selectedModules);

        }

        private void ap_ModuleManagerTaskPane_AddSelectedModulesToApp(AB_GenerationApplicationEntity application)
        {
            _AddSelectedModulesToApp(application);
        }

        private void ap_ModuleManagerTaskPane_AddAllModulesToApp(AB_GenerationApplicationEntity application)
        {
            _AddAllModulesToApp(application);
        }

        /// <summary>
        /// Example: A is selected and not yet added, B is selected and already added, C is not
        /// selected. Only A is passed to the pane.
        /// </summary>
        private void _AddSelectedModulesToApp(AB_GenerationApplicationEntity applicationEntity)
        {            
            List<AB_GenerationModuleEntity> selectedModules = this.ap_AllModules.Where(mod => mod.IsSelected && !mod.AddedToApplication).ToList();
            this.ap_ApplicationManagerTaskPane.am_AddModulesToApplication(selectedModules, applicationEntity);            
        }

        private void _AddAllModulesToApp(AB_GenerationApplicationEntity applicationEntity)
        {
            // Modules not yet in any application are sent, whatever their selection.
            List<AB_GenerationModuleEntity> unadded = this.ap_AllModules.Where(x => !x.AddedToApplication).ToList();
            ap_ApplicationManagerTaskPane.am_AddModulesToApplication(unadded, applicationEntity);
        }
        #region Validation They can move to other steps
        /// <summary>
        /// Keeps the click args between _ClearDataPresenterFilter and the filter-cleared callback,
        /// so the callback knows which button's navigation to resume.
        /// </summary>
        AB_WizardButtonClickEventArgs _ButtonClickArgs { get; set; }
        private void _ClearDataPresenterFilter(AB_WizardButtonClickEventArgs args)
        {
            _ButtonClickArgs = args;
            // Subscribes before clearing, so the event is caught even if am_FilterClear raises it
            // straight away.
            this.ap_ModuleManagerTaskPane.ModuleDataGrid.ae_FilterCleared += ModuleDataGrid_ae_FilterCleared;
            this.ap_ModuleManagerTaskPane.ModuleDataGrid.am_FilterClear(false);
        }

        private void ModuleDataGrid_ae_FilterCleared(object sender, EventArgs e)
        {
            // The handler unsubscribes itself, so each filter clear resumes navigation only once.
            this.ap_ModuleManagerTaskPane.ModuleDataGrid.ae_FilterCleared -= ModuleDataGrid_ae_FilterCleared;
            // Copies the pane's module collection back into the shared object before navigation
            // continues.
            _SharedObject.ap_Modules = ap_ModuleManagerTaskPane.ap_Modules;
            // Only Back and Next resume navigation. Any other button does nothing here.
            if (_ButtonClickArgs.ap_ClickedButton == AB_WizardButtons.Back)
            {
                base.am_OnBackClick(_ButtonClickArgs);
            }
            else if (_ButtonClickArgs.ap_ClickedButton == AB_WizardButtons.Next)
            {
                base.am_OnNextClick(_ButtonClickArgs);
            }
        }
        /// <summary>
        /// Takes three passes. First it checks coverage: each module in the system's
        /// GenerationModuleCollection must be contained in some current application. Example:
        /// modules M1 and M2 with one application holding only M1. M2 is found in no application,
        /// so the loop stops, the message is shown and Cancel is set. Second, it gathers validation
        /// messages from every application. Third, it clears the grid filter, or else calls the
        /// base handler.
        /// </summary>
        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            bool modulesAdded = true;
            // Stops at the first module that no application contains.
            foreach (AB_GenerationModuleEntity mod in this._SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
            {
                bool added = false;
                foreach (AB_GenerationApplicationEntity app in this._SharedObject.am_GetCurrentApplications())
                {
                    if (app.GenerationModules.Contains(mod))
                    {
                        added = true;
                        break;
                    }
                }
                if (!added)
                {
                    modulesAdded = false;
                    break;
                }

            }
            if (!modulesAdded)
            {
                MessageBox.Show(Properties.DescriptionResource.AllModulesNotAddedToApplications);
                Args.Cancel = true;
            }

            // Collects messages only from applications whose am_ValidateEntity returns false.
            ObservableCollection<AB_Message> ValidationMessages = new ObservableCollection<AB_Message>();
            foreach (AB_GenerationApplicationEntity app in _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                ObservableCollection<AB_Message> appValidationMessages;
                bool appValid = app.am_ValidateEntity(out appValidationMessages);
                if (!appValid)
                {
                    foreach (AB_Message msg in appValidationMessages)
                    {
                        ValidationMessages.Add(msg);
                    }
                }
            }
            if (ValidationMessages.Count > 0)
            {
                Args.Cancel = true;
                // Joins every message into one dialog text, one message per line.
                string message = "";
                foreach (AB_Message msg in ValidationMessages)
                {
                    message += msg.Text.ToString() + Environment.NewLine;
                }
                MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            // Same deferral as Back: with a filter active, base Next handling runs from the
            // filter-cleared callback.
            if (this.ap_ModuleManagerTaskPane.ModuleDataGrid.ap_DataGrid.ap_IsFiltered)
            {
                _ClearDataPresenterFilter(Args);
            }
            else
            {
                base.am_OnNextClick(Args);
            }
        }

        #endregion Validation
        /// <summary>
        /// Recomputes the Next state whenever the application pane reports that its collection
        /// changed.
        /// </summary>
        private void ap_ApplicationManagerTaskPane_ae_ApplicationCollectionModified(object sender, EventArgs e)
        {
            SetNextButtonState();
        }
        /// <summary>
        /// Next is enabled only when there is at least one application and every application has a
        /// non-null, non-empty GenerationModules. Example: two applications, one with 2 modules and
        /// one with 0, give false.
        /// </summary>
        private void SetNextButtonState()
        {
            if (_SharedObject.am_GetCurrentApplications().Count == 0)
            {
                ap_BtnNextIsEnabled = false;
            }
            else
            {
                bool valid = true;
                // Every application is checked without stopping early. Any null or empty module
                // list leaves valid false.
                foreach (AB_GenerationApplicationEntity app in _SharedObject.am_GetCurrentApplications())
                {
                    if (app.GenerationModules != null)
                    {
                        if (app.GenerationModules.Count == 0)
                        {
                            valid = false;
                        }
                    }
                    else
                    {
                        valid = false;
                    }
                }
                ap_BtnNextIsEnabled = valid;
            }
        }
        #region Shortcuts

        private void MoveSelectedTopCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.MoveToTop();
        }

        private void MoveSelectedUpCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.MoveUp();
        }

        private void MoveSelectedDownCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.MoveDown();
        }

        private void MoveSelectedBottomCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.MoveToBottom();
        }

        private void MoveSelectedTopCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The four move commands can run only while an item is selected in the application
            // tree.
            e.CanExecute = this.ap_ApplicationManagerTaskPane.ApplicationManagerTreeView.SelectedItem == null ? false : true;
        }

        private void MoveSelectedUpCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.ap_ApplicationManagerTaskPane.ApplicationManagerTreeView.SelectedItem == null ? false : true;
        }

        private void MoveSelectedDownCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.ap_ApplicationManagerTaskPane.ApplicationManagerTreeView.SelectedItem == null ? false : true;
        }

        private void MoveSelectedBottomCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.ap_ApplicationManagerTaskPane.ApplicationManagerTreeView.SelectedItem == null ? false : true;
        }

        private void CollaspeAllCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.CollapseAll();
        }

        /// <summary>
        /// Collapse All and Expand All can run only while ap_Applications has at least one entry.
        /// </summary>
        private void CollaspeAllCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ap_Applications.Count > 0)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void ExpandAllCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.ExpandAll();
        }

        private void ExpandAllCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ap_Applications.Count > 0)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void AddApplicationCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ap_ApplicationManagerTaskPane.am_ShowAddApplication();
        }

        private void AddApplicationCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Adding an application is always allowed.
            e.CanExecute = true;
        }

        /// <summary>
        /// Checks only the first input gesture of each command. The checks are independent ifs, so
        /// every command whose gesture matches is executed, with this part as the target.
        /// </summary>
        private void AB_ApplicationManagerWizardPart_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (WizardCommands.MoveSelectedBottom.InputGestures[0].Matches(this, e))
            {
                WizardCommands.MoveSelectedBottom.Execute(null, this);
            }
            if (WizardCommands.MoveSelectedDown.InputGestures[0].Matches(this, e))
            {
                WizardCommands.MoveSelectedDown.Execute(null, this);
            }
            if (WizardCommands.MoveSelectedTop.InputGestures[0].Matches(this, e))
            {
                WizardCommands.MoveSelectedTop.Execute(null, this);
            }
            if (WizardCommands.MoveSelectedUp.InputGestures[0].Matches(this, e))
            {
                WizardCommands.MoveSelectedUp.Execute(null, this);
            }

            if (WizardCommands.AddApplication.InputGestures[0].Matches(this, e))
            {
                WizardCommands.AddApplication.Execute(null, this);
            }
        }
        #endregion Shortcuts

        #endregion Event Handlers
    }
}
