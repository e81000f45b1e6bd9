/*
 * Builds a tree of TreeViewModule nodes for a root module and the modules reachable from it, and
 * reports selection and double-click to listeners. Setting RootModule calls SetupForModule, which
 * shows a loading placeholder, disables the control and builds the tree on a BackgroundWorker. The
 * completion handler swaps in the built root only if it came from the most recently started
 * worker. GetSubModules finds interface records whose ReferenceID is the parent namespace plus
 * "Detail" or "ExpContent" and recurses into the query-enabled modules they name. SetFieldState
 * walks the finished tree to toggle IsEnabled on matching fields.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using NORSAVAN.QueryViewModel;
using NORSAVAN.SBInterfaceViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NORSAVAN.AcceleratorShared.Properties;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for ModuleTreeView.xaml
    /// </summary>
    public partial class ModuleTreeView : UserControl
    {
        #region Events
        /// <summary>
        /// Raised after SelectedItem has been updated, so handlers can read the new node from the
        /// sender.
        /// </summary>
        public event ChangedEventHandler Changed;
        public event DoubleClickEventHandler TreeDoubleClicked;

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }
        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (TreeDoubleClicked != null)
            {
                TreeDoubleClicked(this, e);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Created lazily by the ViewModel getter; SetupForModule reads it on the UI thread and
        /// passes that instance to the worker.
        /// </summary>
        private QueryVM _ViewModel;
        /// <summary>
        /// The last worker started; its completion handler compares against this so results from a
        /// superseded load are dropped.
        /// </summary>
        private BackgroundWorker _SetupWorker;
        #endregion

        #region Properties
        public QueryVM ViewModel
        {
            get
            {
                if(_ViewModel == null)                
                    _ViewModel = new QueryVM();
                
                return _ViewModel;
            }
            set
            {
                _ViewModel = value;
            }
        }
        public int? QueryID
        {
            get { return (int?)GetValue(QueryIDProperty); }
            set { SetValue(QueryIDProperty, value); }
        }
        public static readonly DependencyProperty QueryIDProperty = DependencyProperty.Register("QueryID", typeof(int?), typeof(ModuleTreeView), new UIPropertyMetadata(null));

        public int? RootModule
        {
            get { return (int?)GetValue(RootModuleProperty); }
            set { SetValue(RootModuleProperty, value); }
        }
        public static readonly DependencyProperty RootModuleProperty = DependencyProperty.Register("RootModule", typeof(int?), typeof(ModuleTreeView), new UIPropertyMetadata(OnRootModuleChanged));
        /// <summary>
        /// Catches only what SetupForModule throws on this thread; exceptions inside the worker
        /// come back through RunWorkerCompleted as e.Error instead.
        /// </summary>
        static void OnRootModuleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ((ModuleTreeView)d).SetupForModule(e.NewValue as int?);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Read when SetupForModule starts a load, so changing it takes effect only on the next
        /// RootModule change.
        /// </summary>
        public bool ShowFields
        {
            get { return (bool)GetValue(ShowFieldsProperty); }
            set { SetValue(ShowFieldsProperty, value); }
        }
        public static readonly DependencyProperty ShowFieldsProperty = DependencyProperty.Register("ShowFields", typeof(bool), typeof(ModuleTreeView), new UIPropertyMetadata(false));
        #endregion

        public ModuleTreeView()
        {
            InitializeComponent();

            // Given a fresh collection per instance because a collection used as a
            // DependencyProperty default would be shared by every ModuleTreeView.
            Items = new ObservableCollection<TreeViewModule>();
        }

        #region DependencyProperty
        public System.Collections.ObjectModel.ObservableCollection<TreeViewModule> Items
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<TreeViewModule>)this.GetValue(ItemsProperty); }
            set { this.SetValue(ItemsProperty, value); }
        }
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(System.Collections.ObjectModel.ObservableCollection<TreeViewModule>), typeof(ModuleTreeView), new UIPropertyMetadata(null));
        
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ModuleTreeView), new UIPropertyMetadata(null));
        #endregion

        /// <summary>
        /// Sends focus to the inner tree view; it hides the inherited Focus, so only calls made
        /// through a ModuleTreeView reference reach this one.
        /// </summary>
        public void Focus()
        {
            MainTreeView.Focus();
        }

        /// <summary>
        /// Used when created through code behind - probably a better approach to do the DependencyProperty
        /// </summary>
        /// <param name="ModuleId"></param>
        public void SetupForModule(int? ModuleId)
        {
            // Runs for null too, so a null ModuleId just leaves the tree empty without touching
            // IsEnabled.
            Items.Clear();
            if (ModuleId != null)
            {
                // Stays disabled until the completion handler of the latest worker re-enables it.
                IsEnabled = false;

                Items.Add(new TreeViewModule() { ModuleName = MessageResource.LOADING });
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                _SetupWorker = backgroundWorker;
                backgroundWorker.DoWork += backgroundWorker_SetupForModule_DoWork;
                backgroundWorker.RunWorkerCompleted += backgroundWorker_SetupForModule_RunWorkerCompleted;
                // Dependency properties may only be read on the UI thread, so their values are
                // packed here; DoWork reads them back by position, so the order ModuleId, QueryID,
                // ViewModel, ShowFields must match.
                backgroundWorker.RunWorkerAsync(new List<object> { ModuleId, QueryID, ViewModel,ShowFields });
            }
        }

        void backgroundWorker_SetupForModule_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A stale worker returns early, leaving the control disabled and the placeholder in
            // place until the current worker finishes.
            if (sender != _SetupWorker)
            {
                return;
            }
            Items.Clear();
            // On failure the message is shown and the tree stays empty but is enabled again.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                Items.Add(e.Result as TreeViewModule);
            }

            IsEnabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches no dependency property; everything it needs
        /// comes in through e.Argument.
        /// </summary>
        void backgroundWorker_SetupForModule_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> args = e.Argument as List<object>;
            if (args == null)
            {
                return;
            }

            int? ModuleId   = (int?)args[0];
            int? QueryID    = (int?)args[1];
            QueryVM viewModel = (QueryVM)args[2];
            bool ShowFields = (bool)args[3];

            // Looks the root up through the view model's module cache.
            AB_ModuleEntity RootModule = viewModel.GetModuleFromCache(ModuleId);

            TreeViewModule treeRootModule = new TreeViewModule()
            {
                ModuleName = RootModule.ModuleName,
                ModuleNumber = RootModule.ModuleNumber,
                Namespace = RootModule.Namespace,
                SubModules = new System.Collections.ObjectModel.ObservableCollection<TreeViewModule>()
            };
            // The cast is safe because SetupForModule only starts a worker when ModuleId has a
            // value; the chain begins with the root's own number.
            treeRootModule.ModuleChain.Add((int)ModuleId);
            treeRootModule.SubModules = GetSubModules(treeRootModule, ShowFields, QueryID);
            if (ShowFields)
            {
                treeRootModule.Fields = viewModel.GetModuleFields(treeRootModule.ModuleNumber, QueryID, treeRootModule.ModuleChain);
            }
            // The root is expanded so its first level of submodules shows once loaded.
            treeRootModule.IsNodeExpanded = true;

            e.Result = treeRootModule;
        }

        /// <summary>
        /// Returns an empty collection when parent is null, has no namespace, or the select does
        /// not succeed.
        /// </summary>
        public ObservableCollection<TreeViewModule> GetSubModules(TreeViewModule parent, bool showFields, int? queryID)
        {      
            ObservableCollection<TreeViewModule> subModules = new ObservableCollection<TreeViewModule>();

            if (parent != null && !string.IsNullOrEmpty(parent.Namespace))
            {
                SBInterfaceViewModel viewModel = new SBInterfaceViewModel();

                AB_StandardBaseInterfaceEntity stdBaseInterfaceEntity = new AB_StandardBaseInterfaceEntity();

                AB_Query query = new AB_Query();
                List<AB_QueryWhereClause> whereClauses = new List<AB_QueryWhereClause>();
                whereClauses.Add(new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", parent.Namespace + "Detail"));
                whereClauses.Add(new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", parent.Namespace + "ExpContent"));
                query.am_AddWhereClause("OR", whereClauses);
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.INFO, MethodBase.GetCurrentMethod().Name, string.Format("Loading Subbrowser Cache for {0}", parent.Namespace));

                AB_SelectReturnArgs result = viewModel.am_Select(new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>(query, AB_DataPropertyController.ap_Username, AB_DataPropertyController.ap_PassWord, string.Empty));

                if (result.ap_IsSuccess)
                {
                    ObservableCollection<AB_StandardBaseInterfaceEntity> configureEnable = result.ap_OutputRecords as ObservableCollection<AB_StandardBaseInterfaceEntity>;
                    if (configureEnable != null)
                    {
                        // Distinct processes a module named by both a Detail and an ExpContent
                        // record once.
                        foreach (int ModuleNumber in configureEnable.Select( s => s.ModuleNumber).Distinct())
                        {
                            AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.INFO, MethodBase.GetCurrentMethod().Name, string.Format("Verifying Cache for {0}", ModuleNumber));
                            AB_ModuleEntity module = AB_FrameworkViewModel.am_GetModuleEntity(ModuleNumber);

                            if (module != null && module.EnableForQuery)
                            {
                                AB_ModuleExplorerEntity moduleExplorerEntity;
                                // Uses the module's first explorer, or an empty explorer entity
                                // when it has none.
                                if (module.ModuleExplorers != null && module.ModuleExplorers.Count > 0)
                                {
                                    moduleExplorerEntity = module.ModuleExplorers.First();
                                }
                                else
                                {
                                    moduleExplorerEntity = new AB_ModuleExplorerEntity();
                                }
                                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.INFO, MethodBase.GetCurrentMethod().Name, string.Format("Loading Cache for {0}", module.ModuleName));
                                // Module info is loaded for every enabled module found, including
                                // ones the check below keeps out of the tree.
                                new AB_FrameworkViewModel().am_SelectAllModuleInfo(new AB_SelectAllModuleInfoInputArgs()
                                {
                                    ap_ModuleEntity = module,
                                    ap_ModuleNumber = ModuleNumber,
                                    ap_ModuleExplorerEntity = moduleExplorerEntity
                                }, true);

                                //only break the loop  for system module so that we don't cross the boundary
                                if (module.ModuleNumber < 90000000 && !parent.ModuleChain.Contains(module.ModuleNumber))
                                {                                   
                                    TreeViewModule newModule = new TreeViewModule()
                                    {
                                        ModuleName = module.ModuleName,
                                        ModuleNumber = module.ModuleNumber,
                                        Namespace = module.Namespace
                                    };
                                    // Each node gets its own copy of its parent's chain plus its
                                    // own number, so siblings never share a list.
                                    foreach (int mod in parent.ModuleChain)
                                    {
                                        newModule.ModuleChain.Add(mod);
                                    }
                                    newModule.ModuleChain.Add((int)newModule.ModuleNumber);
                                    subModules.Add(newModule);
                                    // Recursion depth is bounded by the chain check above, because
                                    // each level adds one module not already in the chain.
                                    newModule.SubModules = GetSubModules(newModule, showFields, queryID);
                                    if (showFields)
                                    {
                                        // The node's full chain is passed, so the same module
                                        // reached along different paths gets its own field list.
                                        newModule.Fields = ViewModel.GetModuleFields(newModule.ModuleNumber, queryID, newModule.ModuleChain);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return subModules;
        }

        /// <summary>
        /// SelectedItem is stored before Changed is raised, since listeners such as ModuleSelector
        /// read it from the sender.
        /// </summary>
        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            object x = e.NewValue;
            SelectedItem = x;
            OnChanged(new EventArgs());
        }

        /// <summary>
        /// Raised only when something is selected, and the node is carried in
        /// ModuleTreeDoubleClickEventArgs.
        /// </summary>
        private void TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SelectedItem != null)
            {
                OnDoubleClick(new ModuleTreeDoubleClickEventArgs(SelectedItem));
            }
        }

        /// <summary>
        /// Starts from the first item in Items, which after a load is the single root node.
        /// </summary>
        public void SetFieldState(string field, bool state)
        {
            TreeViewModule ModuleTree = Items.FirstOrDefault();
            SetFieldState(ModuleTree, field, state);
        }

        /// <summary>
        /// Depth-first, children before the node's own fields; only fields whose ModuleNumber
        /// equals this node's are changed, so a same-named field of another module is left alone.
        /// </summary>
        public void SetFieldState(TreeViewModule module, string field, bool state)
        {
            if (module.SubModules != null)
            {
                foreach (TreeViewModule submod in module.SubModules)
                {
                    SetFieldState(submod, field, state);
                }
            }

            if (module.Fields != null)
            {
                foreach (AB_QueryViewFieldEntity fld in module.Fields)
                {
                    if (fld.ModuleNumber == module.ModuleNumber && fld.FieldName == field)
                    {
                        fld.IsEnabled = state;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// OnDoubleClick takes a plain EventArgs, so listeners must cast to this type to read
    /// SelectedItem.
    /// </summary>
    public class ModuleTreeDoubleClickEventArgs : EventArgs
    {
        public object SelectedItem { get; set; }

        public ModuleTreeDoubleClickEventArgs() { }

        public ModuleTreeDoubleClickEventArgs(object selectedItem)
        {
            SelectedItem = selectedItem;
        }
    }
}
