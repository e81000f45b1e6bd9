/*
 * Shows modules as a multi-level tree in an explorer window and handles the commands that add,
 * move, sequence, edit and remove them. After each asynchronous search, the root modules (those
 * with no parent) are loaded into the tree list. Child levels are filled on demand from the same
 * loaded item set by matching each module's parent number. Commands arrive in
 * am_BeforeProcessCommand, which either handles them here and marks them handled, or renames them
 * for the base class. Changes sent through the view model end in its completion events, which
 * refresh the list on success or show the returned messages on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using WPF.PropCodeValue;

namespace WPF.ModuleM
{
    /// <summary>
    /// Interaction logic for ModuleMExpContent_RFWMDY02.xaml
    /// </summary>
	public partial class ModuleMExpContent_RFWMDY02 : AB_ContentWindowBase
    {
        /// <summary>
        /// Registers this window type's resource culture once per type, before any instance is
        /// built.
        /// </summary>
        static ModuleMExpContent_RFWMDY02()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ModuleMExpContent_RFWMDY02), Properties.Resources.Culture);
        }

        /// <summary>
        /// Typed view model taken from the XAML resources in RG_SetParentProperties; the completion
        /// events are subscribed in am_OnInitialized and released in Dispose.
        /// </summary>
        private NORSAVAN.ModuleMViewModel.ModuleMViewModel _ViewModel;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="InitializationArgs"></param>
		public ModuleMExpContent_RFWMDY02(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs) {}

        /// <summary>
        /// Sets up the state that am_SetParentProperties needs: the XAML, field maps, main detail
        /// type, view model and module detail definitions.
        /// </summary>
        void RG_SetParentProperties()
        {
            // Must run before FindResource, because the "ModuleMViewModel" resource only exists
            // once the XAML is loaded.
            this.InitializeComponent();

            ap_DataMaps = new NORSAVAN.ModuleMDataMaps.ModuleMMaps().ap_FieldMaps;
            ap_MainDetailType = typeof(ModuleMDetail);
            // The "as" cast yields null if the resource is of another type, and later event
            // subscriptions on _ViewModel depend on it.
            _ViewModel = FindResource("ModuleMViewModel") as NORSAVAN.ModuleMViewModel.ModuleMViewModel;
            ap_ViewModel = _ViewModel;

            // Registers five detail definitions with indexes 0 to 4. Each converts an item
            // sequence into TreeEntity wrappers, and returns null for null or non-enumerable
            // input.
            for (int i = 0; i < 5; i++)
            {
                ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(ap_ModuleEntity.ModuleNumber, typeof(ModuleMDetail), i, 
                    (items) => items != null && items is IEnumerable<object> ?
                    (items as IEnumerable<object>).Select(item => new TreeEntity(item as AB_ModuleEntity)).ToList() : null));
            }
        }

        /// <summary>
        /// Module selected just before a search starts; am_AsyncSearchCompleted uses it to reselect
        /// the same record in the refreshed results.
        /// </summary>
        private AB_ModuleEntity _SelectedModule;
        /// <summary>
        /// Tree node selected before the search; used only to write the search log line.
        /// </summary>
        private TreeEntity _SelectedTreeEntity;
        /// <summary>
        /// Appended to OPEN and DISPLAY command IDs, so "OPEN" becomes "OPEN_WEBSITEPAGES_MODULE".
        /// </summary>
        private const string _CommandExt = "_WEBSITEPAGES_MODULE";
        /// <summary>
        /// System and application numbers taken from the explorer attributes. New or added modules
        /// are stamped with them, and they stay 0 when the attributes do not supply them.
        /// </summary>
        private int _TreeSystemNumber;
        private int _TreeApplicationNumber;

        /// <summary>
        /// override create extensions
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Must run first, because the base setup depends on the maps, detail type and view
            // model assigned there.
            RG_SetParentProperties();

            // Look for explorer attributes on the module.
            AB_ModuleExplorerBaseAttribues attributes = ap_InitializationArgs.ap_ModuleEntity.ap_ExplorerComponentAttributes;
            if (attributes != null)
            {
                // Only website-pages attributes carry the tree's system and application numbers;
                // any other attribute type leaves both fields at 0.
                if (attributes is AB_WebsitePagesExplorerAttributes)
                {
                    AB_WebsitePagesExplorerAttributes webAttributes = attributes as AB_WebsitePagesExplorerAttributes;
                    // Each nullable number is copied only when present, so one can be set while
                    // the other stays 0.
                    if (webAttributes.SystemNumber != null)
                        _TreeSystemNumber = (int)webAttributes.SystemNumber;
                    if (webAttributes.ApplicationNumber != null)
                        _TreeApplicationNumber = (int)webAttributes.ApplicationNumber;
                }
            }
        }

        /// <summary>
        /// Pass object model variables to data presenter.
        /// </summary>
        protected override void am_OnInitialized()
        {
            // The base initialization runs first so that ap_DataPresenter and its tree list exist
            // before columns are added below.
            base.am_OnInitialized();

            // Handle events
            _ViewModel.ae_UpdateAsyncCompleted += _ViewModel_ae_UpdateAsyncCompleted;
            // Both handlers refresh the list on an OK return code; they are removed again in
            // Dispose.
            _ViewModel.ae_ProcessRequestAsyncCompleted += _ViewModel_ae_ProcessRequestAsyncCompleted;

            // Setup tree list view.
            AB_TreeListView treeList = ap_DataPresenter.ap_TreeList;
            // Each column binds a property of the tree row by name and sorts on the same property.
            // Widths are in device-independent pixels.
            treeList.ap_ShowImages = true;
            GridViewColumnCollection columns = treeList.ap_Columns;
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Name",
                DisplayMemberBinding = new System.Windows.Data.Binding("Name"),
                Width = 300,
                Header = "Name"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Description",
                DisplayMemberBinding = new System.Windows.Data.Binding("Description"),
                Width = 300,
                Header = "Description"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "AlternateName",
                DisplayMemberBinding = new System.Windows.Data.Binding("AlternateName"),
                Width = 200,
                Header = "Alternate Name"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "AlternateDescription",
                DisplayMemberBinding = new System.Windows.Data.Binding("AlternateDescription"),
                Width = 200,
                Header = "Alternate Description"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Number",
                DisplayMemberBinding = new System.Windows.Data.Binding("Number"),
                Width = 80,
                Header = "Number"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Type",
                DisplayMemberBinding = new System.Windows.Data.Binding("Type"),
                Width = 120,
                Header = "Type"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Fragment",
                DisplayMemberBinding = new System.Windows.Data.Binding("Fragment"),
                Width = 120,
                Header = "Fragment"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "QueryParameters",
                DisplayMemberBinding = new System.Windows.Data.Binding("QueryParameters"),
                Width = 120,
                Header = "Query Parameters"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "VisibilityFlagName",
                DisplayMemberBinding = new System.Windows.Data.Binding("VisibilityFlagName"),
                Width = 120,
                Header = "Visibility Flag Name"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Target",
                DisplayMemberBinding = new System.Windows.Data.Binding("Target"),
                Width = 120,
                Header = "Target"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "Miscellaneous",
                DisplayMemberBinding = new System.Windows.Data.Binding("Miscellaneous"),
                Width = 120,
                Header = "Miscellaneous"
            }
            );
            columns.Add(new AB_TreeListViewColumn()
            {
                ap_SortProperty = "ControllerName",
                DisplayMemberBinding = new System.Windows.Data.Binding("ControllerName"),
                Width = 240,
                Header = "Controller Name"
            }
            );
        }

        /// <summary>
        /// Fills a node's children the first time it is expanded. Expansions the event reports as
        /// already loaded are skipped.
        /// </summary>
        void tree_ItemExpanded(object sender, AB_ItemExpandedEventArgs e)
        {
            var tlv = sender as AB_TreeListView;
            // The scope wraps the work in a named logging operation. The cast assumes every tree
            // row is a TreeEntity.
            using (new AB_LogicalOperationScope("tree_ItemExpanded - " + ((TreeEntity)e.Entity).Name + " on tree list view " + tlv.ap_Guid))
            {
                if (e.Loaded) return;
                TreeEntity entity = (TreeEntity)e.Entity;
                _expandTreeEntity(entity);
            }
        }

        /// <summary>
        /// Adds the children of one node by running the next level's data transform over the loaded
        /// items whose parent number equals this node's number. For example, a level 0 node with
        /// Number 12 uses the level 1 setting and picks every item whose ParentModuleNumber is 12.
        /// A node that already has children is left alone, which keeps repeated expansion or
        /// flattening from adding duplicates.
        /// </summary>
        void _expandTreeEntity(TreeEntity treeEntity)
        {
            if (treeEntity.ap_Children.Count > 0) return;
            AB_TreeListViewLevelSetting levelSetting;
            using (new AB_LogicalOperationScope(
                treeEntity.Name + " - Lookup levelSetting for level " + (treeEntity.ap_Level + 1)))
            {
                levelSetting = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == treeEntity.ap_Level + 1);
            }
            // Without a setting or transform for the next level, the node stays childless. This is
            // how the tree depth is limited.
            if (levelSetting == null || levelSetting.ap_DataTransform == null) return;
            var recordSet = new ObservableCollection<AB_ModuleEntity>();
            using (new AB_LogicalOperationScope(treeEntity.Name + " - Add records to recordSet for level " + (levelSetting.ap_Level)))
            {
                // Children come from the items already loaded in the presenter, not from a new
                // search. A module whose parent was filtered out of the results never appears.
                foreach (var meitm in ap_DataPresenter.ap_Items.Cast<AB_ModuleEntity>()
                    .Where(meitm => meitm.ParentModuleNumber == treeEntity.Number))
                {
                    recordSet.Add(meitm);
                }
            }
            List<AB_TreeListEntity> treeList;
            using (new AB_LogicalOperationScope(treeEntity.Name + " - Call ap_DataTransform on " + recordSet.Count + " records"))
            {
                // The transform is expected to wrap each module as a tree entity for that level;
                // the result is materialized before it is added to the node.
                treeList = levelSetting.ap_DataTransform(recordSet).ToList();
            }
            using (new AB_LogicalOperationScope(treeEntity.Name + " - Add records to treeEntity.ap_Children on " + treeList.Count + " list items"))
            {
                treeList.ForEach(o => treeEntity.ap_Children.Add(o));
            }
        }

        /// <summary>
        /// Records the current selection before the base search runs, so the same module can be
        /// found again after the results reload.
        /// </summary>
        protected override void am_BeforeSearchStarted(AB_SelectInputArgs InputArgs, AB_ModuleExplorerViewEntity ViewEntity, List<AB_KeyValueHolder> ParentKeys)
        {
            _SelectedModule = ap_SelectedEntity as AB_ModuleEntity;
            // The tree list may be absent, in which case the previously stored tree entity is
            // kept.
            if (ap_DataPresenter.ap_TreeList != null)
            {
                _SelectedTreeEntity = ap_DataPresenter.ap_TreeList.ap_SelectedItem as TreeEntity;
            }
            TreeEntity parentEntity = _SelectedTreeEntity == null ? null : _SelectedTreeEntity.ap_Parent as TreeEntity;
            // Logs the selected node, and its parent if it has one; "<?>" stands for no tree
            // selection.
            AB_LogicalOperationScope.WriteLine("Search for "
                + (_SelectedTreeEntity == null ? "<?>" : _SelectedTreeEntity.Name +
                (parentEntity == null ? "" : " under " + parentEntity.Name)));
            base.am_BeforeSearchStarted(InputArgs, ViewEntity, ParentKeys);
        }

        /// <summary>
        /// The order matters: the base call fills ap_Items, _LoadTree rebuilds the roots from those
        /// items, and then the earlier selection is restored.
        /// </summary>
        protected override void am_AsyncSearchCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            using (new AB_LogicalOperationScope("am_AsyncSearchCompleted"))
            {
                using (new AB_LogicalOperationScope("Call base.am_AsyncSearchCompleted"))
                {
                    base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);
                }
                using (new AB_LogicalOperationScope("Call _LoadTree after async search"))
                {
                    _LoadTree();
                }
                // With no module selected before the search, no item is reselected.
                if (_SelectedModule == null) return;
                using (new AB_LogicalOperationScope("Set ap_SelectedItem properties after async search"))
                {
                    // Selects the first loaded item whose complete unique key matches the earlier
                    // selection, then stops; when nothing matches, the selection is left unset.
                    foreach (var item in
                        ap_DataPresenter.ap_Items.Cast<AB_BusinessObjectEntityBase>()
                            .Where(item => item.ap_CompleteUniqueKey == _SelectedModule.ap_CompleteUniqueKey))
                    {
                        ap_DataPresenter.ap_SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree's top level from the loaded items and prepares it for expansion on
        /// demand.
        /// </summary>
        void _LoadTree()
        {
            if (ap_DataPresenter == null || ap_DataPresenter.ap_TreeList == null) return;
            using (new AB_LogicalOperationScope("_LoadTree - " + ap_DataPresenter.ap_TreeList.ap_Guid))
            {
                // Lazy loading is turned off and the tree collapsed, so children come only from
                // tree_ItemExpanded through _expandTreeEntity.
                ap_DataPresenter.ap_TreeList.ap_LazyLoad = false;
                using (new AB_LogicalOperationScope("Set expanded flag and event handler - " + ap_DataPresenter.ap_TreeList.ap_Guid))
                {
                    ap_DataPresenter.ap_TreeList.ap_Expanded = false;
                    // Removing the handler before adding it keeps repeated loads (after each
                    // search or SWITCHVIEW) from attaching it more than once.
                    ap_DataPresenter.ap_TreeList.ItemExpanded -= tree_ItemExpanded;
                    ap_DataPresenter.ap_TreeList.ItemExpanded += tree_ItemExpanded;
                }
                AB_TreeListViewLevelSetting levelSetting = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == 0);
                var recordSet = new ObservableCollection<AB_ModuleEntity>();
                using (new AB_LogicalOperationScope("Add modules to recordSet - " + ap_DataPresenter.ap_TreeList.ap_Guid))
                {
                    // Roots are modules with no parent number whose explorer component is not the
                    // media library explorer. The comparison ignores case.
                    foreach (var meitm in ap_DataPresenter.ap_Items.Cast<AB_ModuleEntity>()
                                                .Where(meitm => !meitm.ParentModuleNumber.HasValue && meitm.ExplorerComponent.ToUpperInvariant() != "AB_MEDIALIBRARYEXPLORER"))
                    {
                        recordSet.Add(meitm);
                    }
                }
                // Without a level 0 setting, the items source is left as it was, even though the
                // record set has been built.
                if (levelSetting == null) return;
                using (new AB_LogicalOperationScope("Call ap_DataTransform for " + recordSet.Count + " records - " + ap_DataPresenter.ap_TreeList.ap_Guid))
                {
                    // The transformed roots replace the tree's items source as an observable
                    // collection.
                    ap_DataPresenter.ap_TreeList.ap_ItemsSource = levelSetting.ap_DataTransform(recordSet).am_ToObservable();
                }
            }
        }

        /// <summary>
        /// Returns every tree node in depth-first order, each parent directly before its
        /// descendants. For example, root A with children B and C, and root D, gives A, B, C, D.
        /// Building this list also loads every child level.
        /// </summary>
        ObservableCollection<TreeEntity> _GetFlattenedTreeList()
        {
            var list = new ObservableCollection<TreeEntity>();
            // Assumes the tree list and its items source are set and hold only TreeEntity rows.
            _GetTreeListChildren(ref list, null, ap_DataPresenter.ap_TreeList.ap_ItemsSource.Cast<TreeEntity>());
            return list;
        }

        /// <summary>
        /// Walks the given nodes recursively. Each node's ParentsName is set to its parent's
        /// breadcrumb, and the node's children are loaded before descending into them.
        /// </summary>
        void _GetTreeListChildren(ref ObservableCollection<TreeEntity> list, TreeEntity parent, IEnumerable<TreeEntity> children)
        {
            foreach (var te in children)
            {
                if (parent != null)
                {
                    // Root nodes have no parent here, so their ParentsName is left unchanged.
                    te.ParentsName = parent.Breadcrumb;
                }
                list.Add(te);
                // Children are loaded on demand, so this must come before the count check below,
                // or collapsed branches would be missed.
                _expandTreeEntity(te);
                if (te.ap_Children != null && te.ap_Children.Count > 0)
                {
                    _GetTreeListChildren(ref list, te, te.ap_Children.Cast<TreeEntity>());
                }
            }
        }

        /// <summary>
        /// Command ID as received, stored before OPEN or DISPLAY get their suffix;
        /// am_LoadSubBrowserData compares it with "PERMDELETE".
        /// </summary>
        string _LastCommandID;
        const int _MaxLevel = 5;

        /// <summary>
        /// override AB_MaintenanceContentBase process command event notification for doing things
        /// before process command performed.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            AB_ModuleEntity selectedEntity = ap_SelectedEntity as AB_ModuleEntity;
            // Stored before the switch changes ap_CommandID, so it always holds the unchanged ID.
            _LastCommandID = Command.ap_CommandID;
            switch (Command.ap_CommandID)
            {
                case "OPEN":
                case "DISPLAY":
                    // The renamed command continues through the base processing, because e.Handled
                    // is not set.
                    Command.ap_CommandID = Command.ap_CommandID + _CommandExt;
                    break;

                case "SWITCHVIEW":
                    using (new AB_LogicalOperationScope("Call _LoadTree for SWITCHVIEW command"))
                        _LoadTree();
                    break;

                case "REMOVE":
                    // Removal and adding are carried out entirely here, so the event is marked
                    // handled and the base class does not act on them.
                    _HandleRemove(Command, e);
                    e.Handled = true;
                    break;

                case "ADD":
                    _HandleAddCommand(Command, e, selectedEntity);
                    e.Handled = true;
                    break;

                case "SEQUENCE":
                    ModuleMSequenceDialog dlgSeq = new ModuleMSequenceDialog();
                    ObservableCollection<AB_ModuleEntity> parentCollection = new ObservableCollection<AB_ModuleEntity>();
                    ObservableCollection<AB_ModuleEntity> childCollection = new ObservableCollection<AB_ModuleEntity>();

                    // The "<ROOT>" entry is always first and stands for the top level.
                    parentCollection.Add(new AB_ModuleEntity() { ModuleName = "<ROOT>" });
                    foreach (AB_ModuleEntity meitm in ap_DataPresenter.ap_Items.Cast<AB_ModuleEntity>())
                    {
                        // A module is offered as a parent only if more than one loaded item has it
                        // as its parent. For example, a module with children 7 and 8 is listed,
                        // and one with a single child is not. Every loaded module is offered as a
                        // child.
                        if (ap_DataPresenter.ap_Items.Cast<AB_ModuleEntity>().Count(meitm2 => meitm2.ParentModuleNumber == meitm.ModuleNumber) > 1)
                        {
                            parentCollection.Add(meitm);
                        }
                        childCollection.Add(meitm);
                    }

                    dlgSeq.ParentModuleCollection = parentCollection;
                    dlgSeq.ChildModuleCollection = childCollection;

                    dlgSeq.ap_MessageConsole = ap_InitializationArgs.ap_Browser.ap_MessageConsole;
                    // A selected module that is not in the parent list maps to 0. With no
                    // selection, the dialog's parent number is not set at all.
                    if(selectedEntity != null)
                    {
                        if (parentCollection.Count((meitm3 => meitm3.ModuleNumber == selectedEntity.ModuleNumber)) > 0)
                            dlgSeq.ParentModuleNumber = selectedEntity.ModuleNumber;
                        else
                            dlgSeq.ParentModuleNumber = 0;
                    }
                    AB_DialogButtonResult dialogResultSeq = dlgSeq.am_ShowDialog();
                    if (dialogResultSeq == AB_DialogButtonResult.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }
                    // The list is reloaded only when the dialog reports OK; a closed dialog
                    // without OK changes nothing here.
                    if (dlgSeq.ReturnCode == AB_ReturnCodes.OK.ToString())
                    {
                        am_RefreshList();
                    }
                    e.Handled = true;
                    break;

                case "PROPERTIES":
                    // Copies the editable module fields into the dialog's own entity, so the
                    // selected entity is untouched if the dialog is cancelled or fails.
                    if (selectedEntity != null)
                    {
                        PropertiesWindow dlg = new PropertiesWindow();
                        dlg.ModuleEntity.SystemNumber = selectedEntity.SystemNumber;
                        dlg.ModuleEntity.ApplicationNumber = selectedEntity.ApplicationNumber;
                        dlg.ModuleEntity.User = selectedEntity.User;
                        dlg.ModuleEntity.ModuleNumber = selectedEntity.ModuleNumber;
                        dlg.ModuleEntity.SequenceNumber = selectedEntity.SequenceNumber;
                        dlg.ModuleEntity.AlternateModuleName = selectedEntity.AlternateModuleName;
                        dlg.ModuleEntity.AlternateModuleDescription = selectedEntity.AlternateModuleDescription;
                        dlg.ModuleEntity.ModuleParameters = selectedEntity.ModuleParameters;

                        AB_DialogButtonResult dialogResult = dlg.am_ShowDialog();
                        if (dialogResult == AB_DialogButtonResult.Cancel)
                        {
                            e.Handled = true;
                            return;
                        }

                        // On success, the edited fields and parameter attributes are copied back.
                        // The presenter then swaps the entity so the tree columns (Fragment,
                        // Target and others) show the new values.
                        if (dlg.IsUpdatedSuccessfully)
                        {
                            selectedEntity.AlternateModuleName = dlg.ModuleEntity.AlternateModuleName;
                            selectedEntity.AlternateModuleDescription = dlg.ModuleEntity.AlternateModuleDescription;
                            selectedEntity.ModuleParameters = dlg.ModuleEntity.ModuleParameters;
                            selectedEntity.ap_ModuleParametersAttributes.Fragment = dlg.ModuleEntity.ap_ModuleParametersAttributes.Fragment;
                            selectedEntity.ap_ModuleParametersAttributes.QueryParameters = dlg.ModuleEntity.ap_ModuleParametersAttributes.QueryParameters;
                            selectedEntity.ap_ModuleParametersAttributes.VisibilityFlagName = dlg.ModuleEntity.ap_ModuleParametersAttributes.VisibilityFlagName;
                            selectedEntity.ap_ModuleParametersAttributes.Target = dlg.ModuleEntity.ap_ModuleParametersAttributes.Target;
                            selectedEntity.ap_ModuleParametersAttributes.Miscellaneous = dlg.ModuleEntity.ap_ModuleParametersAttributes.Miscellaneous;
                            if (ap_DataPresenter != null)
                                ap_DataPresenter.am_SwapEntityInCurrentResults(selectedEntity, true);
                        }
                    }
                    break;
                case "PERMDELETE":
                    // Kept so am_LoadSubBrowserData does not load the preview for this module
                    // while it is being deleted.
                    _DeleteEntity = selectedEntity;
                    break;
            }
        }

        /// <summary>
        /// Shows the add dialog over a flattened copy of the tree, then carries out the chosen
        /// action: create a new module, move an existing one, or add another instance of an
        /// existing one under a parent.
        /// </summary>
        private void _HandleAddCommand(AB_Command Command, RoutedEventArgs e, AB_ModuleEntity selectedEntity)
        {
            ModuleMAddDialog dlg = new ModuleMAddDialog();
            ObservableCollection<TreeEntity> flattenedTreeEntityItems = _GetFlattenedTreeList();
            dlg.FlattenedTreeEntityItems = flattenedTreeEntityItems;
            List<TreeEntity> parentTreeEntityItems = new List<TreeEntity>();
            parentTreeEntityItems.AddRange(flattenedTreeEntityItems);
            // "<ROOT>" is put at index 0, so index 0 means top level and every real node moves up
            // by one. Three nodes give a parent list of four.
            parentTreeEntityItems.Insert(0, new TreeEntity(new AB_ModuleEntity() { ModuleName = "<ROOT>" }));
            dlg.ParentTreeEntityItems = parentTreeEntityItems.am_ToObservable();
            if (selectedEntity != null)
            {
                // Preselects the selected module as parent. If it is not found in the tree,
                // IndexOf returns -1.
                TreeEntity te = parentTreeEntityItems.FirstOrDefault(te2 => te2.Number == selectedEntity.ModuleNumber);
                dlg.SelectedParentIndex = parentTreeEntityItems.IndexOf(te);
            }

            // Show the dialog
            AB_DialogButtonResult dialogResult;
            dialogResult = dlg.am_ShowDialog();
            if (dialogResult == AB_DialogButtonResult.Cancel)
                return;

            // A cancelled dialog ends the command with no action; the caller still marks the event
            // handled.
            AddCommandIDs newCommandID = dlg.AddCommandID;

            switch (newCommandID)
            {
                case AddCommandIDs.NewModule:
                    Command.ap_CommandID = "NEW_WEBSITEPAGES_MODULE";
                    // Index 0 (the root entry) gives a null parent number, so the new module is
                    // created at the top level. Any higher index takes the chosen node's number.
                    Command.ap_InputParam = new AB_ModuleEntity { SystemNumber = _TreeSystemNumber, ApplicationNumber = _TreeApplicationNumber, ParentModuleNumber = dlg.SelectedParentIndex > 0 ? dlg.SelectedParentItem.Number : null };
                    // Proceed to process the command
                    am_HandleNewCommand(Command, e);
                    break;

                case AddCommandIDs.MoveModule:
                    // The move happens only with a valid parent index, a chosen module, and a
                    // parent that has a number.
                    if (dlg.SelectedParentIndex >= 0 && dlg.SelectedItem != null)
                    {
                        var me = dlg.SelectedItem.ap_Entity as AB_ModuleEntity;
                        if (dlg.SelectedParentItem.Number != null)
                            _moveModuleToNewParent((int)dlg.SelectedParentItem.Number, me);
                    }
                    break;
                case AddCommandIDs.ExistingModule:
                    // Needs both the chosen module and the parent to have numbers, since both are
                    // passed as plain integers.
                    if (dlg.SelectedParentIndex >= 0 && dlg.SelectedItem != null)
                    {
                        if (dlg.SelectedItem.Number != null && dlg.SelectedParentItem.Number != null)
                        {
                            _addNewInstanceOfExistingModule((int)dlg.SelectedParentItem.Number, (int)dlg.SelectedItem.Number);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the new parent number on the entity in memory, then sends an asynchronous update.
        /// The list is refreshed by _ViewModel_ae_ProcessRequestAsyncCompleted when the return code
        /// is OK.
        /// </summary>
        private void _moveModuleToNewParent(int parentModuleNumber, AB_ModuleEntity me)
        {
            if (me != null)
            {
                me.ParentModuleNumber = parentModuleNumber;
                _ViewModel.am_ProcessRequestAsync(new AB_ProcessRequestInputArgs<AB_ModuleEntity>("UPDATE_FWSM", me, "", "", "", ""));
            }
        }

        /// <summary>
        /// Adds another placement of an existing module under the given parent, for the tree's
        /// system and application. It is enabled for web only and shown in the navigator.
        /// </summary>
        private void _addNewInstanceOfExistingModule(int parentModuleNumber, int moduleNumber)
        {
            var addHelper = new ModuleMQuickAdd(ap_ModuleEntity, ap_MainDetailType);
            var w = new AB_ModuleEntity
            {
                SystemNumber = _TreeSystemNumber,
                ApplicationNumber = _TreeApplicationNumber,
                ParentModuleNumber = parentModuleNumber,
                ModuleNumber = moduleNumber,
                EnableForWeb = true,
                EnableForWindows = false,
                EnableForUniversalInterface = false,
                ShowInNavigatorForApp = true,
            };
            addHelper.AddModuleToSystemApplicationModule(w);
        }


        /// <summary>
        /// Refreshes the list after a successful asynchronous update. Any other return code sends
        /// the returned messages to the browser's message console; null return arguments are
        /// ignored.
        /// </summary>
        void _ViewModel_ae_UpdateAsyncCompleted(object sender, AB_UpdateCompletedEventArgs e)
        {
            if (e.ap_UpdateReturnArgs != null && e.ap_UpdateReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                am_RefreshList();
            }
            else if (e.ap_UpdateReturnArgs != null)
            {
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(e.ap_UpdateReturnArgs.ap_Messages, true);
            }
        }

        /// <summary>
        /// Same handling for asynchronous process requests such as the move in
        /// _moveModuleToNewParent: refresh on OK, otherwise show the messages.
        /// </summary>
        void _ViewModel_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            if (e.ap_ReturnArgs != null && e.ap_ReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                am_RefreshList();
            }
            else if (e.ap_ReturnArgs != null)
            {
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(e.ap_ReturnArgs.ap_Messages, true);
            }
        }

        /// <summary>
        /// override AB_RecordsViewContent process command event notification for doing things
        /// after process command performed. For example refresh grid, close window ... 
        /// Also here is the place to do things could not done before process command
        /// was performed.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation, removes the selected module or modules one at a time, and
        /// refreshes the list. Answering No returns without removing or refreshing anything.
        /// </summary>
        private void _HandleRemove(AB_Command Command, RoutedEventArgs e)
        {
            bool bError = false;
            bool bRemoved = false;

            if (ap_MainDetailType != null)
            {
                if (ap_SelectedEntity != null)
                {
                    // More than one selection uses the plural prompt and goes through every
                    // selected item, even after a failure.
                    if (ap_NumSelected > 1)
                    {
                        if (MessageBox.Show(string.Format(NORSAVAN.AcceleratorShared.Properties.MessageResource.REMOVERECORDS, ap_NumSelected), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            foreach (AB_BusinessObjectEntityBase item in ap_DataPresenter.ap_SelectedItems)
                            {
                                if (!_RemoveEntity(item))
                                {
                                    bError = true;
                                }
                                else
                                {
                                    bRemoved = true;
                                }
                            }
                        }
                        else
                            return;
                    }
                    else
                    {
                        if (MessageBox.Show(string.Format(NORSAVAN.AcceleratorShared.Properties.MessageResource.REMOVERECORD, ap_SelectedEntity.ap_Title), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            if (!_RemoveEntity(ap_SelectedEntity))
                            {
                                bError = true;
                            }
                        }
                        else
                            return;
                    }
                    // Refreshes when every removal succeeded or at least one did. For a single
                    // item, bRemoved stays false, so the refresh happens only when that item's
                    // removal succeeded.
                    if (!bError || bRemoved)
                    {
                        am_RefreshList();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a synchronous REMOVE_FWSM request for one module, together with this window's
        /// module and application numbers. On a non-OK code, it shows each returned message and
        /// returns false.
        /// </summary>
        private bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove)
        {
            AB_ModuleEntity meRemoveModule = (EntityToRemove as AB_ModuleEntity);
            AB_ProcessRequestReturnArgs returnArgs = _ViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ModuleEntity>(
                "REMOVE_FWSM",
                meRemoveModule,
                false,
                false,
                ap_ModuleEntity.ModuleNumber,
                ap_ModuleEntity.ApplicationNumber));
            if (returnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                foreach (AB_Message m in returnArgs.ap_Messages)
                {
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(m.Text, true);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Module captured by the PERMDELETE command; compared by module number in
        /// am_LoadSubBrowserData.
        /// </summary>
        AB_ModuleEntity _DeleteEntity = null;

        protected override void am_LoadSubBrowserData(AB_BusinessObjectEntityBase selectedItem)
        {
            //Do not load the module being removed
            AB_ModuleEntity me = (selectedItem as AB_ModuleEntity);
            // Only applies while the last command was PERMDELETE and the item is the module
            // captured for deletion.
            if (_LastCommandID == "PERMDELETE" && _DeleteEntity != null && me != null && _DeleteEntity.ModuleNumber == me.ModuleNumber)
            {
                return; //do not update preview pane.
            }

            // Marks the preview detail as a website-pages module before the base call loads data
            // into it.
            if (ap_PreviewDetailInstance != null)
            {
                ModuleMDetail md = (ap_PreviewDetailInstance as ModuleMDetail);
                if (md != null)
                {
                    md.IsWebsitePagesModule = true;
                }
            }
            base.am_LoadSubBrowserData(selectedItem);
        }

        /// <summary>
        /// Method to perform housecleaning before exit out of the class.
        /// Implementer should override this method to clean up all method 
        /// level and instance level memory variables.
        /// </summary>
        /// <param name="Disposing"></param>
        protected override void Dispose(bool Disposing)
        {
            // Removes the handlers added in am_OnInitialized, so the view model no longer calls
            // back into this disposed window.
            _ViewModel.ae_UpdateAsyncCompleted -= _ViewModel_ae_UpdateAsyncCompleted;
            _ViewModel.ae_ProcessRequestAsyncCompleted -= _ViewModel_ae_ProcessRequestAsyncCompleted;
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Replaces the selected entity's unique key with one built from only its module number,
        /// before the base class handles the change.
        /// </summary>
        protected override void am_OnSelectionChanged()
        {
            if (ap_SelectedEntity != null)
            {
                AB_ModuleEntity me = ap_SelectedEntity as AB_ModuleEntity;
                if (me != null)
                {
                    // A fresh entity with only ModuleNumber set gives a key in which every other
                    // key field keeps its default value.
                    AB_ModuleEntity meKeysOnly = new AB_ModuleEntity { ModuleNumber = me.ModuleNumber };
                    ap_SelectedEntity.ap_UniqueKey = meKeysOnly.ap_UniqueKey;
                }
            }
            base.am_OnSelectionChanged();
        }
    }
}
