/*
 * Shows the summary step of a generation wizard and runs the work chosen on it. am_BeforeStepShown
 * binds a system drop-down and fills a tree of DataItem nodes from the generation data that the
 * wizard steps share through _sharedObject. am_StepShown and the report worker fill four summary
 * grids. On Finish, a Reports wizard builds reports on a BackgroundWorker; other wizard types call
 * _CompleteWizard with the checkbox choices. Progress events from the shared object, and from a
 * code generation window opened once data insertion completes, are marshalled to the UI thread and
 * written into dependency properties that the view binds to.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.ReportGenerator;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Node of the summary tree: Name and Description are the displayed text, Type is a display
    /// label such as "Module" or "View", DataEntity is the entity the node was built from, and
    /// Children holds the nested nodes.
    /// </summary>
    public class DataItem
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Null on the "Module Relationships" grouping node and on the child-module nodes under it,
        /// because parseCollection sets no entity there.
        /// </summary>
        public Object DataEntity { get; set; }
        /// <summary>
        /// Left null on leaf View and Key Map nodes, because parseCollection never assigns it for
        /// them.
        /// </summary>
        public ObservableCollection<DataItem> Children { get; set; }
    }

    public partial class AB_SummaryWizardPart : AB_WizardPartBase
    {
        /// <summary>
        /// Step identifier that am_EnrollWizardSteps registers as this part's only step.
        /// </summary>
        public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_SummaryWizardPart.StartStep1";

        //Dependency Properties
        public static readonly DependencyProperty ap_ProgressAmountProperty = DependencyProperty.Register("ap_ProgressAmount", typeof(double), typeof(AB_SummaryWizardPart), new UIPropertyMetadata(0.0, null));

        /// <summary>
        /// Progress text for the framework data run, set from ae_CompleteWizardProgressChanged;
        /// defaults to null.
        /// </summary>
        public static readonly DependencyProperty ap_ProgressMessageProperty = DependencyProperty.Register("ap_ProgressMessage", typeof(string), typeof(AB_SummaryWizardPart), new UIPropertyMetadata(null, null));

        /// <summary>
        /// Code generation progress amount. It is written both by the shared object's code
        /// generation event and by the generation window's progress event, which use different
        /// scales.
        /// </summary>
        public static readonly DependencyProperty ap_CodeGenerationProgressAmountProperty = DependencyProperty.Register("ap_CodeGenerationProgressAmount", typeof(double), typeof(AB_SummaryWizardPart), new UIPropertyMetadata(0.0, null));

        public static readonly DependencyProperty ap_CodeGenerationProgressMessageProperty = DependencyProperty.Register("ap_CodeGenerationProgressMessage", typeof(string), typeof(AB_SummaryWizardPart), new UIPropertyMetadata(null, null));

        /// <summary>
        /// Wizard state shared across steps, cast from the base's shared object in the constructor;
        /// every handler and step method here reads it.
        /// </summary>
        private AB_GenerationWizardShared _sharedObject;

        public double ap_ProgressAmount
        {
            get
            {
                return (double)GetValue(ap_ProgressAmountProperty);
            }
            set
            {
                SetValue(ap_ProgressAmountProperty, value);
            }
        }

        public string ap_ProgressMessage
        {
            get
            {
                return (string)GetValue(ap_ProgressMessageProperty);
            }
            set
            {
                SetValue(ap_ProgressMessageProperty, value);
            }
        }

        public double ap_CodeGenerationProgressAmount
        {
            get
            {
                return (double)GetValue(ap_CodeGenerationProgressAmountProperty);
            }
            set
            {
                SetValue(ap_CodeGenerationProgressAmountProperty, value);
            }
        }

        public string ap_CodeGenerationProgressMessage
        {
            get
            {
                return (string)GetValue(ap_CodeGenerationProgressMessageProperty);
            }
            set
            {
                SetValue(ap_CodeGenerationProgressMessageProperty, value);
            }
        }

        /// <summary>
        /// Chains to the main constructor with null init args. The main constructor still casts and
        /// subscribes to base.ap_SharedWizardObject.
        /// </summary>
        public AB_SummaryWizardPart()
            : this(null)
        { }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // Binds the drop-down to the current system entity before the tree is rebuilt, so both
            // show the same system.
            ddSystem.DataContext = _sharedObject.ap_GenerationData.ap_SystemEntity;
            // parseCollection returns null when the generation data or its system entity is
            // missing, which leaves the tree empty.
            this.tlvSummary.ItemsSource = parseCollection();

            // A Reports wizard neither generates nor runs a system, so the system checkboxes and
            // execute container are hidden and the report checkboxes are shown.
            if (_sharedObject.ap_WizardType == AB_WizardType.Reports)
            {
                sp_SystemWizardPropertyCheckBoxes.Visibility = Visibility.Collapsed;
                grid_ExecuteSystemCbContainer.Visibility = Visibility.Collapsed;
                sp_ReportCheckboxes.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds two root nodes. The first is a System → Application → Module → Module Explorer →
        /// View hierarchy. The second is an optional "Module Relationships" node holding, for each
        /// module with relationships, one node per child module whose children are its relationship
        /// views and key maps.
        /// </summary>
        List<DataItem> parseCollection()
        {
            if (_sharedObject.ap_GenerationData == null) return null;
            if (_sharedObject.ap_GenerationData.ap_SystemEntity == null) return null;
            List<DataItem> Items = new List<DataItem>();
            DataItem SystemDataItem = new DataItem();
            Items.Add(SystemDataItem);

            SystemDataItem.Name = _sharedObject.ap_GenerationData.ap_SystemEntity.SystemName;
            SystemDataItem.Description = _sharedObject.ap_GenerationData.ap_SystemEntity.SystemDescription;
            SystemDataItem.Type = "System";
            SystemDataItem.DataEntity = _sharedObject.ap_GenerationData.ap_SystemEntity;
            SystemDataItem.Children = new ObservableCollection<DataItem>();
            foreach (AB_GenerationApplicationEntity ApplicationEntity in _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                DataItem ApplicationItem = new DataItem();
                ApplicationItem.Name = ApplicationEntity.ApplicationName;
                ApplicationItem.Description = ApplicationEntity.ApplicationDescription;
                ApplicationItem.Type = "Application";
                ApplicationItem.DataEntity = ApplicationEntity;
                ApplicationItem.Children = new ObservableCollection<DataItem>();
                SystemDataItem.Children.Add(ApplicationItem);

                // An application with a null module list still gets its node, just with no
                // children.
                if (ApplicationEntity.GenerationModules == null) continue;
                foreach (AB_GenerationModuleEntity ModuleEntity in ApplicationEntity.GenerationModules)
                {

                    DataItem ModuleItem = new DataItem();
                    ModuleItem.Name = ModuleEntity.Name;
                    ModuleItem.Description = ModuleEntity.Description;
                    ModuleItem.Type = "Module";
                    ModuleItem.DataEntity = ModuleEntity;
                    ApplicationItem.Children.Add(ModuleItem);
                    ModuleItem.Children = new ObservableCollection<DataItem>();
                    foreach (AB_GenerationModuleExplorerEntity ModuleExplorerEntity in ModuleEntity.GenerationModuleExplorers)
                    {
                        DataItem ModuleExplorerItem = new DataItem();
                        ModuleExplorerItem.Name = ModuleExplorerEntity.Name;
                        ModuleExplorerItem.Description = ModuleExplorerEntity.Description;
                        ModuleExplorerItem.Type = "Module Explorer";
                        ModuleExplorerItem.DataEntity = ModuleExplorerEntity;
                        ModuleItem.Children.Add(ModuleExplorerItem);
                        ModuleExplorerItem.Children = new ObservableCollection<DataItem>();

                        foreach (AB_GenerationModuleExplorerViewEntity ViewEntity in ModuleExplorerEntity.GenerationModuleExplorerViews)
                        {
                            DataItem ViewItem = new DataItem();
                            ViewItem.Name = ViewEntity.ViewName;
                            ViewItem.Description = ViewEntity.ViewDescription;
                            ViewItem.Type = "View";
                            ViewItem.DataEntity = ViewEntity;
                            ModuleExplorerItem.Children.Add(ViewItem);
                        }
                    }
                }
            }

            // Relationships come from the shared object rather than from the hierarchy walked
            // above. A null list ends the build with only the System root.
            ObservableCollection<AB_GenerationModuleEntity> moduleList = _sharedObject.am_GetModuleRelationships();
            if (moduleList == null)
            {
                return Items;
            }

            DataItem RelationshipItem = new DataItem();
            Items.Add(RelationshipItem);

            RelationshipItem.Name = "Module Relationships";
            RelationshipItem.Type = "";
            RelationshipItem.Description = "";
            RelationshipItem.DataEntity = null;
            RelationshipItem.Children = new ObservableCollection<DataItem>();
            foreach (AB_GenerationModuleEntity ModuleEntity in moduleList)
            {

                // Modules with null or empty Relationships get no node. For example, of three
                // modules where only one has two relationships, the grouping node gets one module
                // node with two child-module nodes.
                if (ModuleEntity.Relationships != null && ModuleEntity.Relationships.Count != 0)
                {
                    DataItem ModuleItem = new DataItem();
                    ModuleItem.Description = ModuleEntity.Description;
                    ModuleItem.Name = ModuleEntity.Name;
                    ModuleItem.DataEntity = ModuleEntity;
                    RelationshipItem.Children.Add(ModuleItem);
                    ModuleItem.Children = new ObservableCollection<DataItem>();
                    foreach (AB_Relationship RelationshipEntity in ModuleEntity.Relationships)
                    {
                        DataItem RelationshipInnerItem = new DataItem();
                        // Each relationship is shown under the parent module by its child module's
                        // name and description.
                        RelationshipInnerItem.Name = RelationshipEntity.ChildModule.Name;
                        RelationshipInnerItem.Description = RelationshipEntity.ChildModule.Description;
                        ModuleItem.Children.Add(RelationshipInnerItem);
                        // Set inside the relationship loop, which always runs at least once here
                        // because Relationships was checked as non-empty.
                        ModuleItem.Type = "Module";
                        RelationshipInnerItem.Children = new ObservableCollection<DataItem>();

                        foreach (AB_GenerationModuleExplorerViewEntity ViewEntity in RelationshipEntity.ViewsForSorting)
                        {
                            // Only views flagged IsRelationshipView are listed; the other views in
                            // ViewsForSorting are skipped.
                            if (ViewEntity.IsRelationshipView)
                            {
                                DataItem ViewItem = new DataItem();
                                ViewItem.Name = ViewEntity.ViewName;
                                ViewItem.Description = ViewEntity.ViewDescription;
                                ViewItem.Type = ViewEntity.Type;
                                ViewItem.Type = "View";
                                ViewItem.DataEntity = ViewEntity;
                                RelationshipInnerItem.Children.Add(ViewItem);
                            }
                        }

                        foreach (AB_ParentToChildKeyMap KeyMap in RelationshipEntity.KeyMaps)
                        {
                            DataItem KeyMapItem = new DataItem();
                            KeyMapItem.Name = KeyMap.Name;
                            RelationshipInnerItem.Children.Add(KeyMapItem);
                            KeyMapItem.DataEntity = KeyMap;
                            KeyMapItem.Type = "Key Map";
                        }
                    }
                }
            }

            // If no module had relationships, the empty grouping node is removed so the tree shows
            // only the System root.
            if (RelationshipItem.Children.Count == 0)
            {
                Items.Remove(RelationshipItem);
            }

            return Items;
        }

        public AB_SummaryWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();
            // The shared object must be an AB_GenerationWizardShared; any other type makes this
            // cast throw.
            _sharedObject = (AB_GenerationWizardShared)base.ap_SharedWizardObject;
            // These subscriptions drive the progress properties and start code generation once
            // data insertion finishes.
            _sharedObject.ae_CompleteWizardProgressChanged += _sharedObject_ae_CompleteWizardProgressChanged;
            _sharedObject.ae_CodeGenerationProgressChanged += _sharedObject_ae_CodeGenerationProgressChanged;
            _sharedObject.ae_DataInsertionComplete += _sharedObject_ae_DataInsertionComplete;
        }

        void _sharedObject_ae_DataInsertionComplete(object sender, EventArgs e)
        {
            // The event can arrive off the UI thread, so the checkbox read and the window and tab
            // setup are queued on the Dispatcher.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // ap_Value is compared to true, so both an unchecked and a null checkbox skip
                // generation.
                if (CheckBox_GenerateObjects.ap_Value == true)
                {
                    // The window is built from the system's generation configuration path and the
                    // company default configuration path. Its steps tab is added to this part's
                    // tab control and selected before generation runs, so progress shows inside
                    // the wizard.
                    var w1 = new GenerationTool.Window1(this._sharedObject.ap_GenerationData.ap_SystemEntity.SystemConfiguration.GenerationConfigurationPath, SchemaDataController.AB_SchemaDataController.CompanyDefaultConfigPath);
                    w1.ae_GenerationProgressChanged += w1_ae_GenerationProgressChanged;
                    w1.ae_GenerationCompleted += w1_ae_GenerationCompleted;
                    tabControl_Main.Items.Add(w1.ap_TabItemGenerationSteps);
                    w1.ap_TabItemGenerationSteps.IsSelected = true;
                    w1.am_RunGeneration(false);
                }
            }));
        }
        void w1_ae_GenerationProgressChanged(object sender, GenerationTool.AB_GenerationProgressChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Maps the window's percentage onto an offset scale. For example, 25 percent gives
                // 10000 + 2500 = 12500 and 100 percent gives 20000.
                ap_CodeGenerationProgressAmount = 10000 + (e.ap_ProgessPercentage * 100);
                ap_CodeGenerationProgressMessage = e.ap_ProgressMessage;
            }));
        }

        /// <summary>
        /// Swaps the status grid for the results grid and binds the results to the completion event
        /// args.
        /// </summary>
        void w1_ae_GenerationCompleted(object sender, GenerationTool.AB_GenerationCompletedEventArgs e)
        {
            Grid_Status.Visibility = Visibility.Collapsed;
            Grid_Results.Visibility = Visibility.Visible;
            Grid_Results.DataContext = e;
        }

        void _sharedObject_ae_CompleteWizardProgressChanged(object sender, AB_FrameworkDataProgressEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Converted to double because the dependency property is registered as double, and
                // SetValue rejects a value of another type.
                ap_ProgressAmount = (double)e.ap_Status.ProgressAmount;
                ap_ProgressMessage = e.ap_Status.ProgressMessage;
            }));
        }

        void _sharedObject_ae_CodeGenerationProgressChanged(object sender, AB_FrameworkDataProgressEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                ap_CodeGenerationProgressAmount = e.ap_Status.ProgressAmount;
                ap_CodeGenerationProgressMessage = e.ap_Status.ProgressMessage;
            }));
        }


        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            // Registers the step with its title, subtitle and image.
            am_AddStep(new AB_WizardStep(Step_ModuleDetailsWizardPart, "Summary", "Wizard Complete Summary", "Summary.png"));
        }


        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            // Next runs the same completion as Finish for non-Reports wizards, without the button
            // and panel changes made there.
            _CompleteWizard();
        }

        public override void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
        {
            base.am_OnBackClick(Args);
            // Clearing the tree when leaving makes am_BeforeStepShown rebuild it from current data
            // when the step is shown again.
            tlvSummary.ItemsSource = null;
        }

        public override void am_OnFinishClick(AB_WizardButtonClickEventArgs Args)
        {
            if (_sharedObject.ap_WizardType == AB_WizardType.Reports)
            {
                tabItem_ReportsProgress.Visibility = Visibility.Visible;
                tabItem_ReportsProgress.IsSelected = true;

                // The status text differs when views are to be picked in batch during this step;
                // that variant is formatted with the number of modules in the system.
                if (_sharedObject.ap_GenerationData.SelectViewsInBatchDuringFinalWizardStep)
                {
                    tb_ReportsStatus.Text = string.Format(Properties.DescriptionResource.ReportStatusWithSelectingViews, _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count);
                }
                else
                {
                    tb_ReportsStatus.Text = Properties.DescriptionResource.ReportStatusNoViews;
                }

                // Indeterminate until the worker completes, because DoWork reports no progress.
                progressBar_Reports.IsIndeterminate = true;

                // DoWork runs on a thread-pool thread, so it touches no controls.
                // RunWorkerCompleted, started from the UI thread, returns to it to update the
                // progress bar, status text and grids.
                BackgroundWorker reportBackgroundWorker = new BackgroundWorker();
                reportBackgroundWorker.DoWork += createReportsBackgroundWorker_DoWork;
                reportBackgroundWorker.RunWorkerCompleted += createReportsBackgroundWorker_RunWorkerCompleted;
                reportBackgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Finish and Back are disabled so the completion cannot be started twice or left
                // while it runs.
                ap_BtnFinishIsEnabled = false;
                ap_BtnBackIsEnabled = false;
                Grid_Status.Visibility = Visibility.Visible;
                this.PropertiesGB.Visibility = Visibility.Collapsed;
                // Marks the finish click as cancelled in the args handed to this override, and the
                // status grid shown above then carries the completion progress.
                Args.Cancel = true;
                _CompleteWizard();
            }
        }

        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);

            // Non-Reports wizards fill the report grids as soon as the step shows. A Reports
            // wizard fills them only after its background report run succeeds.
            if (_sharedObject.ap_WizardType != AB_WizardType.Reports)
            {
                _LoadReports();
            }
            
        }    

        /// <summary>
        /// Fills the four grids from reports built on the current generation data: system summary,
        /// table listing, relationship listing and all fields. Then it reveals their tab.
        /// </summary>
        private void _LoadReports()
        {
           
            _BuildColumnsForDataGridAndPopuplateRecords(dg_SystemSummary, AB_Reports.am_CreateSystemSummary(_sharedObject.ap_GenerationData));
            _BuildColumnsForDataGridAndPopuplateRecords(dg_ModulesSummary, AB_Reports.am_CreateTableListing(_sharedObject.ap_GenerationData));
            _BuildColumnsForDataGridAndPopuplateRecords(dg_RelationshipSummary, AB_Reports.am_CreateRelationshipListing(_sharedObject.ap_GenerationData));
            _BuildColumnsForDataGridAndPopuplateRecords(dg_FieldsSummary, AB_Reports.am_CreateAllFieldsListing(_sharedObject.ap_GenerationData));
           
            tabItem_ReportsDataGrids.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// Resets the presenter before rebuilding it: columns are cleared and the source is nulled,
        /// then one read-only column is added per entry in DataGridCols for the sheet's entity
        /// type, and the entities are bound last.
        /// </summary>
        private void _BuildColumnsForDataGridAndPopuplateRecords(AB_DataPresenter Dg, AB_SheetData SheetData)
        {
            Dg.ap_Columns.Clear();
            Dg.ap_ItemsSource = null;

            foreach (AB_IPropertyMetadata Prop in SheetData.DataGridCols)
            {
                Dg.ap_Columns.Add(Dg.am_CreateReadOnlyColumn(Prop, SheetData.EntityType, null, true, true));
            }

            Dg.ap_ItemsSource = SheetData.Entities;
            Dg.ap_FilterTextBox.IsEnabled = true;

        }

        private void createReportsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // When batch view selection is on, module explorer views are fetched for all
                // modules first, so the serialized data and the report include them.
                if (this._sharedObject.ap_GenerationData.SelectViewsInBatchDuringFinalWizardStep)
                {
                    _sharedObject.am_GetModuleExplorerViewsForAllModules();
                }

                // The generation data is serialized before the database report is generated, so
                // the saved state includes any views just fetched.
                WizardShared.AB_GenerationWizardShared.am_SerializeGenerationData(_sharedObject.ap_GenerationData);
                AB_Reports.am_GenerateDbReportFromGenData(_sharedObject.ap_GenerationData);
                e.Result = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged with the full exception and reported as a false result
                // rather than rethrown.
                _sharedObject.ap_Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "createReportsBackgroundWorker_DoWork", "Error creating reports:  " + ex.ToString());
                e.Result = false;
            }
        }

        private void createReportsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar_Reports.IsIndeterminate = false;
            // A thrown error, a non-bool result or false all give the same error text, and the
            // grids are not loaded.
            if (e.Error != null || !(e.Result is bool) || !(bool)e.Result)
            {
                tb_ReportsStatus.Text = "Error creating reports.";
                return;
            }
            progressBar_Reports.Value = 100;
            // On success the status text is formatted with the system generation path.
            tb_ReportsStatus.Text = string.Format(Properties.DescriptionResource.ReportGenComplete, _sharedObject.ap_GenerationData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath);
            _LoadReports();
        }


        /// <summary>
        /// True only when the registry shows both named programs installed.
        /// </summary>
        private bool _checkForGuidanceAutomationTools()
        {
            bool HasWAT = AB_RegistryHelper.IsProgramInstalled("Guidance Automation Extensions");
            bool HasGAT = AB_RegistryHelper.IsProgramInstalled("Guidance Automation Toolkit");
            return (HasWAT && HasGAT);
        }

        private void _CompleteWizard()
        {
            // Each checkbox must hold a non-null value here, since .Value on a null bool? throws
            // InvalidOperationException.
            _sharedObject.am_CompleteWizard(CheckBox_InsertAcceleratorData.ap_Value.Value,
                                            CheckBox_GenerateObjects.ap_Value.Value,
                                            CheckBox_CompileObjects.ap_Value.Value,
                                            CheckBox_ExecuteSystem.ap_Value.Value);

            // Without data insertion the framework data progress panel is hidden.
            if (CheckBox_InsertAcceleratorData.ap_Value.Value == false)
            {
                FrameworkDataProgressPanel.Visibility = Visibility.Collapsed;
            }
        }

     

        #region "CB methods"

        /// <summary>
        /// Execute depends on Compile, so clearing Compile also clears Execute; a null value counts
        /// as cleared.
        /// </summary>
        private void CheckBox_CompileObjects_Unchecked(object sender, EventArgs e)
        {
            if ((sender as AB_CheckBoxWithLabel).ap_Value != true)
            {
                CheckBox_ExecuteSystem.ap_Value = false;
            }
        }

        /// <summary>
        /// Compile and Execute both depend on Generate, so clearing it clears both.
        /// </summary>
        private void CheckBox_GenerateObjects_Unchecked(object sender, EventArgs e)
        {
            if ((sender as AB_CheckBoxWithLabel).ap_Value != true)
            {
                CheckBox_CompileObjects.ap_Value = false;
                CheckBox_ExecuteSystem.ap_Value = false;

            }
        }

        private void CheckBox_InsertAcceleratorData_Checked(object sender, EventArgs e)
        {
            // ddSystem is tested first, so while it is still null the _sharedObject check is not
            // reached. The drop-down toggle applies only to BuildPackage wizards.
            if (ddSystem != null && _sharedObject.ap_WizardType == AB_WizardType.BuildPackage)
            {
                // Inserting accelerator data hides the system drop-down, and clearing the checkbox
                // shows it again.
                if ((sender as AB_CheckBoxWithLabel).ap_Value == true)
                {
                    ddSystem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    ddSystem.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion

        private void tlvSummary_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

        }

        private void bSaveWizardProgress_Click(object sender, RoutedEventArgs e)
        {
            // Saves the current generation data through the shared object's async serialization,
            // then shows a confirmation message.
            _sharedObject.am_SerializeGenerationDataAsync();
            MessageBox.Show(Properties.DescriptionResource.GenerationDataSaved);
        }

        private void btn_ExportReportToExcel_Click(object sender, RoutedEventArgs e)
        {
            // Runs the same database report generation as the Reports worker, on the current
            // generation data, but on the UI thread.
            AB_Reports.am_GenerateDbReportFromGenData(_sharedObject.ap_GenerationData);
        }
    }
}
