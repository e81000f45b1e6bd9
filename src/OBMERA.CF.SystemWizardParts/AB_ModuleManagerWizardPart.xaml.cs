/*
 * Lets the user search database libraries or schemas for tables, pick rows from one results grid
 * per search, and turn those rows into generation modules held by the shared wizard object. Search
 * results arrive through LibrarySearchControl's completion event and are stored in ap_Tables.
 * Checked, selected or dragged rows go through am_AddModule, which asks the shared object for a
 * module, gives it its own copies of this part's child steps and refreshes the task pane tree.
 * Picking a step under a module in that tree shows the matching child wizard part, which
 * am_InitChildSteps creates. Module loading state gates the Next button, and am_OnNextClick
 * validates every module before the data is serialized.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.Core.WPF.Controls;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.MetaDataViewer;
using OBMERA.CF.WizardShared;
using OBMERA.CF.SystemWizardParts.Properties;
using System.Collections;
using System.ComponentModel;
using OBMERA.CF.SchemaEntities;
    
namespace OBMERA.CF.SystemWizardParts
{
    public partial class AB_ModuleManagerWizardPart : AB_WizardPartBase
    {
        // Constants **********************************************************
        public const string Step_ModuleManagerWizardPart = "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default";
        /// <summary>
        /// Prefix for step IDs; _CopyChildSteps compares each template step against StepIDBase +
        /// "Relationships" to decide which step gets a relationship count badge.
        /// </summary>
        public const string StepIDBase = "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.";
        /// <summary>
        /// Library value given to the search control for MSSQL servers by SetServerDescriptions.
        /// </summary>
        private const string MSSQLDefaultSchema = "dbo";

        /// <summary>
        /// Set once in the constructor from ap_SharedWizardObject. Most methods here dereference it
        /// without a null check; only _HandleViewColumnsOrGetModuleExplorersCompleted guards
        /// against null.
        /// </summary>
        public AB_GenerationWizardShared _SharedObject
        {
            get { return (AB_GenerationWizardShared)GetValue(_SharedObjectProperty); }
            set { SetValue(_SharedObjectProperty, value); }
        }

        public static readonly DependencyProperty _SharedObjectProperty =
            DependencyProperty.Register("_SharedObject", typeof(AB_GenerationWizardShared), typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Holds one SearchTableEntity per distinct search key, with the newest search first
        /// because results are inserted at index 0. DatagridHost is rebound to this collection by
        /// RefreshItemsSource.
        /// </summary>
        public ObservableCollection<SearchTableEntity> ap_Tables
        {
            get { return (ObservableCollection<SearchTableEntity>)GetValue(ap_TablesProperty); }
            set { SetValue(ap_TablesProperty, value); }
        }

        public static readonly DependencyProperty ap_TablesProperty =
            DependencyProperty.Register("ap_Tables", typeof(ObservableCollection<SearchTableEntity>), 
                typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));

        
        /// <summary>
        /// The step most recently shown by am_ActivateChildStep. Its wizard part type tells that
        /// method which part must get am_BeforePartChanged before another part is shown.
        /// </summary>
        public AB_WizardStep ap_CurrentWizardChildStep
        {
            get { return (AB_WizardStep)GetValue(ap_CurrentWizardChildStepProperty); }
            set { SetValue(ap_CurrentWizardChildStepProperty, value); }
        }

        /// <summary>
        /// Set to the ModuleName of the module whose step was activated last.
        /// </summary>
        public String ap_StepName
        {
            get { return (String)GetValue(ap_StepNameProperty); }
            set { SetValue(ap_StepNameProperty, value); }
        }
    
        /// <summary>
        /// Raised only for the duration of AddBtn_Click's add loop, including the early return when
        /// the user declines the large-selection prompt.
        /// </summary>
        public bool ap_IsBusy
        {
            get { return (bool)GetValue(ap_IsBusyProperty); }
            set { SetValue(ap_IsBusyProperty, value); }
        }
       
        public static readonly DependencyProperty ap_CurrentWizardChildStepProperty =
                   DependencyProperty.Register("ap_CurrentWizardChildStep", typeof(AB_WizardStep), typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));
    
        public static readonly DependencyProperty ap_StepNameProperty =
                DependencyProperty.Register("ap_StepName", typeof(String), typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));
    
        public static readonly DependencyProperty ap_IsBusyProperty =
                DependencyProperty.Register("ap_IsBusy", typeof(bool), typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(false));
       
        /// <summary>
        /// Header text for the results grids. The constructor picks schema and table wording for
        /// MSSQL and library and file wording for every other server type.
        /// </summary>
        public string LibraryLabel
        {
            get { return (string)GetValue(LibraryLabelProperty); }
            set { SetValue(LibraryLabelProperty, value); }
        }

        public static readonly DependencyProperty LibraryLabelProperty =
            DependencyProperty.Register("LibraryLabel", typeof(string), 
            typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));

        public string FileLabel
        {
            get { return (string)GetValue(FileLabelProperty); }
            set { SetValue(FileLabelProperty, value); }
        }

        public static readonly DependencyProperty FileLabelProperty =
            DependencyProperty.Register("FileLabel", typeof(string), 
            typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));


        public string FileDescriptionLabel
        {
            get { return (string)GetValue(FileDescriptionLabelProperty); }
            set { SetValue(FileDescriptionLabelProperty, value); }
        }

        public static readonly DependencyProperty FileDescriptionLabelProperty =
            DependencyProperty.Register("FileDescriptionLabel", typeof(string), 
            typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));


        public string FileTypeLabel
        {
            get { return (string)GetValue(FileTypeLabelProperty); }
            set { SetValue(FileTypeLabelProperty, value); }
        }

        public static readonly DependencyProperty FileTypeLabelProperty =
            DependencyProperty.Register("FileTypeLabel", typeof(string), 
            typeof(AB_ModuleManagerWizardPart), new UIPropertyMetadata(null));


        // Dependency properties =========================================
		public bool ModulesLoading
        {
            get { return (bool)GetValue(ModulesLoadingProperty); }
            // Bindings and animations write the value with SetValue and bypass this CLR setter. So
            // only assignments made through this property start or stop the task pane busy
            // indicator. The value is read back after SetValue, so the indicator follows the new
            // value.
            set 
            {
                SetValue(ModulesLoadingProperty, value);
                if (ap_ModuleManagerTaskPane != null)
                {
                    if (ModulesLoading)                    
                        ap_ModuleManagerTaskPane.StartBusyIndicator();
                    else                    
                        ap_ModuleManagerTaskPane.StopBusyIndicator();                    
                }
            }
        }
        /// <summary>
        /// Defaults to false, so Next is not blocked by loading until a module is added or a
        /// loading check runs.
        /// </summary>
        public static readonly DependencyProperty ModulesLoadingProperty =
            DependencyProperty.Register("ModulesLoading", typeof(bool),
            typeof(AB_ModuleManagerWizardPart), new FrameworkPropertyMetadata(false));


		// Properties  ==================================================
		public AB_TaskPaneManager ap_TaskPaneManager { get; set; }
		/// <summary>
		/// Created in _InitTaskPanes. The null checks in the ModulesLoading setter and
		/// SetNextButtonState cover calls that happen before it exists.
		/// </summary>
		public AB_ModuleManagerTaskPane ap_ModuleManagerTaskPane { get; set; }

        // private stuff
        Dictionary<string, ObservableCollection<AB_SchemaTableEntity>> OriginalItems = new Dictionary<string, ObservableCollection<AB_SchemaTableEntity>>();

        // Constructors ============================================================
        public AB_ModuleManagerWizardPart() : this(null)
        { }

        /// <summary>
        /// Order matters here. InitializeComponent must run first so named controls such as
        /// LibrarySearchControl exist, and _SharedObject must be set before am_InitChildSteps
        /// because am_EnrollChildParts reads its wizard type. Child parts are created before the
        /// task pane is built.
        /// </summary>
        public AB_ModuleManagerWizardPart(AB_WizardPartInitArgs InputArgs) 
            : base(InputArgs)
        {
            InitializeComponent();

			// The parameterless constructor passes null args. The following lines dereference
			// _SharedObject, so a usable instance needs init args that carry the shared object.
			_SharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;

            // Both completion events lead to the same recomputation of loading state and the Next
            // button, so the order in which they arrive does not matter.
            _SharedObject.ae_GetModuleExplorersWithViewsCompleted += 
                new EventHandler<AB_GetModuleExplorersWithViewsCompletedEventArgs>(_SharedObject_ae_GetModuleExplorersWithViewsCompleted);

            // Column-load completion is watched only in the add-module wizard. In other wizards
            // only module-explorer completion triggers the recheck.
            if (_SharedObject.ap_WizardType == AB_WizardType.AddModuleWizard)
			{
			    _SharedObject.ae_GetColumnsCompleted += 
                    new EventHandler<AB_GetColumnsCompletedEventArgs>(_SharedObject_ae_GetColumnsCompleted);
			}

            if (_SharedObject.ap_ServerType == AB_ServerTypes.MSSQL)
            {
                LibraryLabel = DescriptionResource.Schema;
                FileLabel = DescriptionResource.Table;
                FileDescriptionLabel = DescriptionResource.TableDescription;
                FileTypeLabel = DescriptionResource.TableType;
            }
            else
            {
                LibraryLabel = DescriptionResource.Library;
                FileLabel = DescriptionResource.File;
                FileDescriptionLabel = DescriptionResource.FileDescription;
                FileTypeLabel = DescriptionResource.FileType;
            }

            // Created before the search-completed handler is attached, because that handler
            // inserts into this collection without a null check.
            ap_Tables = new ObservableCollection<SearchTableEntity>();
            Loaded += new RoutedEventHandler(AB_ModuleManagerWizardPart_Loaded);
            LibrarySearchControl.ae_FileSearchCompleted += new EventHandler<AB_FileSearchCompletedEventArgs>(LibrarySearchControl_ae_FileSearchCompleted);

            // Steps
			am_InitChildSteps();

			//Task Panes
			_InitTaskPanes();

        }

        /// <summary>
        /// Column loading finished for some module. Recheck whether any module is still loading.
        /// </summary>
        void _SharedObject_ae_GetColumnsCompleted(object sender, AB_GetColumnsCompletedEventArgs e)
        {
            _HandleViewColumnsOrGetModuleExplorersCompleted();

        }

        /// <summary>
        /// Module explorers with views finished loading. The same recheck is run as for columns.
        /// </summary>
        void _SharedObject_ae_GetModuleExplorersWithViewsCompleted(object sender, AB_GetModuleExplorersWithViewsCompletedEventArgs e)
        {
            _HandleViewColumnsOrGetModuleExplorersCompleted();
        }

        /// <summary>
        /// Returns silently if the shared data is not ready yet, leaving the current loading flag
        /// and Next button state unchanged.
        /// </summary>
        private void _HandleViewColumnsOrGetModuleExplorersCompleted()
        {
            if (_SharedObject == null ||
                _SharedObject.ap_GenerationData == null ||
                _SharedObject.ap_GenerationData.ap_SystemEntity == null)
                return;

            // True while any module still reports ap_IsLoaded false. For example, with three
            // modules of which one is loading, this is true and Next stays disabled. It becomes
            // false once the last module reports loaded. The assignment goes through the CLR
            // setter, so the busy indicator follows.
            ModulesLoading = _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Any(x => !x.ap_IsLoaded);
            SetNextButtonState();
        }

        public override void OnApplyTemplate()
        { base.OnApplyTemplate(); }

        /// <summary>
        /// Builds the module tree task pane, wires its collection, selection and drag events,
        /// registers it under "ModuleManager" docked on the right, and then marks it as docked.
        /// </summary>
        public void _InitTaskPanes()
        {
            ap_TaskPaneManager = TaskPaneManager;
           
            ap_ModuleManagerTaskPane = new AB_ModuleManagerTaskPane(_SharedObject, true);
            ap_ModuleManagerTaskPane.ae_ModulesCollectionChanged += new EventHandler(ap_ModuleManagerTaskPane_ae_ModulesCollectionChanged);
            ap_ModuleManagerTaskPane.ae_TreeViewSelectionChanged += new RoutedEventHandler(ap_ModuleManagerTaskPane_ae_TreeViewSelectionChanged);

            // Rows dragged from a results grid are added as modules when dropped on the tree.
            // DragEnter sets the drop effect to None for any other kind of data.
            ap_ModuleManagerTaskPane.ModuleTreeView.Drop += new DragEventHandler(ModuleTreeView_Drop);
            ap_ModuleManagerTaskPane.ModuleTreeView.DragEnter += new DragEventHandler(ModuleTreeView_DragEnter);
                        
            ap_TaskPaneManager.am_AddTaskPane(new AB_TaskPaneHolder("ModuleManager", 
                                                 ap_ModuleManagerTaskPane, Dock.Right, false));
            ap_ModuleManagerTaskPane.ap_IsDockSelected = true;
            ap_ModuleManagerTaskPane.am_TaskPaneHostStateChanged(AB_TaskPaneHostState.Docked);
        }

        /// <summary>
        /// Asks for keys only outside the add-module wizard, and only when this part's own
        /// top-level step is shown, not one of its child steps.
        /// </summary>
        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);

            if (_SharedObject.ap_WizardType != AB_WizardType.AddModuleWizard &&
                ShownStep.ap_StepID == Step_ModuleManagerWizardPart) 
            {
                _SharedObject.am_PromptForKeysForIfNoneSpecified();                
            }
        }

        void ap_ModuleManagerTaskPane_ae_ModulesCollectionChanged(object sender, EventArgs e)
        {
            OnModuleCollectionChanged();
        }

        /// <summary>
        /// Runs after any change to the module list. Grid rows for tables that now have modules are
        /// disabled before Next is re-evaluated.
        /// </summary>
        private void OnModuleCollectionChanged()
        {
            SetEnabledStatesForSchemaTableEntities();                
            SetNextButtonState();
        }

        /// <summary>
        /// For each row in every search result, scans every module for a match on both library or
        /// schema and name. MSSQL modules store a bracketed name, so schema dbo with table Orders
        /// matches a module named "[dbo].[Orders]". Other servers compare the bare table name. Rows
        /// with no match are re-enabled, so removing a module makes its table pickable again. The
        /// cost grows with rows times modules.
        /// </summary>
        private void SetEnabledStatesForSchemaTableEntities()
        {
            if (ap_Tables == null)
                return;

            foreach (SearchTableEntity item in ap_Tables)
	        {
                foreach (AB_SchemaTableEntity table in item.Tables)
                {
                    bool tableStillAvailable = true;

                    foreach (AB_GenerationModuleEntity module in _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
                    {
                        if (_SharedObject.ap_ServerType == AB_ServerTypes.MSSQL)
                        {
                            if (module.TableLibrary == table.TableSchema && module.TableName == "[" + table.TableSchema + "].[" + table.TableName + "]")
                            {
                                tableStillAvailable = false;
                                break;                  
                            }
                        }
                        else
                        {
                            if (module.TableLibrary == table.TableSchema && module.TableName == table.TableName)
                            {
                                tableStillAvailable = false;
                                break;
                            }
                        }

                    }

                    // Unmatched rows are enabled again here, not just left as they were.
                    table.IsEnabled = tableStillAvailable;

                    if (!tableStillAvailable)
                    {
                        // A disabled row is also unselected, so dragging and the "selected"
                        // context-menu actions skip it.
                        table.IsSelected = false;
                    }
                }               
	        }           
        }

        /// <summary>
        /// The key combines collection, file name and both search types, so the same library
        /// searched with a different pattern or mode gets its own grid.
        /// </summary>
        private void LibrarySearchControl_ae_FileSearchCompleted(object sender, AB_FileSearchCompletedEventArgs e)
        {
            string key = SearchTableEntity.CreateKey(e.Collection, e.FileName, e.CollectionSearchType, e.FileSearchType);
            // Drops any unfiltered snapshot for this key, so the next filter starts from the fresh
            // results rather than stale rows.
            OriginalItems.Remove(key);


            if (!(ap_Tables.Any(x => x.Key == key)))
            {
                // A new search is sorted by TableSchema and placed at the top of the list.
                ObservableCollection<AB_SchemaTableEntity> files = new ObservableCollection<AB_SchemaTableEntity>(e.ap_Files.OrderBy(x => x.TableSchema));

                ap_Tables.Insert(0, new SearchTableEntity(e.Collection, e.FileName, e.CollectionSearchType, e.FileSearchType, files));

                if (ap_Tables.Count > 0)
                {
                    AddBtn.IsEnabled = true;
                    SelectAllBtn.IsEnabled = true;
                }
                else
                {
                    AddBtn.IsEnabled = false;
                    SelectAllBtn.IsEnabled = false;
                }
            }
            else
            {
                // A repeated search reuses its existing entry and replaces only its Tables, with
                // e.ap_Files as delivered.
                SearchTableEntity tableToRefresh = ap_Tables.First(x => x.Key == key);
                tableToRefresh.Tables = e.ap_Files;
            }

            // need to disable reselection of already added tables
            SetEnabledStatesForSchemaTableEntities();                
            // Setting ItemsSource to null and then back forces DatagridHost to rebuild its rows.
            // This includes an entity whose Tables collection was just replaced.
            RefreshItemsSource();
        }

        private void RefreshItemsSource()
        {
            DatagridHost.ItemsSource = null;
            DatagridHost.ItemsSource = ap_Tables;
        }

        /// <summary>
        /// Focuses the search box and sets the task pane manager's default auto-hide state once the
        /// part is in the visual tree.
        /// </summary>
        private void AB_ModuleManagerWizardPart_Loaded(object sender, RoutedEventArgs e)
        {
            LibrarySearchControl.am_SetFocus();
            ap_TaskPaneManager.am_SetDefaultAutoHideState(false, false, false, false);
        }

        /// <summary>
        /// Prepares the main view every time this step is about to appear. It restores command
        /// bindings, sets the server-specific library, rebinds the tree, shows the search panel
        /// instead of a child step, and re-evaluates Next. Every module then gets fresh step
        /// copies, and the base call runs last.
        /// </summary>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            // Paired with RemoveCommandBindings in am_BeforePartChanged, so the task pane's
            // commands are live only while this part is shown.
            ap_ModuleManagerTaskPane.SetCommandBindings();
            LibrarySearchControl.ap_ServerType = ((AB_GenerationWizardShared)ap_SharedWizardObject).ap_ServerType;
                        
            SetServerDescriptions();

            // Clearing ItemsSource first makes the tree regenerate its nodes even if ap_Modules is
            // the same collection instance as before.
            ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource = null;
            ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource = _SharedObject.ap_Modules;
            SetStepVisibility(false);
            
            SetNextButtonState();

            ModuleManagerTitleImage.Source = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(Step.ap_ImageName, false, false);
            ModuleManagerTitleTb.Text = Step.ap_StepName;

            // Modules that already exist in loaded generation data also receive step lists, not
            // just modules added through am_AddModule. Each module's previous ap_ChildSteps
            // collection is replaced.
            _SetChildStepsOnModuleEntities();

            base.am_BeforeStepShown(Step);
        }

        /// <summary>
        /// Removes the task pane command bindings that am_BeforeStepShown added, before the wizard
        /// moves to another part.
        /// </summary>
        public override void am_BeforePartChanged()
        {
            ap_ModuleManagerTaskPane.RemoveCommandBindings();
            base.am_BeforePartChanged();
        }


        /// <summary>
        /// DB2 and CollectionSQLDB2 both search the SQLCollection from the system configuration,
        /// and MSSQL searches "dbo". Any other server type leaves ap_Library unchanged.
        /// </summary>
        private void SetServerDescriptions()
        {
            if (((AB_GenerationWizardShared)ap_SharedWizardObject).ap_ServerType == AB_ServerTypes.DB2)
            {
                LibrarySearchControl.ap_Library = ((AB_GenerationWizardShared)ap_SharedWizardObject).ap_GenerationData.ap_SystemEntity.SystemConfiguration.SQLCollection;
            }
            else if (((AB_GenerationWizardShared)ap_SharedWizardObject).ap_ServerType == AB_ServerTypes.MSSQL)
            {
                LibrarySearchControl.ap_Library = MSSQLDefaultSchema;
            }
            else if (((AB_GenerationWizardShared)ap_SharedWizardObject).ap_ServerType == AB_ServerTypes.CollectionSQLDB2)
            {
                LibrarySearchControl.ap_Library = ((AB_GenerationWizardShared)ap_SharedWizardObject).ap_GenerationData.ap_SystemEntity.SystemConfiguration.SQLCollection;
            }
        }

        /// <summary>
        /// Gives every module in GenerationModuleCollection its own copy of the child step list.
        /// </summary>
        private void _SetChildStepsOnModuleEntities()
        {
            foreach (AB_GenerationModuleEntity module in _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
	        {
		        module.ap_ChildSteps = _CopyChildSteps(module);         
	        }
        }

		/// <summary>
		/// Nothing to reset for this part itself. Child parts get this call from
		/// CreateChildWizardParts and am_ActivateChildStep.
		/// </summary>
		public override void am_InitializeOrResetWizardPart()
		{
		}

        /// <summary>
        /// Registers this part's single navigator step. Its right-hand content shows the module
        /// count, bound to ap_ModuleCount on the shared object, so 12 modules display as "(12)" and
        /// a null count displays nothing.
        /// </summary>
        protected override void am_EnrollWizardSteps()
        {
            AB_WizardStep myStep = new AB_WizardStep(Step_ModuleManagerWizardPart, "Modules", "Modules for the Application", "Module.png");

            TextBlock totalModules = new TextBlock();
            Binding modulesBinding = new Binding("ap_ModuleCount");
            modulesBinding.Source = _SharedObject;
            modulesBinding.StringFormat = "({0})";
            modulesBinding.TargetNullValue = string.Empty;

            totalModules.SetBinding(TextBlock.TextProperty, modulesBinding);
            totalModules.Margin = new Thickness(3, 2, 0, 0);
            myStep.ap_NavigatorRightContent = totalModules;

            am_AddStep(myStep);
        }

		/// <summary>
		/// Returns every row whose checkbox is ticked across all searches. Rows are visited in the
		/// order of each collection's default view. Filtered-out rows are absent from Tables after
		/// FilterResults, so they are not collected.
		/// </summary>
		private List<AB_SchemaTableEntity> _GetCheckedTables()
		{
			List<AB_SchemaTableEntity> checkedTables = new List<AB_SchemaTableEntity>();

            foreach (var item in ap_Tables)
            {
                // GetDefaultView returns the view shared by anything else bound to the same
                // collection. Moving its current item here therefore also moves that shared
                // currency.
                ICollectionView itemView = CollectionViewSource.GetDefaultView(item.Tables);
                // The first item is handled before the loop because MoveCurrentToNext advances
                // past it. An empty collection leaves CurrentItem null, and the null check skips
                // it.
                itemView.MoveCurrentToFirst();
                AB_SchemaTableEntity table = itemView.CurrentItem as AB_SchemaTableEntity;
 
                if (table != null && table.IsCheckBoxChecked)
			    { 
				    checkedTables.Add(table);
                }

                while (itemView.MoveCurrentToNext())
                {
                    table = itemView.CurrentItem as AB_SchemaTableEntity;

                    if (table.IsCheckBoxChecked)
                    {
                        checkedTables.Add(table);
                    }
                }
            }                

			return checkedTables;
		}

        /// <summary>
        /// Adds all checked rows as modules. More than 250 rows trigger a confirmation, and
        /// answering No adds nothing. For example, 300 checked rows cause a prompt, while 40 are
        /// added at once.
        /// </summary>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            ap_IsBusy = true;

            List<AB_SchemaTableEntity> checkedTables = _GetCheckedTables();

            if (!_WarnIfAddingManyFilesAndAllowCancellation(checkedTables))
            {
                ap_IsBusy = false;
                return;
            }

            foreach (AB_SchemaTableEntity item in checkedTables)
            {
                // Each row's checkbox is checked again at add time, after the user may have
                // answered the prompt.
                if (item.IsCheckBoxChecked)
                    am_AddModule(item, false);
            }

            ap_IsBusy = false;
            // The tree rebind and enabled-state pass run once for the whole batch rather than once
            // per table.
            _ResetItemsSourceAndProcessCollectionChanged();
         }

        /// <summary>
        /// Sets ModulesLoading before creating the module, so Next is disabled until a completion
        /// event reports that all modules are loaded. A null result from the shared object adds
        /// nothing and skips the refresh. Batch callers pass false and refresh once at the end.
        /// </summary>
        private void am_AddModule(AB_SchemaTableEntity table, bool ResetTaskPaneItemsSourceAndProcessCollectionChanged = true)
        {
            ModulesLoading = true;

            AB_GenerationModuleEntity NewModule = null;

            NewModule = _SharedObject.am_AddModule(table);

            if (NewModule == null)
            {
                return;
            }

            // Each module gets its own step objects, so selection in one module's tree branch is
            // independent of the others.
            NewModule.ap_ChildSteps = _CopyChildSteps(NewModule);
            // Expands the new module's node so its steps are visible once the tree is rebound.
            NewModule.ap_IsExpanded = true;

            if (ResetTaskPaneItemsSourceAndProcessCollectionChanged)
            {
                _ResetItemsSourceAndProcessCollectionChanged();
            }
        }

        /// <summary>
        /// Rebinds the tree to the shared module list, then disables grid rows for tables that now
        /// have modules and recomputes Next.
        /// </summary>
        private void _ResetItemsSourceAndProcessCollectionChanged()
        {
            ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource = null;
            ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource = _SharedObject.ap_Modules;
            OnModuleCollectionChanged();            
        }

        /// <summary>
        /// Removes a search result grid by key. Modules already created from it stay in place. With
        /// no grids left, the Add and Select All buttons are disabled.
        /// </summary>
        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            Button rmvBtn = sender as Button;

            SearchTableEntity tableToDelete = (SearchTableEntity)rmvBtn.DataContext;

            SearchTableEntity deleteKey = ap_Tables.FirstOrDefault(x => x.Key == tableToDelete.Key);

            if (deleteKey != null)
                ap_Tables.Remove(deleteKey);

            if (ap_Tables.Count > 0)
            {
                AddBtn.IsEnabled = true;
                SelectAllBtn.IsEnabled = true;
            }
            else
            {
                AddBtn.IsEnabled = false;
                SelectAllBtn.IsEnabled = false;
            }
        }
		
		
		/// <summary>
		/// Define the steps for this wizard
		/// </summary>
		public ObservableCollection<AB_WizardStep> ap_ChildSteps
		{
			// The template steps collected from all child parts. _CopyChildSteps makes per-module
			// copies of these, so the templates themselves are never shown under a module.
			get { return _ChildSteps; }
			set { _ChildSteps = value; }
		}
		/// <summary>
		/// Backing field. am_InitChildSteps replaces it with a new collection on each call.
		/// </summary>
		private ObservableCollection<AB_WizardStep> _ChildSteps;

		/// <summary>
		/// As you add wizard parts, add the type to this list.  It will get created and instantiated automatically 
		/// when the main page is created.
		/// </summary>
		private List<Type> _ChildWizardPartTypes { get; set; }

		/// <summary>
		/// Keeps track of instantiated Wizard parts for this page
		/// </summary>
		private Dictionary<string, AB_WizardPartBase> _ChildWizardParts { get; set; }

		/// <summary>
		/// VERY IMPORTANT Call this method to initialize all of the steps for this part.  This has
		/// to be in a method and not just added to the constructor because it causes us to recursively
		/// call into this class because of other wizard parts and that cause the constructor to
		/// work unpredictably.
		/// </summary>
		public void am_InitChildSteps()
		{
			// New collections on each call mean a second call discards the previously created
			// child parts and steps. Enrolling must come before creating, because
			// CreateChildWizardParts iterates the enrolled types.
			_ChildSteps = new ObservableCollection<AB_WizardStep>();

			//Task list of all wizardparts
			_ChildWizardPartTypes = new List<Type>();

			//dictionary of wizardparts by id
			_ChildWizardParts = new Dictionary<string, AB_WizardPartBase>();

			am_EnrollChildParts();
			CreateChildWizardParts();
		}

		/// <summary> Add a single WizardPart to the list of WizardParts </summary>
		public void am_AddChildWizardPart(Type TypeOfWizardPart)
		{
			// Duplicate types are ignored, so each part type is created only once and keeps the
			// position of its first enrolment.
			if (!_ChildWizardPartTypes.Contains(TypeOfWizardPart))
				_ChildWizardPartTypes.Add(TypeOfWizardPart);
		}

		/// <summary>
		/// Write calls to am_AddChildWizardPart for your wizard parts in the method. 
		/// </summary>
		public void am_EnrollChildParts()
		{
			// The order of enrolment is the order of steps under each module. The add-module
			// wizard gets 2 parts, module details and relationships. Every other wizard type gets
			// 8 parts, with views after details and the five field, detailer, search, content
			// window and dropdown parts after relationships.
			am_AddChildWizardPart(typeof(AB_ModuleDetailsWizardPart));

            if (_SharedObject.ap_WizardType != AB_WizardType.AddModuleWizard)
            {
                am_AddChildWizardPart(typeof(AB_ViewsWizardPart));
            }

            am_AddChildWizardPart(typeof(AB_RelationshipsWizardPart));            
            if (_SharedObject.ap_WizardType != AB_WizardType.AddModuleWizard)
			{
				am_AddChildWizardPart(typeof(AB_OBDVFieldsWizardPart));	
 				am_AddChildWizardPart(typeof(AB_OBDVDetailerWizardPart));	
				am_AddChildWizardPart(typeof(AB_OBDVSearchWizardPart));	
				am_AddChildWizardPart(typeof(AB_OBDVContentWindowWizardPart));	
				am_AddChildWizardPart(typeof(AB_DropDownWizardPart));	
			}
		}

		/// <summary>
		/// Create the wizard parts in the list.   This method gets the wizard steps for the 
		/// wizard parts that are created.
		/// </summary>
		private void CreateChildWizardParts()
		{
			// Each type is built through Activator with shared init args holding the message
			// console and the shared object. A type needs a constructor taking
			// AB_WizardPartInitArgs, or CreateInstance throws. Parts are sized to stretch and fill
			// the presenter. They are keyed by AssemblyQualifiedName, and the deduplicated type
			// list keeps Dictionary.Add from hitting a duplicate key.
			if (_ChildWizardPartTypes != null)
			{
                AB_WizardPartInitArgs Args = new AB_WizardPartInitArgs(ap_MessageConsole, ap_SharedWizardObject);

				foreach (Type TypeItem in _ChildWizardPartTypes)
				{
                    AB_WizardPartBase WPItem = Activator.CreateInstance(TypeItem, Args) as AB_WizardPartBase;
					WPItem.am_InitializeOrResetWizardPart();
					WPItem.Height = double.NaN;
					WPItem.Width = double.NaN;
					WPItem.HorizontalAlignment = HorizontalAlignment.Stretch;
					WPItem.VerticalAlignment = VerticalAlignment.Stretch;
					_ChildWizardParts.Add(TypeItem.AssemblyQualifiedName, WPItem);

					// Add the steps from the part to this parts step collection and for convenience sake, store the type of the wizard part in the step
					IList Steps = WPItem.am_GetSteps();

					if (Steps != null)
					{
						foreach (AB_WizardStep childStep in Steps)
						{
							// Each step is tagged with the type of its part, which
							// am_ActivateChildStep later uses to find the part instance by its
							// AssemblyQualifiedName.
							childStep.ap_WizardPartType = TypeItem;

							// A step already in the collection is not added twice.
							if (!_ChildSteps.Contains(childStep))
								_ChildSteps.Add(childStep);
						}
					}
				}
			}
		}

		/// <summary>
		/// Factored this out into a method so that it can be called recursively when steps are changed, etc..
		/// </summary>
		public void am_ActivateChildStep(AB_WizardStep StepToActivate, AB_GenerationModuleEntity dataContext)
		{
			// Finds the part for the step's type and returns quietly if it is unknown. The
			// previous part gets am_BeforePartChanged even when the same part is being reshown for
			// another module. The new part is then given its module, step, reset and before-shown
			// call, in that order, before it is presented. dataContext must not be null, because
			// ModuleName is read from it below.
			AB_WizardPartBase WPItem;
			if (_ChildWizardParts.ContainsKey(StepToActivate.ap_WizardPartType.AssemblyQualifiedName))
			{
				WPItem = _ChildWizardParts[StepToActivate.ap_WizardPartType.AssemblyQualifiedName];
			}
			else
			{
				return;
			}

			if (ap_CurrentWizardChildStep != null)
			{
				//de-activate the free step
				AB_WizardPartBase PrevWPItem = _ChildWizardParts[ap_CurrentWizardChildStep.ap_WizardPartType.AssemblyQualifiedName];
				if (PrevWPItem != null)
				{
					PrevWPItem.am_BeforePartChanged();
				}
			}

			if (dataContext != null)
			{
				// The module becomes the part's DataContext, so one part instance serves whichever
				// module's step was picked.
				WPItem.DataContext = dataContext;   
			}

			WPItem.ap_CurrentStep = StepToActivate;
			// The part is reset before am_BeforeStepShown, so it starts from a clean state for the
			// new module.
			WPItem.am_InitializeOrResetWizardPart();
			WPItem.am_BeforeStepShown(StepToActivate);
			ap_StepName = dataContext.ModuleName;
			ap_CurrentWizardChildStep = StepToActivate;
			StepToActivate.ap_IsSelected = true;

			WPItem.ap_IsPartShown = true;

            // Clearing Content first makes the presenter re-present the part even when the same
            // instance was already shown.
            ModuleStepPresenter.Content = null;
            ModuleStepPresenter.Content = WPItem;
		}

        #region TreeView stuff 
        
        /// <summary>
        /// True swaps the search panel for the child step view, showing the step title, presenter
        /// and navigation buttons. False does the reverse.
        /// </summary>
        private void SetStepVisibility(bool IsVisible)
        {
            if (IsVisible)
            {
                StepTitle.Visibility = Visibility.Visible;
                MainPanel.Visibility = Visibility.Collapsed;
                ModuleStepPresenter.Visibility = Visibility.Visible;
                TitleBarButtonPanel.Visibility = Visibility.Visible;
            }
            else
            {
                StepTitle.Visibility = Visibility.Collapsed;
                MainPanel.Visibility = Visibility.Visible;
                ModuleStepPresenter.Visibility = Visibility.Collapsed;
                TitleBarButtonPanel.Visibility = Visibility.Collapsed;
            }
        }
        #endregion
        
        
        /// <summary>
        /// Relationship and dropdown data are pushed into the shared object first. Next is
        /// cancelled while any module is still loading. Otherwise every module, its AllColumns,
        /// DropDowns and GenerationModuleExplorers are validated, and any message at all cancels
        /// with one warning. When validation passes, StartFromSchema wizards with at least one
        /// application add every module to the first application, and the data is saved
        /// asynchronously.
        /// </summary>
        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
		{
            _SharedObject.am_InsertRelationshipsFromGenerationRelationships();
            _SharedObject.am_SetDropdownRelationships();
            
            ObservableCollection<AB_Message> _Messages = new ObservableCollection<AB_Message>();

            // Make sure all the top leval modules have been loaded
            if (_SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Any(x => !x.ap_IsLoaded))
            {
                // Cancel
                Args.Cancel = true;
                MessageBox.Show(DescriptionResource.ModulesAreStillLoading, DescriptionResource.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                // Validate all the thingys in here
                foreach (AB_GenerationModuleEntity module in _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
                {
                    ObservableCollection<AB_Message> moduleMessages = new ObservableCollection<AB_Message>();

                    // Module-level messages are collected whatever the return value. Column,
                    // dropdown and explorer messages are kept only when their validation returns
                    // false.
                    module.am_ValidateEntity(out moduleMessages);

                    foreach (AB_GenerationViewColumnEntity column in module.AllColumns)
                    {
                        ObservableCollection<AB_Message> columnMessages = new ObservableCollection<AB_Message>();

                        if (!column.am_ValidateEntity(out columnMessages))
                        {
                            foreach (AB_Message columnMessage in columnMessages)
                            {
                                _Messages.Add(columnMessage);
                            }
                        }
                    }

                    foreach (AB_DropDownEntity dropdown in module.DropDowns)
                    {
                        ObservableCollection<AB_Message> dropdownMessages = new ObservableCollection<AB_Message>();

                        if (!dropdown.am_ValidateEntity(out dropdownMessages))
                        {
                            foreach (AB_Message dropdownMessage in dropdownMessages)
                            {
                                _Messages.Add(dropdownMessage);
                            }
                        }
                    }

                    foreach (AB_GenerationModuleExplorerEntity moduleExplorer in module.GenerationModuleExplorers)
                    {
                        ObservableCollection<AB_Message> moduleExplorerMessages = new ObservableCollection<AB_Message>();

                        if (!moduleExplorer.am_ValidateEntity(out moduleExplorerMessages))
                        {
                            foreach (AB_Message moduleExplorerMessage in moduleExplorerMessages)
                            {
                                _Messages.Add(moduleExplorerMessage);
                            }
                        }
                    }

                    foreach (AB_Message moduleMessage in moduleMessages)
                    {
                        _Messages.Add(moduleMessage);
                    }
                }

                if (_Messages.Count > 0)
                {
                    // Cancel
                    Args.Cancel = true;
                    MessageBox.Show(DescriptionResource.ErrorsDetectedForModules, DescriptionResource.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    if (_SharedObject.ap_WizardType == AB_WizardType.StartFromSchema &&
                        _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Count > 0)
                    {
                        // Add all modules to default application
                        foreach (AB_GenerationModuleEntity module in _SharedObject.ap_Modules)
                        {
                            // GenerationApplications[0] is safe to use here because the condition
                            // requires at least one application.
                            _SharedObject.am_AddModuleToApplication(module, _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications[0]);
                        }
                    }

                    _SharedObject.am_SerializeGenerationDataAsync();
                }
            }
			
			// This block sits outside the validation branch, so it runs for the add-module wizard
			// whether or not Args.Cancel was set above.
			if (_SharedObject.ap_WizardType == AB_WizardType.AddModuleWizard)
			{
				// Add the all modules app
				ObservableCollection<AB_GenerationApplicationEntity> currentApplications = _SharedObject.am_GetCurrentApplications();
				// Indexing currentApplications[0] after Clear relies on am_AddApplication adding
				// the new "All Modules" application to this same collection.
				currentApplications.Clear();
				_SharedObject.am_AddApplication("All Modules", "All Modules", "/OBMERA.Core.WPF.Base;component/images/Default.png");

				// Add all modules to default application
				foreach (AB_GenerationModuleEntity module in _SharedObject.ap_Modules)
				{
					_SharedObject.am_AddModuleToApplication(module, currentApplications[0]);
				}
			}

			// The base call comes after Args.Cancel has been decided, so the base handler sees the
			// final result.
			base.am_OnNextClick(Args);
		}

        /// <summary>
        /// Next is disabled while modules load, or when the module collection is null or empty.
        /// Otherwise it is enabled. The loading branch leaves the task pane's ap_HasModules
        /// unchanged, while the other branches set it to match.
        /// </summary>
        void SetNextButtonState()
        {
            if (ModulesLoading)
                base.ap_BtnNextIsEnabled = false;
            else
            if (_SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection == null)
            {
                base.ap_BtnNextIsEnabled = false;

                if (ap_ModuleManagerTaskPane != null)
                    ap_ModuleManagerTaskPane.ap_HasModules = false;
            }
            else if (_SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count == 0)
            {
                base.ap_BtnNextIsEnabled = false;

                if (ap_ModuleManagerTaskPane != null)
                    ap_ModuleManagerTaskPane.ap_HasModules = false;
            }
            else
            {
                base.ap_BtnNextIsEnabled = true;

                if (ap_ModuleManagerTaskPane != null)
                    ap_ModuleManagerTaskPane.ap_HasModules = true;
            }
        }

        /// <summary>
        /// Tree container of the last selected item. Prev and Next use it to find the parent module
        /// of the current step.
        /// </summary>
        private TreeViewItem currentlySelectedTVI { get; set; }
        
		/// <summary>
		/// Only a step node under a module opens the child step view. Its parent module is found
		/// through the ItemsControl that owns the selected TreeViewItem. Selecting a module node
		/// itself leaves _SelectedModule null and returns to the search panel.
		/// </summary>
		void ap_ModuleManagerTaskPane_ae_TreeViewSelectionChanged(object sender, RoutedEventArgs e)
		{
			object _SelectedItem = ap_ModuleManagerTaskPane.ModuleTreeView.SelectedItem;
			AB_GenerationModuleEntity _SelectedModule = null;

			if (_SelectedItem == null)
				return;
			
			currentlySelectedTVI = e.OriginalSource as TreeViewItem;
			if (currentlySelectedTVI != null && _SelectedItem is AB_WizardStep)
			{
				ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(currentlySelectedTVI);

				if (ic != null)
				{
					_SelectedModule = ic.DataContext as AB_GenerationModuleEntity;
				}
			}

			if (_SelectedModule != null)
			{
				SetStepVisibility(true);
				
				am_ActivateChildStep((AB_WizardStep)_SelectedItem, _SelectedModule);
			}
			else
			{
				SetStepVisibility(false);
			}
		}

        /// <summary>
        /// Marks every row in every search as selected, which is the flag that dragging and the
        /// "selected" context-menu actions read. It does not tick checkboxes, which AddBtn uses.
        /// </summary>
        void SelectAllBtn_Click(object sender, RoutedEventArgs e)
        {
           foreach (var item in ap_Tables)
           {
                foreach (AB_SchemaTableEntity item2 in item.Tables)
	            {
                    item2.IsSelected = true;		 
	            }
           }
        }

        /// <summary>
        /// Pointer position at the last left or right press in a grid, used to measure drag
        /// distance.
        /// </summary>
        private Point startPoint;

        /// <summary>
        /// Starts a drag once a left or right button is held and the pointer has moved past the
        /// system minimum in either axis. For example, with a threshold of 4 and a move of 5 pixels
        /// horizontally, the drag starts. The payload is a List of this grid's rows whose
        /// IsSelected is true. DoDragDrop does not return until the drop ends.
        /// </summary>
        private void DataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point currentDiffPoint = e.GetPosition(null);
            Vector diffPos = startPoint - currentDiffPoint;

            DataGrid src = sender as DataGrid;
            
            if (e.LeftButton == MouseButtonState.Pressed ||
                e.RightButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diffPos.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diffPos.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    List<AB_SchemaTableEntity> selectedItemsList = new List<AB_SchemaTableEntity>();

                    foreach (AB_SchemaTableEntity item in src.Items)
                    {
                        if (item.IsSelected)
                            selectedItemsList.Add(item);                        
                    }

                    // Fill in DataObject here
                    DataObject data = new DataObject(selectedItemsList);

                    DragDrop.DoDragDrop(DatagridHost, data, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Refuses the drop unless the payload is a list of schema table entities and the drag did
        /// not start from the tree itself. Drop checks the data type again on its own.
        /// </summary>
        private void ModuleTreeView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(List<AB_SchemaTableEntity>)) ||
                sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Returns true for null or for up to 250 tables without asking. From 251 tables it asks,
        /// with Yes as the default, and only Yes lets the add go on.
        /// </summary>
        private bool _WarnIfAddingManyFilesAndAllowCancellation(List<AB_SchemaTableEntity> tables)
        {
            if (tables != null && tables.Count > 250)
            {
                MessageBoxResult result = 
                    MessageBox.Show(String.Format("You have selected quite a few files ({0} total).  There will be a several second delay before you see entries appear in the module manager.  Do you want to continue?", tables.Count.ToString()), 
                    "Adding many tables", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes);


                if (result != MessageBoxResult.Yes)                    
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds every dropped table as a module after the same large-selection warning. The tree is
        /// refreshed once after the loop rather than per table.
        /// </summary>
        private void ModuleTreeView_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(List<AB_SchemaTableEntity>)))
            {
                List<AB_SchemaTableEntity> selectedItems = e.Data.GetData(typeof(List<AB_SchemaTableEntity>)) as List<AB_SchemaTableEntity>;

                // warn if adding many tables and allow cancellation
                if (!(_WarnIfAddingManyFilesAndAllowCancellation(selectedItems)))
                {                    
                    return;
                }

                foreach (AB_SchemaTableEntity schemaTableEntity in selectedItems)
                {
                    am_AddModule(schemaTableEntity, false);
                }
                _ResetItemsSourceAndProcessCollectionChanged();               
            }
        }

        #region TreeView multi select
        /// <summary>
        /// The already-selected row that a left press landed on. Its press is swallowed so the grid
        /// keeps its multi-selection for a drag. If no drag follows, mouse-up narrows the selection
        /// to this row.
        /// </summary>
        private DependencyObject draggingItem { get; set; }

        /// <summary>
        /// Walks up from the clicked element until it reaches a DataGridRow or a CheckBox, so
        /// clicks on a checkbox are never swallowed. A press on a row that is already selected is
        /// marked handled and remembered. Any other press clears draggingItem.
        /// </summary>
        private void DataGrid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right)
            {
                startPoint = e.GetPosition(null);
            }
            if (e.ChangedButton == MouseButton.Left)
            {
                DataGrid sourceDataGrid = sender as DataGrid;

                DependencyObject item = e.OriginalSource as DependencyObject;

                while (item != null && !(item is DataGridRow) && !(item is CheckBox))
                {
                    item = VisualTreeHelper.GetParent(item);
                }

                if (item is DataGridRow)
                {
                    if (sourceDataGrid.SelectedItems.Contains((item as DataGridRow).Item))
                    {
                        e.Handled = true;
                        draggingItem = item;
                    }
                }

                // Resets the remembered row unless it was set by this press.
                if (draggingItem != item)
                {
                    draggingItem = null;
                }
            }
        }

        /// <summary>
        /// When the button is released over the remembered row, selection collapses to that row,
        /// which completes the ordinary single click that the press deferred. The walk stops at the
        /// first DataGridRow found.
        /// </summary>
        private void DataGrid_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                if (draggingItem != null)
                {
                    for (DependencyObject obj = e.OriginalSource as DependencyObject; obj != null; obj = VisualTreeHelper.GetParent(obj))
                    {
                        if (obj is DataGridRow)
                        {
                            if (obj == draggingItem)
                            {
                                DataGrid sourceDataGrid = sender as DataGrid;

                                sourceDataGrid.SelectedItems.Clear();
                                sourceDataGrid.SelectedItems.Add((obj as DataGridRow).Item);
                            }
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Module TaskPane Step thingers
        
        #region navigation

        /// <summary>
        /// Clicking the part title returns from a child step to the search panel.
        /// </summary>
        private void ModuleManagerTitleTb_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetStepVisibility(false);
        }

        /// <summary>
        /// Moves to the previous step of the same module. From a module's first step it moves to
        /// the last step of the module above, expanding it, and does nothing on the first module's
        /// first step. For example, on step 0 of module B it opens the last step of module A. The
        /// module index is found by walking ItemsSource and is then applied to
        /// ModuleTreeView.Items, so both must list modules in the same order.
        /// </summary>
        private void PrevStepBtn_Click(object sender, RoutedEventArgs e)
        {
            if (currentlySelectedTVI == null) {
                return;
            }

            AB_GenerationModuleEntity parentModule = ItemsControl.ItemsControlFromItemContainer(currentlySelectedTVI).DataContext as AB_GenerationModuleEntity;

            int index = parentModule.ap_ChildSteps.IndexOf((AB_WizardStep)ap_ModuleManagerTaskPane.ModuleTreeView.SelectedItem);

            if (index > 0)
            {
                am_ActivateChildStep(parentModule.ap_ChildSteps[index - 1], parentModule);
            }
            else
            {
                int moduleIndex = 0;
                foreach (AB_GenerationModuleEntity GenModule in (ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource as ObservableCollection<AB_GenerationModuleEntity>))
                {
                    if (parentModule == GenModule)
                    {
                        break;
                    }
                    moduleIndex++;
                }
                if (moduleIndex > 0)
                {
                    // Get last item from index above...
                    AB_GenerationModuleEntity moduleEntity = ap_ModuleManagerTaskPane.ModuleTreeView.Items[moduleIndex - 1] as AB_GenerationModuleEntity;
                    moduleEntity.ap_IsExpanded = true;
                    am_ActivateChildStep(moduleEntity.ap_ChildSteps[moduleEntity.ap_ChildSteps.Count - 1], moduleEntity);
                }
            }
        }

        /// <summary>
        /// Moves to the next step of the same module, or to the first step of the following module
        /// when there is none. For example, on index 1 of a 2-step module, 2 &gt; 2 is false, so it
        /// moves on to the next module. On the last module's last step it does nothing.
        /// </summary>
        private void NextStepBtn_Click(object sender, RoutedEventArgs e)
        {
            if (currentlySelectedTVI == null) {
                return;
            }

            AB_GenerationModuleEntity parentModule = ItemsControl.ItemsControlFromItemContainer(currentlySelectedTVI).DataContext as AB_GenerationModuleEntity;

            int index = parentModule.ap_ChildSteps.IndexOf((AB_WizardStep)ap_ModuleManagerTaskPane.ModuleTreeView.SelectedItem);

            if (parentModule.ap_ChildSteps.Count > index + 1)
            {
                am_ActivateChildStep(parentModule.ap_ChildSteps[index + 1], parentModule);
            }
            else
            {

                int moduleIndex = 0;
                foreach (AB_GenerationModuleEntity GenModule in (ap_ModuleManagerTaskPane.ModuleTreeView.ItemsSource as ObservableCollection<AB_GenerationModuleEntity>))
                {
                    if (parentModule == GenModule)
                    {
                        break;
                    }
                    moduleIndex++;
                }
                if (ap_ModuleManagerTaskPane.ModuleTreeView.Items.Count > moduleIndex + 1)
                {
                    // Get first item from index after...
                    AB_GenerationModuleEntity moduleEntity = ap_ModuleManagerTaskPane.ModuleTreeView.Items[moduleIndex + 1] as AB_GenerationModuleEntity;
                    moduleEntity.ap_IsExpanded = true;
                    am_ActivateChildStep(moduleEntity.ap_ChildSteps[0], moduleEntity);
                }
            }
        }

        #endregion

		/// <summary>
		/// Builds one module's step list from the templates. For the relationships step, it first
		/// sets a TextBlock on the template showing that module's GenerationRelationships.Count as
		/// "(n)". The copy then takes that content, so each module's copy carries its own count,
		/// while the template keeps the one for the module copied last.
		/// </summary>
		private ObservableCollection<AB_WizardStep> _CopyChildSteps(AB_GenerationModuleEntity entity)
		{
			ObservableCollection<AB_WizardStep> myChildSteps = new ObservableCollection<AB_WizardStep>();

            foreach (AB_WizardStep stepToCopy in ap_ChildSteps)
            {
                if (stepToCopy.ap_StepID == AB_ModuleManagerWizardPart.StepIDBase + "Relationships")
                {
                    TextBlock relationCount = new TextBlock();
                    Binding relationBinding = new Binding("GenerationRelationships.Count");
                    relationBinding.Source = entity;
                    relationBinding.StringFormat = "({0})";
                    relationBinding.TargetNullValue = string.Empty;
                    relationBinding.Converter = new CountToStringConverter();

                    relationCount.SetBinding(TextBlock.TextProperty, relationBinding);
                    stepToCopy.ap_NavigatorRightContent = relationCount;
                }
                myChildSteps.Add(_CopyWizardStep(stepToCopy));
            }

			return myChildSteps;
		}

		/// <summary>
		/// Creates a new step object with the template's values, so each module's tree node has its
		/// own step for selection. ap_ChildSteps, the parent step and the navigator content are
		/// assigned from the template as they are.
		/// </summary>
		private AB_WizardStep _CopyWizardStep(AB_WizardStep StepToCopy)
		{ 
            AB_WizardStep myStep =  new AB_WizardStep()
			{
				ap_ImageName = StepToCopy.ap_ImageName,
				ap_IsSelected = StepToCopy.ap_IsSelected,
				ap_NavigatorRightContent = StepToCopy.ap_NavigatorRightContent,
				ap_ParentStepID = StepToCopy.ap_ParentStepID,
				ap_ParentWizardStep = StepToCopy.ap_ParentWizardStep,
				ap_ShowInNavigator = StepToCopy.ap_ShowInNavigator,
				ap_ChildSteps = StepToCopy.ap_ChildSteps,
				ap_StepDescription = StepToCopy.ap_StepDescription,
                ap_StepID = StepToCopy.ap_StepID,
				ap_StepName = StepToCopy.ap_StepName,
				ap_StepStatusImage = StepToCopy.ap_StepStatusImage,
				ap_WizardPartType = StepToCopy.ap_WizardPartType
			};

            return myStep;
		}
        #endregion

        /// <summary>
        /// The search box's DataContext is the SearchTableEntity of its grid, so the filter applies
        /// only to that search's rows.
        /// </summary>
        private void FilterTextBox_Search(object sender, RoutedEventArgs e)
        {
            AB_SearchTextBox filterBox = (AB_SearchTextBox)sender;

            string searchString = ((TextBox)filterBox).Text;

            SearchTableEntity tableChoice = (SearchTableEntity)filterBox.DataContext;

            FilterResults(searchString, tableChoice.Key);
        }

        /// <summary>
        /// Clearing filters with an empty string, which every name contains, so all rows of the
        /// snapshot come back.
        /// </summary>
        private void FilterTextBox_ae_Clear(object sender, RoutedEventArgs e)
        {
            AB_SearchTextBox filterBox = (AB_SearchTextBox)sender;
                        
            string searchString = string.Empty;
            SearchTableEntity datacontext = (SearchTableEntity)filterBox.DataContext;

            FilterResults(searchString, datacontext.Key);
        }
        
        /// <summary>
        /// On the first filter for a key, the current Tables are saved in OriginalItems. Later
        /// filters run against that snapshot, so narrowing and then widening a filter brings rows
        /// back. Matching is case-insensitive on TableName or TableText, so "ord" matches ORDERS
        /// and a row whose text is "Customer orders". Tables is replaced with a new collection, and
        /// enabled states are reapplied afterwards.
        /// </summary>
        public void FilterResults(string searchString, string key)
        {
            if (!ap_Tables.Any(x => x.Key == key))
                return;

            SearchTableEntity tableToFilter = ap_Tables.First(x => x.Key == key);

            if (!OriginalItems.ContainsKey(key))
            {
                ObservableCollection<AB_SchemaTableEntity> files = new ObservableCollection<AB_SchemaTableEntity>();

                foreach (AB_SchemaTableEntity item in tableToFilter.Tables)
                {
                    files.Add(item);                    
                }

                OriginalItems.Add(key, files);
            }

            List<AB_SchemaTableEntity> tables = OriginalItems[key].Where(x => x.TableName.ToUpper().Contains(searchString.ToUpper()) ||
                                                                  x.TableText.ToUpper().Contains(searchString.ToUpper())).ToList();

            tableToFilter.Tables = new ObservableCollection<AB_SchemaTableEntity>(tables);
            SetEnabledStatesForSchemaTableEntities();
        }

        /// <summary>
        /// Applies the header checkbox to every enabled row of the enclosing grid. Disabled rows
        /// keep their state, and an indeterminate header counts as unchecked.
        /// </summary>
        private void HeaderCB_Click(object sender, RoutedEventArgs e)
        {
            CheckBox headerCB = sender as CheckBox;

            foreach (AB_SchemaTableEntity file in (sender as UIElement).am_FindVisualParent<DataGrid>().ItemsSource)
            {
                if (file.IsEnabled)
                {
                    file.IsCheckBoxChecked = (headerCB.IsChecked == true);
                }
            }
        }

        /// <summary>
        /// Clears the grid's initial selection so no row starts out selected for dragging or the
        /// "selected" actions.
        /// </summary>
        private void DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            ((DataGrid)sender).SelectedIndex = -1;
        }

        /// <summary>
        /// Context-menu handlers find their grid through the menu's PlacementTarget. This one
        /// unticks every enabled row.
        /// </summary>
        private void UncheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid grid = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid;

            foreach (AB_SchemaTableEntity item in grid.ItemsSource)
            {
                if (item.IsEnabled)
                    item.IsCheckBoxChecked = false;
            }
        }

        /// <summary>
        /// Ticks every enabled row. Rows whose tables already have modules are left alone.
        /// </summary>
        private void CheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid grid = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid;

            foreach (AB_SchemaTableEntity item in grid.ItemsSource)
            {
                if (item.IsEnabled)
                    item.IsCheckBoxChecked = true;
            }
        }

        /// <summary>
        /// Unticks only enabled rows that are also selected.
        /// </summary>
        private void UncheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid grid = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid; 
            
            foreach (AB_SchemaTableEntity item in grid.ItemsSource)
            {
                if (item.IsEnabled && item.IsSelected)
                    item.IsCheckBoxChecked = false;
            }
        }

        /// <summary>
        /// Ticks only enabled rows that are also selected.
        /// </summary>
        private void CheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid grid = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid;

            foreach (AB_SchemaTableEntity item in grid.ItemsSource)
            {
                if (item.IsEnabled && item.IsSelected)
                    item.IsCheckBoxChecked = true;
            }
        }

        /// <summary>
        /// Scrolls the outer viewer by the wheel delta and marks the event handled, so the nested
        /// grids do not take the wheel. One standard notch has a Delta of 120, which moves the
        /// offset up by 120 units.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer dataGridHosterScrollViewer = (ScrollViewer)sender;

            dataGridHosterScrollViewer.ScrollToVerticalOffset(dataGridHosterScrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        /// <summary>
        /// Adds the enabled, selected rows among the grid's SelectedItems as modules, with no
        /// large-selection prompt. Rows are gathered into a list first, so the refresh after each
        /// add, which can change IsSelected on rows, works on a fixed list.
        /// </summary>
        private void AddSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid source = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid;

            if (source.SelectedItems == null || source.SelectedItems.Count < 1)
                return;

            List<AB_SchemaTableEntity> selectedList = new List<AB_SchemaTableEntity>();

            foreach (AB_SchemaTableEntity item in source.SelectedItems)
            {
                if (item.IsEnabled && item.IsSelected)
                    selectedList.Add(item);
            }

            foreach (AB_SchemaTableEntity item in selectedList)
            {
                am_AddModule(item, true);
            }
        }

        /// <summary>
        /// Adds every enabled row in the grid's Items. Each add refreshes the tree and the enabled
        /// states separately, and there is no large-selection prompt.
        /// </summary>
        private void AddAllBtn_Click(object sender, RoutedEventArgs e)
        {
            DataGrid source = ((sender as MenuItem).Parent as ContextMenu).PlacementTarget as DataGrid;

            if (source.Items == null || source.Items.Count < 1)
                return;

            List<AB_SchemaTableEntity> selectedList = new List<AB_SchemaTableEntity>();

            foreach (AB_SchemaTableEntity item in source.Items)
            {
                if (item.IsEnabled)
                    selectedList.Add(item);
            }

            foreach (AB_SchemaTableEntity item in selectedList)
            {
                am_AddModule(item, true);
            }
        }
    }
}
