/*
 * Shows a tree of systems in a WPF content window and loads each deeper level (applications,
 * modules, view references, views, view columns) only when a node is expanded. Expanding a node
 * starts a BackgroundWorker. Its DoWork method selects the child records through a new view model
 * off the UI thread. Its completion handler turns those records into TreeEntity rows and adds them
 * under the node while a spinner runs. Selecting an entity rebuilds the sub-browser tabs from that
 * entity's keys. Commands lock, unlock or delete a system, and fields keep the last command id and
 * the deleted system so that later sub-browser loading can react to them.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using NORSAVAN.ApplicationMViewModel;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.CommandBarElementsViewModel;
using NORSAVAN.CommandViewModel;
using NORSAVAN.ModuleMViewModel;
using NORSAVAN.ViewColumnsViewModel;
using NORSAVAN.ViewReferencesViewModel;
using NORSAVAN.ViewsViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NORSAVAN.SystemMViewModel;
using System.Collections.ObjectModel;
using WPF.SystemM.Properties;
using OBMERA.Core.NORSAVAN.DataController;
using static OBMERA.Core.WPF.Base.AB_SystemController;

namespace WPF.SystemM
{
    /// <summary>
    /// Interaction logic for SystemMExpContent.xaml
    /// </summary>
    public partial class SystemMExpContent_RFWSYY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// View model found in the window resources during RG_SetParentProperties. am_OnInitialized
        /// attaches its update-completed handler and Dispose detaches it, so it must be set before
        /// initialization.
        /// </summary>
        private SystemMViewModel _ViewModel;
        /// <summary>
        /// System chosen by DELETE or PERMDELETE. am_LoadSubBrowserData compares its SystemNumber
        /// with the new selection to skip loading sub-browser data for a permanently deleted
        /// system.
        /// </summary>
        private AB_SystemEntity _DeleteEntity;
        /// <summary>
        /// Id of the most recent command seen by am_BeforeProcessCommand. It is set for every
        /// command, so any later command replaces PERMDELETE and lifts the sub-browser skip.
        /// </summary>
        private String _LastCommandID;

        /// <summary>
        /// One row of the tree. The five columns added in am_OnInitialized bind and sort by these
        /// property names, so renaming a property means renaming it in those bindings too.
        /// ap_Entity keeps the underlying record, and the fetch methods cast it back to its
        /// concrete type.
        /// </summary>
        public class TreeEntity : AB_TreeListEntity
        {
            public String Name { get; set; }
            public String Description { get; set; }
            /// <summary>
            /// Number and DisplaySequence are nullable so a cell can stay empty. System rows set
            /// DisplaySequence to null, while view reference, view and view column rows set Number
            /// to 0.
            /// </summary>
            public Int32? Number { get; set; }
            public Int32? DisplaySequence { get; set; }
            /// <summary>
            /// Text label per level, such as "System" or "Module". _FetchCommandBars branches on
            /// these exact strings, so changing a label in a transform changes which reference type
            /// it queries.
            /// </summary>
            public String Type { get; set; }
        }

        // The tree levels: system -> application -> module -> view reference -> view -> view column
        private enum Tabs { System, Application, Module, ViewRef, View, ViewColumn }

        #region Component Methods
        /// <summary>
        /// Runs once for the type before the first instance is created, so the resource culture is
        /// enrolled before any window is built.
        /// </summary>
        static SystemMExpContent_RFWSYY01()
        {
            SystemMExpContent_RFWSYY01.RG_StaticInit();
        }
        public SystemMExpContent_RFWSYY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs) { }

        private static void RG_StaticInit()
        {
            // Registers this window type with the culture of the project's generated Resources
            // class.
            ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SystemMExpContent_RFWSYY01), Properties.Resources.Culture);
        }

        /// <summary>
        /// Builds the window's setup in a fixed order: the XAML first, then the field maps, main
        /// detail type and view model, then one detail definition per tree level.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // Field maps from SystemMMaps are handed to the base class through ap_DataMaps.
            ap_DataMaps = new NORSAVAN.SystemMDataMaps.SystemMMaps().ap_FieldMaps;

            ap_MainDetailType = typeof(SystemMDetail);

            // Runs after InitializeComponent so that resources declared in the XAML exist.
            // FindResource throws if the key is missing, and the as cast leaves _ViewModel null if
            // the resource has another type.
            _ViewModel = this.FindResource("SystemMViewModel") as SystemMViewModel;
            ap_ViewModel = _ViewModel;

            // Each definition ties a detail, a Tabs level and a transform. The transform casts the
            // record list to that level's entity type and projects it into TreeEntity rows. Cast
            // throws InvalidCastException if a record has another type. The system level passes
            // its detail as a type, while the other levels pass it by name.
            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000000, typeof(SystemMDetail), (int)Tabs.System, items =>
            {
                return items.Cast<AB_SystemEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.SystemName,
                    Description = (String)item.SystemDescription,
                    Number = (Int32?)item.SystemNumber,
                    DisplaySequence = null,
                    Type = "System",
                    ap_Entity = item
                }).ToList();
            }));

            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000001, "ApplicationMDetail", (int)Tabs.Application, items =>
            {
                return items.Cast<AB_ApplicationEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.ApplicationName,
                    Description = (String)item.ApplicationDescription,
                    Number = (Int32?)item.ApplicationNumber,
                    DisplaySequence = (Int32?)item.DisplaySequence,
                    Type = "Application",
                    ap_Entity = item
                }).ToList();
            }));

            // Module rows take Number from ModuleNumber and keep their own DisplaySequence, so the
            // Seq column shows it for each module.
            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000002, "ModuleMDetail", (int)Tabs.Module, items =>
            {
                return items.Cast<AB_ModuleEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.ModuleName,
                    Description = (String)item.ModuleDescription,
                    Number = (Int32?)item.ModuleNumber,
                    DisplaySequence = (Int32?)item.DisplaySequence,
                    Type = "Module",
                    ap_Entity = item
                }).ToList();
            }));

            // View reference rows join the view name and extension with a space. For example,
            // ViewName "Orders" and ReferenceExtension "A" give "Orders A", and a null extension
            // leaves a trailing space. Number and DisplaySequence are fixed at 0.
            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000024, "ViewReferencesDetail", (int)Tabs.ViewRef, items =>
            {
                return items.Cast<AB_ViewReferenceEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.ViewName + " " + item.ReferenceExtension,
                    Description = (String)item.Viewdescription,
                    Number = 0,
                    DisplaySequence = 0,
                    Type = "View Reference",
                    ap_Entity = item
                }).ToList();
            }));

            // View rows are labelled "Views", with Number and DisplaySequence fixed at 0.
            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000005, "ViewsDetail", (int)Tabs.View, items =>
            {
                return items.Cast<AB_ModuleExplorerViewEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.ViewName,
                    Description = (String)item.ViewDescription,
                    Number = 0,
                    DisplaySequence = 0,
                    Type = "Views",
                    ap_Entity = item
                }).ToList();
            }));

            // View column rows show the field name as Name and keep the column's DisplaySequence.
            // This is the deepest level, and am_OnInitialized hides its expander.
            ap_ModuleDetails.Add(new AB_ModuleDetailDefinition(90000025, "ViewColumnsDetail", (int)Tabs.ViewColumn, items =>
            {
                return items.Cast<AB_ViewColumnEntity>().Select(item => new TreeEntity()
                {
                    Name = (String)item.ViewField,
                    Description = (String)item.ColumnDescription,
                    Number = 0,
                    DisplaySequence = (Int32?)item.DisplaySequence,
                    Type = "Columns",
                    ap_Entity = item
                }).ToList();
            }));
        }

        /// <summary>
        /// Base-class hook that delegates all setup to RG_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion
        #region Component Overrides

        /// <summary>
        /// Wires the update handler and the tree after base initialization. It uses _ViewModel and
        /// ap_DataPresenter, so both must already be set.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

            // Paired with the removal in Dispose. _ViewModel_ae_UpdateAsyncCompleted receives the
            // result of the UnlockSystem update.
            _ViewModel.ae_UpdateAsyncCompleted += _ViewModel_ae_UpdateAsyncCompleted;

            AB_TreeListView tree = ap_DataPresenter.ap_TreeList;
            tree.ap_ShowImages = true;
            // tree_ItemExpanded is where child levels are loaded on demand.
            tree.ItemExpanded += tree_ItemExpanded;

            GridViewColumnCollection columns = tree.ap_Columns;
            // Each column binds to and sorts by the same TreeEntity property. Width is in WPF
            // device-independent units.
            columns.Add(new AB_TreeListViewColumn { ap_SortProperty = "Name", DisplayMemberBinding = new Binding("Name"), Width = 300, Header = "Name" });
            columns.Add(new AB_TreeListViewColumn { ap_SortProperty = "Description", DisplayMemberBinding = new Binding("Description"), Width = 300, Header = "Description" });
            columns.Add(new AB_TreeListViewColumn { ap_SortProperty = "Number", DisplayMemberBinding = new Binding("Number"), Width = 100, Header = "Number" });
            columns.Add(new AB_TreeListViewColumn { ap_SortProperty = "DisplaySequence", DisplayMemberBinding = new Binding("DisplaySequence"), Width = 50, Header = "Seq" });
            columns.Add(new AB_TreeListViewColumn { ap_SortProperty = "Type", DisplayMemberBinding = new Binding("Type"), Width = 100, Header = "Type" });

            // Level 5 is Tabs.ViewColumn, for which tree_ItemExpanded fetches no children, so its
            // expander is hidden. Nothing happens if no setting exists for that level.
            AB_TreeListViewLevelSetting treeLevel = tree.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == 5);
            if (treeLevel != null)
                treeLevel.ap_HideExpander = true;
        }

        #endregion
        #region Tree Level Loading

        /// <summary>
        /// Starts a background fetch for the children of the expanded node. It returns early when
        /// the node already has children or the event reports it loaded, so collapsing and
        /// expanding again does not add a second copy of the rows. The node's level picks the
        /// DoWork and completion pair: level 0 (System) fetches applications, level 1 fetches
        /// modules, and so on down to level 4 (View), which fetches view columns.
        /// </summary>
        private void tree_ItemExpanded(object sender, AB_ItemExpandedEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Entity;
            if (entity.ap_Children.Count > 0 || e.Loaded)
                return;
            
            BackgroundWorker worker = new BackgroundWorker();

            switch (e.Level)
            {
                case (int)Tabs.System:
                    worker.DoWork += _FetchApplications;
                    worker.RunWorkerCompleted += _FetchApplications_Complete;
                    break;
                case (int)Tabs.Application:
                    worker.DoWork += _FetchModules;
                    worker.RunWorkerCompleted += _FetchModules_Complete;
                    break;
                case (int)Tabs.Module:
                    worker.DoWork += _FetchViewRef;
                    worker.RunWorkerCompleted += _FetchViewRef_Complete;
                    break;
                case (int)Tabs.ViewRef:
                    worker.DoWork += _FetchViews;
                    worker.RunWorkerCompleted += _FetchViews_Complete;

                    break;
                case (int)Tabs.View:
                    worker.DoWork += _FetchViewColumns;
                    worker.RunWorkerCompleted += _FetchViewColumns_Complete;

                    break;
                // Level 5 and any other level have nothing to load here, so no worker runs and no
                // spinner starts.
                default:
                return;
            }

            // The spinner starts only after a handler pair is attached. Each attached completion
            // handler stops it on both its error path and its success path.
            ap_ModuleExplorerComponent.am_StartSpinner();
            // The node is passed as the worker argument and comes back in the result array, so the
            // completion handler knows where to add children. Because the worker is started from
            // the UI thread, RunWorkerCompleted is raised back on that thread and may touch the
            // node and the tree.
            worker.RunWorkerAsync(entity);
        }

        /// <summary>
        /// Runs on the worker thread. It builds an application template carrying the system's
        /// SystemNumber and ActiveFlag "A", selects with the named query and the template's default
        /// query, and returns the select result and the node as a two-element array.
        /// </summary>
        private void _FetchApplications(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_SystemEntity system = (AB_SystemEntity)entity.ap_Entity;
            AB_ApplicationEntity child = new AB_ApplicationEntity() { SystemNumber = system.SystemNumber, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_ApplicationEntity> args = new AB_SelectInputArgs<AB_ApplicationEntity>("FWAPV01SY", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            // A new view model is created for each fetch instead of using _ViewModel.
            ApplicationMViewModel vm = new ApplicationMViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Runs on the UI thread. On error it only stops the spinner, because reading e.Result
        /// would rethrow the worker's exception. Otherwise, when the select returned "OK", it finds
        /// the level setting one below the node (a system at level 0 looks up level 1). If that
        /// setting has a transform, each transformed row is added to the node's children; any other
        /// return code adds nothing.
        /// </summary>
        private void _FetchApplications_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ap_ModuleExplorerComponent.am_StopSpinner();
                return;
            }
            // results[0] is the select return and results[1] is the node, matching the array built
            // in _FetchApplications.
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_ApplicationEntity> returnArgs = (AB_SelectReturnArgs<AB_ApplicationEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                AB_TreeListViewLevelSetting treeLevel = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == entity.ap_Level + 1);
                if (treeLevel != null && treeLevel.ap_DataTransform != null)
                    treeLevel.ap_DataTransform(returnArgs.ap_RecordSet).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }

        /// <summary>
        /// Modules are filtered by both the SystemNumber and the ApplicationNumber of the expanded
        /// application, since the template copies both keys.
        /// </summary>
        private void _FetchModules(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_ApplicationEntity system = (AB_ApplicationEntity)entity.ap_Entity;
            AB_ModuleEntity child = new AB_ModuleEntity() { SystemNumber = system.SystemNumber, ActiveFlag = "A", ApplicationNumber = system.ApplicationNumber };
            AB_SelectInputArgs<AB_ModuleEntity> args = new AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01SYAP", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            ModuleMViewModel vm = new ModuleMViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Same handling as _FetchApplications_Complete for module records: an application node at
        /// level 1 takes its children from the level 2 setting's transform.
        /// </summary>
        private void _FetchModules_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ap_ModuleExplorerComponent.am_StopSpinner();
                return;
            }
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_ModuleEntity> returnArgs = (AB_SelectReturnArgs<AB_ModuleEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                AB_TreeListViewLevelSetting treeLevel = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == entity.ap_Level + 1);
                if (treeLevel != null && treeLevel.ap_DataTransform != null)
                    treeLevel.ap_DataTransform(returnArgs.ap_RecordSet).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();

        }

        /// <summary>
        /// Builds an assignment reference template from the node's Type label. "Application",
        /// "Module" and "System" each set the reference type and copy that entity's number, and any
        /// other label leaves the template at its defaults. The select result and the node come
        /// back as a two-element array.
        /// </summary>
        private void _FetchCommandBars(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AssignmentRefEntity child = new AssignmentRefEntity();
            if (entity.Type == "Application")
            {
                AB_ApplicationEntity application = (AB_ApplicationEntity)entity.ap_Entity;
                child.ReferenceType = "APPLICATION";
                child.ReferenceNumber = application.ApplicationNumber;
                child.ActiveFlag = "A";
            }
            else if (entity.Type == "Module")
            {
                AB_ModuleEntity application = (AB_ModuleEntity)entity.ap_Entity;
                child.ReferenceType = "MODULE";
                child.ReferenceNumber = application.ModuleNumber;
                child.ActiveFlag = "A";
            }
            else if (entity.Type == "System")
            {
                AB_SystemEntity application = (AB_SystemEntity)entity.ap_Entity;
                child.ReferenceType = "SYSTEM";
                child.ReferenceNumber = application.SystemNumber;
                child.ActiveFlag = "A";
            }
            AB_SelectInputArgs<AssignmentRefEntity> args = new AB_SelectInputArgs<AssignmentRefEntity>("FWBR_REFTYPE_NUMBER", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            AssignmentRefViewModel vm = new AssignmentRefViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Maps assignment references directly into "Command Bar" rows, taking name, description,
        /// number and sequence from each record, with no level transform. The spinner is stopped
        /// afterwards whatever the return code.
        /// </summary>
        private void _FetchCommandBars_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AssignmentRefEntity> returnArgs = (AB_SelectReturnArgs<AssignmentRefEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                returnArgs.ap_RecordSet.Cast<AssignmentRefEntity>().Select(item => new TreeEntity()
                {
                    Name = item.CommandBarName,
                    Description = item.CommandBarDescription,
                    Number = item.CommandBarNumber,
                    DisplaySequence = item.SequenceNumber,
                    Type = "Command Bar",
                    ap_Entity = item
                }).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }
        /// <summary>
        /// Selects active elements of the command bar that the node's assignment reference points
        /// to, matched by its CommandBarNumber.
        /// </summary>
        private void _FetchCommandBarElements(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AssignmentRefEntity system = (AssignmentRefEntity)entity.ap_Entity;
            AB_CommandBarElementEntity child = new AB_CommandBarElementEntity() { CommandBarNumber = system.CommandBarNumber, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_CommandBarElementEntity> args = new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBE_COMMANDBAR", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            CommandBarElementsViewModel vm = new CommandBarElementsViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Element rows show ElementType as Name and Element as Description, with Number 0 and the
        /// element's own SequenceNumber.
        /// </summary>
        private void _FetchCommandBarElements_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_CommandBarElementEntity> returnArgs = (AB_SelectReturnArgs<AB_CommandBarElementEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                returnArgs.ap_RecordSet.Cast<AB_CommandBarElementEntity>().Select(item => new TreeEntity()
                {
                    Name = item.ElementType,
                    Description = item.Element,
                    Number = 0,
                    DisplaySequence = item.SequenceNumber,
                    Type = "Element",
                    ap_Entity = item
                }).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }


        /// <summary>
        /// Selects active commands matching the CommandID of the expanded command bar element.
        /// </summary>
        private void _FetchCommands(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_CommandBarElementEntity system = (AB_CommandBarElementEntity)entity.ap_Entity;
            AB_CommandEntity child = new AB_CommandEntity() { CommandID = system.CommandID, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_CommandEntity> args = new AB_SelectInputArgs<AB_CommandEntity>("FWCMV01", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            CommandViewModel vm = new CommandViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Command rows use the command's name and description, with Number and DisplaySequence
        /// both fixed at 0.
        /// </summary>
        private void _FetchCommands_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_CommandEntity> returnArgs = (AB_SelectReturnArgs<AB_CommandEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                returnArgs.ap_RecordSet.Cast<AB_CommandEntity>().Select(item => new TreeEntity()
                {
                    Name = item.CommandName,
                    Description = (string)item.CommandDescription,
                    Number = (int)0,
                    DisplaySequence = (int)0,
                    Type = "Command",
                    ap_Entity = item
                }).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }

        /// <summary>
        /// View references for a module are selected by ReferenceID set to the module's
        /// ExplorerBarComponent, not by the module number.
        /// </summary>
        private void _FetchViewRef(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_ModuleEntity system = (AB_ModuleEntity)entity.ap_Entity;
            AB_ViewReferenceEntity child = new AB_ViewReferenceEntity() { ReferenceID = system.ExplorerBarComponent, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_ViewReferenceEntity> args = new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRWV02_MD", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            ViewReferencesViewModel vm = new ViewReferencesViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }


        /// <summary>
        /// Same handling as the other level-transform completions: a module node at level 2 takes
        /// its children from the level 3 setting.
        /// </summary>
        private void _FetchViewRef_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ap_ModuleExplorerComponent.am_StopSpinner();
                return;
            }
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_ViewReferenceEntity> returnArgs = (AB_SelectReturnArgs<AB_ViewReferenceEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                AB_TreeListViewLevelSetting treeLevel = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == entity.ap_Level + 1);
                if (treeLevel != null && treeLevel.ap_DataTransform != null)
                    treeLevel.ap_DataTransform(returnArgs.ap_RecordSet).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }

        /// <summary>
        /// Views are selected by the ViewName of the expanded view reference, so the reference
        /// yields every active view with that name.
        /// </summary>
        private void _FetchViews(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_ViewReferenceEntity system = (AB_ViewReferenceEntity)entity.ap_Entity;
            AB_ModuleExplorerViewEntity child = new AB_ModuleExplorerViewEntity() { ViewName = system.ViewName, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_ModuleExplorerViewEntity> args = new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>("FWVW", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            ViewsViewModel vm = new ViewsViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Adds view rows under a view reference node (level 3) through the level 4 setting's
        /// transform.
        /// </summary>
        private void _FetchViews_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ap_ModuleExplorerComponent.am_StopSpinner();
                return;
            }
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_ModuleExplorerViewEntity> returnArgs = (AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                AB_TreeListViewLevelSetting treeLevel = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == entity.ap_Level + 1);
                if (treeLevel != null && treeLevel.ap_DataTransform != null)
                    treeLevel.ap_DataTransform(returnArgs.ap_RecordSet).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }

        /// <summary>
        /// Columns are selected by the ViewName of the expanded view.
        /// </summary>
        private void _FetchViewColumns(object sender, DoWorkEventArgs e)
        {
            TreeEntity entity = (TreeEntity)e.Argument;
            AB_ModuleExplorerViewEntity system = (AB_ModuleExplorerViewEntity)entity.ap_Entity;
            AB_ViewColumnEntity child = new AB_ViewColumnEntity() { ViewName = system.ViewName, ActiveFlag = "A" };
            AB_SelectInputArgs<AB_ViewColumnEntity> args = new AB_SelectInputArgs<AB_ViewColumnEntity>("FWSV", AB_SearchMethods.SELECT, child, child.am_BuildDefaultQuery(), 999, true);
            ViewColumnsViewModel vm = new ViewColumnsViewModel();
            e.Result = new object[] { vm.am_Select(args), entity };
        }

        /// <summary>
        /// Adds view column rows under a view node (level 4) through the level 5 setting.
        /// tree_ItemExpanded starts no fetch for those rows.
        /// </summary>
        private void _FetchViewColumns_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ap_ModuleExplorerComponent.am_StopSpinner();
                return;
            }
            object[] results = (object[])e.Result;
            AB_SelectReturnArgs<AB_ViewColumnEntity> returnArgs = (AB_SelectReturnArgs<AB_ViewColumnEntity>)results[0];
            TreeEntity entity = (TreeEntity)results[1];
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                AB_TreeListViewLevelSetting treeLevel = ap_DataPresenter.ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == entity.ap_Level + 1);
                if (treeLevel != null && treeLevel.ap_DataTransform != null)
                    treeLevel.ap_DataTransform(returnArgs.ap_RecordSet).ToList().ForEach(o => entity.ap_Children.Add(o));
            }

            ap_ModuleExplorerComponent.am_StopSpinner();
        }

        /// <summary>
        /// Saves the selected system before the base search runs, so am_AsyncSearchCompleted can
        /// select it again in the refreshed list. If the selection is not a system, the as cast
        /// stores null.
        /// </summary>
        protected override void am_BeforeSearchStarted(AB_SelectInputArgs InputArgs, AB_ModuleExplorerViewEntity ViewEntity, List<AB_KeyValueHolder> ParentKeys)
        {
            selectedSystem = ap_SelectedEntity as AB_SystemEntity;
            base.am_BeforeSearchStarted(InputArgs, ViewEntity, ParentKeys);
        }
        /// <summary>
        /// Selection saved by am_BeforeSearchStarted and read by am_AsyncSearchCompleted.
        /// </summary>
        private AB_SystemEntity selectedSystem;

        /// <summary>
        /// After the base class handles the results, walks the presenter's items and selects the
        /// first one whose ap_CompleteUniqueKey equals the saved system's, then stops. If none
        /// match, nothing is selected here.
        /// </summary>
        protected override void am_AsyncSearchCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);
            if (selectedSystem == null)
                return;
            foreach (AB_BusinessObjectEntityBase entity in ap_DataPresenter.ap_Items)
            {
                if (entity.ap_CompleteUniqueKey == selectedSystem.ap_CompleteUniqueKey)
                {
                    ap_DataPresenter.ap_SelectedItem = entity; 
                    break;
                }
            }
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Records the command id, then handles the lock, unlock and delete commands. Other command
        /// ids only update _LastCommandID.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String commandId = Command.ap_CommandID;
            _LastCommandID = commandId;

            switch (commandId)
            {
                case ("LockSystem"):
                    // The lockout dialog gets the selected system. ShowDialog returns a nullable
                    // bool, and only true, not false or null, triggers a refresh.
                    SystemLockout lockout = new SystemLockout(ap_SelectedEntity as AB_SystemEntity);
                    if (lockout.ShowDialog() == true) 
                        am_RefreshList();
                    break;
                case ("UnlockSystem"):
                    // Clears LockoutTime and saves the system asynchronously. Once the update
                    // finishes, _ViewModel_ae_UpdateAsyncCompleted refreshes the list or shows the
                    // messages.
                    AB_SystemEntity unlockSystem = ap_SelectedEntity as AB_SystemEntity;
                    unlockSystem.LockoutTime = null;
                    AB_UpdateInputArgs<AB_SystemEntity> unlockArgs = new AB_UpdateInputArgs<AB_SystemEntity>(unlockSystem, "", "", "");
                    _ViewModel.am_UpdateAsync(unlockArgs);
                    break;
                // Both delete ids share one path. The system is stored in _DeleteEntity, the
                // delete tree dialog opens modally for its SystemNumber, the routed event is
                // marked handled, and the list is refreshed after the dialog closes. For
                // PERMDELETE, am_LoadSubBrowserData then skips that system.
                case ("PERMDELETE"):
                case ("DELETE"):
                    _DeleteEntity = ap_SelectedEntity as AB_SystemEntity;
                    sdtv = new SystemDeleteTreeView(((AB_SystemEntity)ap_SelectedEntity).SystemNumber);
                    sdtv.ShowDialog();
                    e.Handled = true;
                    am_RefreshList();
                    break;

            }
        }

        /// <summary>
        /// Delete tree dialog from the last DELETE or PERMDELETE, still held in this field after it
        /// closes.
        /// </summary>
        SystemDeleteTreeView sdtv;

        /// <summary>
        /// Refreshes the list when the update returns "OK". Any other return code posts the
        /// update's messages to the browser's message console. A null return object does neither.
        /// </summary>
        private void _ViewModel_ae_UpdateAsyncCompleted(object sender, AB_UpdateCompletedEventArgs e)
        {
            if (e.ap_UpdateReturnArgs != null && e.ap_UpdateReturnArgs.ap_ReturnCode == "OK")
                am_RefreshList();
            else if (e.ap_UpdateReturnArgs != null)
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(e.ap_UpdateReturnArgs.ap_Messages, true);
        }

        /// <summary>
        /// Rebuilds the sub-browser tabs for the new selection. The current tab index is kept when
        /// the selected entity's ToString() text matches the previous selection's, and reset to 0
        /// otherwise. For example, a user on tab 2 who picks a row whose text differs lands on tab
        /// 0. Every tab but DetailFieldsTab is removed, key arguments are built, SystemTabControl
        /// supplies new tabs, and data is loaded before the saved index is restored.
        /// </summary>
        protected override void am_OnSelectionChanged()
        {
            int currentTab = ap_SubBrowserTabControl.ap_SelectedIndex;
            if (currentEntityType != this.ap_SelectedEntity?.ToString())
            {
                currentTab = 0;
            }
            currentEntityType = this.ap_SelectedEntity?.ToString();

            base.am_OnSelectionChanged();
            List<AB_ITabItem> sheets = new List<AB_ITabItem>();

            List<AB_KeyValueHolder> arguments = new List<AB_KeyValueHolder>();

            // With no selection, the old tabs stay in place and no data is loaded.
            if (this.ap_SelectedEntity != null)
            {
                if (this.ap_SubBrowserTabControl == null)
                    return;

                // The loop iterates a copy, because removing from ap_SubBrowserTabItems while
                // enumerating it directly would throw.
                foreach (var item in new ObservableCollection<AB_ITabItem>(ap_SubBrowserTabItems.Where(t => t.Name != "DetailFieldsTab").ToList()))
                    ap_SubBrowserTabItems.Remove(item);

                arguments.Clear();
                // Every entity kind gets the file object name, the key and a title prefixed with
                // "For ".
                arguments.Add(new AB_KeyValueHolder("FileObjectName", ap_SelectedEntity.ap_UniqueName));
                arguments.Add(new AB_KeyValueHolder("FileObjectKey", ap_SelectedEntity.ap_UniqueKey));
                arguments.Add(new AB_KeyValueHolder("ap_Title", "For " + this.ap_SelectedEntity.ap_Title));

                // Each branch adds the keys of that entity kind. The command bar reference types
                // use the same "SYSTEM", "APPLICATION" and "MODULE" strings as _FetchCommandBars.
                if (ap_SelectedEntity is AB_SystemEntity)
                {
                    arguments.Add(new AB_KeyValueHolder("SystemNumber", ((AB_SystemEntity)ap_SelectedEntity).SystemNumber));
                    arguments.Add(new AB_KeyValueHolder("CommandBarReferenceType", "SYSTEM"));
                }
                else if (ap_SelectedEntity is AB_ApplicationEntity)
                {
                    arguments.Add(new AB_KeyValueHolder("ApplicationNumber", ((AB_ApplicationEntity)ap_SelectedEntity).ApplicationNumber));
                    arguments.Add(new AB_KeyValueHolder("CommandBarReferenceType", "APPLICATION"));
                    arguments.Add(new AB_KeyValueHolder("ApplicationNumber", ((AB_ApplicationEntity)ap_SelectedEntity).ApplicationNumber));
                }
                else if (ap_SelectedEntity is AB_ModuleEntity)
                {
                    arguments.Add(new AB_KeyValueHolder("ModuleNumber", ((AB_ModuleEntity)ap_SelectedEntity).ModuleNumber));
                    arguments.Add(new AB_KeyValueHolder("DefaultCommandID", ((AB_ModuleEntity)ap_SelectedEntity).DefaultCommandID));
                    arguments.Add(new AB_KeyValueHolder("CommandBarReferenceType", "MODULE"));
                    arguments.Add(new AB_KeyValueHolder("ModuleExplorerCommandID", ((AB_ModuleEntity)ap_SelectedEntity).ModuleExplorerCommandID));
                    arguments.Add(new AB_KeyValueHolder("ExplorerBarComponent", ((AB_ModuleEntity)ap_SelectedEntity).ExplorerBarComponent));
                }
                else if (ap_SelectedEntity is AB_ViewReferenceEntity)
                {
                    arguments.Add(new AB_KeyValueHolder("ReferenceID", ((AB_ViewReferenceEntity)ap_SelectedEntity).ReferenceID));
                    arguments.Add(new AB_KeyValueHolder("ReferenceExtension", ((AB_ViewReferenceEntity)ap_SelectedEntity).ReferenceExtension));
                }
                else if (ap_SelectedEntity is AB_ModuleExplorerViewEntity)
                {
                    arguments.Add(new AB_KeyValueHolder("ViewName", ((AB_ModuleExplorerViewEntity)ap_SelectedEntity).ViewName));
                }
                // A selection of any other kind, such as a view column, reaches this point with
                // only the three common arguments.
                SystemTabControl system = new SystemTabControl();
                sheets = system._loadEntityTabSheets(this.ap_SelectedEntity, arguments);

                if (sheets.Count > 0)
                {
                    foreach (AB_ITabItem tabItem in sheets)
                    {
                        ap_SubBrowserTabItems.Add(tabItem);
                        // Record counts are requested only for sub-browser tabs that ask to show
                        // them.
                        if (tabItem is AB_ISubBrowserTabItem && ((AB_ISubBrowserTabItem)tabItem).ap_ShowRecordCount)
                            ((AB_ISubBrowserTabItem)tabItem).am_GetRecordCount();
                    }

                }

                // Goes through the override below, so a permanently deleted system loads no
                // sub-browser data.
                am_LoadSubBrowserData(this.ap_SelectedEntity);
                // Restores the index saved at the start, or 0 when the kind of selection changed.
                ap_SubBrowserTabControl.ap_SelectedIndex = currentTab;
            }
        }

        /// <summary>
        /// ToString() text of the previous selection, used to decide whether the tab index is kept.
        /// </summary>
        private String currentEntityType;

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String commandId = Command.ap_CommandID;
        }

        /// <summary>
        /// Skips loading only when the last command was PERMDELETE and the item is a system with
        /// the same SystemNumber as the deleted one. For example, after PERMDELETE of system 12,
        /// reselecting system 12 loads nothing while system 13 loads normally. Any later command id
        /// restores loading.
        /// </summary>
        protected override void am_LoadSubBrowserData(AB_BusinessObjectEntityBase selectedItem)
        {
            AB_SystemEntity selectedEntity = selectedItem as AB_SystemEntity;
            if (_LastCommandID == "PERMDELETE" && _DeleteEntity != null && selectedEntity != null && _DeleteEntity.SystemNumber == selectedEntity.SystemNumber)
                return;

            base.am_LoadSubBrowserData(selectedItem);
        }

        /// <summary>
        /// Removes the handler added in am_OnInitialized, so the view model's event no longer
        /// references or calls into this window after disposal.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            _ViewModel.ae_UpdateAsyncCompleted -= _ViewModel_ae_UpdateAsyncCompleted;
            base.Dispose(Disposing);
        }


        #endregion

    }
}
