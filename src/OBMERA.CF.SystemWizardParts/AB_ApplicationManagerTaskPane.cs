/*
 * Runs a WPF task pane that shows generation applications and their modules as a tree and lets the
 * user add applications through a dialog, add modules by drag-and-drop or by call, delete items,
 * reorder them and expand or collapse the tree. The pane keeps two pieces of state: the shared
 * wizard object passed to the constructor, and the bound ap_Applications collection that the tree
 * displays. Module operations locate the owning application through the last selected module
 * container. Every add or delete ends in ApplicationOrModuleCollectionChanged, which refreshes the
 * placeholder flag, asks the shared object to update module flags and raises
 * ae_ApplicationCollectionModified. Reordering does not go through that refresh.
 */
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ApplicationManagerTaskPane.xaml
    /// </summary>
    public partial class AB_ApplicationManagerTaskPane : AB_TaskPanePresenter
    {
        #region Dependency Properties

        /// <summary>
        /// Holds the applications shown in the tree. The default is null, so a caller must assign
        /// the collection before the pane loads, because the refresh and the Move methods use it
        /// without a null check.
        /// </summary>
        public static readonly DependencyProperty ap_ApplicationsProperty = DependencyProperty.Register(
            "ap_Applications",
            typeof(ObservableCollection<AB_GenerationApplicationEntity>),
            typeof(AB_ApplicationManagerTaskPane),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Starts false and is kept in step with the tree selection by
        /// ApplicationManagerTreeView_SelectedItemChanged.
        /// </summary>
        public static readonly DependencyProperty AppOrModIsSelectedProperty = DependencyProperty.Register(
            "AppOrModIsSelected",
            typeof(bool),
            typeof(AB_ApplicationManagerTaskPane),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Starts false and is first recomputed when the pane loads.
        /// </summary>
        public static readonly DependencyProperty ShowAppPlaceholderTextProperty = DependencyProperty.Register(
            "ShowAppPlaceholderText",
            typeof(bool),
            typeof(AB_ApplicationManagerTaskPane),
            new UIPropertyMetadata(false));

        #endregion

        #region Properties

        /// <summary>
        /// Shared wizard state set once by the constructor. It removes applications, adds modules
        /// to applications and recomputes per-module application flags for this pane.
        /// </summary>
        public AB_GenerationWizardShared _SharedObject { get; set; }
        
        public ObservableCollection<AB_GenerationApplicationEntity> ap_Applications
        {
            get { return (ObservableCollection<AB_GenerationApplicationEntity>)GetValue(ap_ApplicationsProperty); }
            set { SetValue(ap_ApplicationsProperty, value); }
        }

        /// <summary>
        /// Bool to determine whether an Application or Module is selected in the treeview (used for template behaviors
        /// involving the Add buttons).
        /// </summary>
        public bool AppOrModIsSelected
        {
            get { return (bool)GetValue(AppOrModIsSelectedProperty); }
            set { SetValue(AppOrModIsSelectedProperty, value); }
        }

        /// <summary>
        /// Bool to determine whether the placeholder textblock should be shown when no Applications exist in the manager.
        /// </summary>
        public bool ShowAppPlaceholderText
        {
            get { return (bool)GetValue(ShowAppPlaceholderTextProperty); }
            set { SetValue(ShowAppPlaceholderTextProperty, value); }
        }

        #endregion
        
        #region Construction/Initialization


        /// <summary>
        /// The constructor...
        /// </summary>
        public AB_ApplicationManagerTaskPane(AB_GenerationWizardShared sharedObject)
        {
            this._SharedObject = sharedObject;
            this.InitializeComponent();
            // Initial data is loaded on Loaded rather than in the constructor. Loaded can fire
            // again if the pane is re-added to a visual tree, and each time it repeats the
            // refresh.
            this.Loaded += AB_ApplicationManagerTaskPane_Loaded;
        }

        /// <summary>
        /// Hides the close button, the auto-hide toggle, the pane menu and the context menu. The
        /// template must supply these named parts with these types and a ContextMenu must be set,
        /// since each result is used without a null check.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            (base.Template.FindName("PART_BtnClose", this) as Button).Visibility = Visibility.Collapsed;
            (base.Template.FindName("PART_BtnToggleAutoHide", this) as Button).Visibility = Visibility.Collapsed;
            (base.Template.FindName("PART_TaskPaneMenu", this) as Menu).Visibility = Visibility.Collapsed;
            this.ContextMenu.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sets the title from resources and preferred docked sizes of 200 height and 250 width on
        /// the base presenter's properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.ap_Title = Properties.DescriptionResource.ApplicationManager;
            this.ap_PreferredHeightIfDockedToTopOrBottom = 200;
            this.ap_PreferredWidthIfDockedToLeftOrRight = 250;
        }

        
        private void AB_ApplicationManagerTaskPane_Loaded(object sender, RoutedEventArgs e)
        {
            this.am_LoadInitialTaskPaneData();
        }
        
        /// <summary>
        /// Loading consists only of running the collection refresh, so an empty collection shows
        /// the placeholder straight away.
        /// </summary>
        public override void am_LoadInitialTaskPaneData()
        {
            ApplicationOrModuleCollectionChanged();
        }
        
        #endregion

        #region Methods/Operations

        #region DragDrop
        /// <summary>
        /// Handles only a List&lt;AB_GenerationModuleEntity&gt; payload. The drop target is the
        /// nearest TreeViewItem above the element that was hit, and any other payload is ignored.
        /// </summary>
        private void ApplicationManager_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(List<AB_GenerationModuleEntity>)))
            {
                //Drop Event
                List<AB_GenerationModuleEntity> ModulesDraggedOver = e.Data.GetData(typeof(List<AB_GenerationModuleEntity>)) as List<AB_GenerationModuleEntity>;
                // A drop on empty tree space finds no item and returns below. For example,
                // dropping on a module under application A resolves to A, and the whole list is
                // added to A.
                TreeViewItem ItemDroppedOn = AB_GenerationWizardShared.FindAnchestor<TreeViewItem>((DependencyObject)e.OriginalSource);

                //Null check - just in case
                if (ItemDroppedOn == null)
                    return;

                AB_GenerationApplicationEntity droppedApp = null;
                if (ItemDroppedOn.Header is AB_GenerationApplicationEntity)
                {
                    droppedApp = ItemDroppedOn.DataContext as AB_GenerationApplicationEntity;
                }
                else if (ItemDroppedOn.Header is AB_GenerationModuleEntity)
                {
                    // For a module item the target is its parent application, so dropping on any
                    // module adds to that module's application.
                    droppedApp = this._GetParentAppForTreeViewItem(ItemDroppedOn);
                }
                // Either an unresolved application or a failed cast of the payload ends the drop
                // without change.
                if(droppedApp == null || ModulesDraggedOver == null) {return;}
                
                this.am_AddModulesToApplication(ModulesDraggedOver, droppedApp);
            }
        }
        /// <summary>
        /// Prevents dropping on itself or when not a list of AB_GenerationModuleEntity.
        /// </summary>
        private void ApplicationManager_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the no-drop effect when the payload is not a module list or when the drag
            // started from this pane itself.
            if (!e.Data.GetDataPresent(typeof(List<AB_GenerationModuleEntity>)) || sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The last TreeViewItem container selected for a module. It is needed because
        /// TreeView.SelectedItem is the data item, while finding the parent requires the container.
        /// It is not cleared when an application is selected afterwards.
        /// </summary>
        private TreeViewItem _SelectedTreeViewItem { get; set; }

        #endregion

        #region Selected Events

        /// <summary>
        /// Event is fired whenever anything in the tree is selected. Only want to modify the SelectedTreeViewItem variable whenever a module is selected
        /// (so Add Application and Delete Application commands can still be hit after a module is selected, then app).
        /// </summary>
        private void ApplicationManager_Selected(object sender, RoutedEventArgs e)
        {
            // Selected bubbles up from any tree item, and OriginalSource is the item that became
            // selected.
            TreeViewItem item = e.OriginalSource as TreeViewItem;
            if (item == null)
            {
                return;
            }
            if (item.Header is AB_GenerationModuleEntity)
            {
                _SelectedTreeViewItem = item;
            }
        }

        /// <summary>
        /// For the provided TreeViewItem in the Application Manager, get its parent's collection item (AB_GenerationApplicationEntity).
        /// </summary>
        /// <returns></returns>
        private AB_GenerationApplicationEntity _GetParentAppForTreeViewItem(TreeViewItem moduleTVI)
        {
            // Returns null for a null container or for an application container, and only resolves
            // module containers.
            if (moduleTVI == null) { return null; }
            if (moduleTVI.Header is AB_GenerationModuleEntity)
            {
                //Get ItemsControl
                ItemsControl parentItemsControl = ItemsControl.ItemsControlFromItemContainer(moduleTVI);
                //This will be the AB_GenerationApplicationEntity
                var parentObject = parentItemsControl.DataContext;
                return parentObject as AB_GenerationApplicationEntity;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Removes a module from an Application when there is a selected module within the Application Manager.
        /// </summary>
        private void RemoveModFromApp()
        {
            // Works from the recorded module container, not from the current tree selection.
            if (_SelectedTreeViewItem != null)
            {
                //get child module to remove
                AB_GenerationModuleEntity CHILD_Module = _SelectedTreeViewItem.Header as AB_GenerationModuleEntity;
                //get parent app
                AB_GenerationApplicationEntity PARENT_App = this._GetParentAppForTreeViewItem(_SelectedTreeViewItem);
                // This call refreshes only if the module was actually in the application.
                this.am_RemoveModulesFromApplication(CHILD_Module, PARENT_App);
            }
            else
            {
                MessageBox.Show("No modules selected to be removed.");
            }
        }

        /// <summary>
        /// Handles the delete button logic for deleting either an Application or Module from an Application.
        /// </summary>
        private void DeleteSelectedItem()
        {
            // Branches on the type of the selected data item. Both branches ask for Yes/No
            // confirmation, and nothing changes on No.
            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                //Remove application
                AB_GenerationApplicationEntity msg_App = this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity;
                if (MessageBox.Show(Properties.DescriptionResource.AreYouSureDelete, Properties.DescriptionResource.Delete, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Application removal goes through the shared object, and the refresh then
                    // updates the placeholder and module flags.
                    this._SharedObject.am_RemoveApplication(msg_App);
                    this.ApplicationOrModuleCollectionChanged();
                }
            }

            else if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationModuleEntity)
            {
                //Remove module - if no module selected, shows messagebox
                if (MessageBox.Show(Properties.DescriptionResource.AreYouSureDelete, Properties.DescriptionResource.Delete, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Module removal uses the recorded module container. If the removal succeeds,
                    // the refresh runs inside RemoveModFromApp and again on the next line.
                    this.RemoveModFromApp();
                    this.ApplicationOrModuleCollectionChanged();
                }
            }
        }
        
        /// <summary>
        /// Show the Add Application dialog and add the app. Also select the newly added item.
        /// </summary>
        public void am_ShowAddApplication()
        {
            // The dialog gets the shared object. The refresh runs after it closes whether or not
            // an application was added.
            AB_AddApplicationWindow addAppDlg = new AB_AddApplicationWindow(this._SharedObject);
            addAppDlg.ShowDialog();
            ApplicationOrModuleCollectionChanged();

            // The last application is selected. This is the new one when the dialog appends to the
            // collection, and on an empty collection nothing is selected.
            AB_GenerationApplicationEntity LastApp = ap_Applications.LastOrDefault();

            if (LastApp != null)
            {
                // ContainerFromItem returns null if the container has not been generated yet, and
                // then the selection is skipped.
                TreeViewItem lastContainer = this.ApplicationManagerTreeView.ItemContainerGenerator.ContainerFromItem(LastApp) as TreeViewItem;
                if (lastContainer != null)
                {
                    lastContainer.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Adds every module through the shared object, then refreshes once, so the event fires
        /// once per batch. An empty list still triggers a refresh.
        /// </summary>
        public void am_AddModulesToApplication (List<AB_GenerationModuleEntity> modulesToAdd, AB_GenerationApplicationEntity App)
        {
            foreach (AB_GenerationModuleEntity m in modulesToAdd)
            {
                this._SharedObject.am_AddModuleToApplication(m, App);
            }
            this.ApplicationOrModuleCollectionChanged();
        }

        /// <summary>
        /// Single-module version, with one add and one refresh.
        /// </summary>
        public void am_AddModulesToApplication(AB_GenerationModuleEntity moduleToAdd, AB_GenerationApplicationEntity App)
        {
            this._SharedObject.am_AddModuleToApplication(moduleToAdd, App);
            this.ApplicationOrModuleCollectionChanged();
        }

        /// <summary>
        /// Removes directly from the application's GenerationModules rather than through the shared
        /// object. A module not in the list changes nothing and raises no event.
        /// </summary>
        public void am_RemoveModulesFromApplication(AB_GenerationModuleEntity ModuleToRemove, AB_GenerationApplicationEntity App)
        {
            if (App.GenerationModules.Contains(ModuleToRemove))
            {
                App.GenerationModules.Remove(ModuleToRemove);
                this.ApplicationOrModuleCollectionChanged();
            }
        }


        /// <summary>
        /// With no selection the user is told to select an application. With an application
        /// selected, the modules go to it. With a module selected, they go to that module's parent.
        /// </summary>
        public void am_AddModulesToCurrentlySelected(List<AB_GenerationModuleEntity> modulesToAdd)
        {
            if (this.ApplicationManagerTreeView.SelectedItem == null)
            {
                MessageBox.Show("Must have an Application selected in the Application Manager to add modules to.");
                return;
            }

            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                this.am_AddModulesToApplication(modulesToAdd,this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity);
            }
            else
            {
                // Uses the recorded module container. If no parent resolves, the method returns
                // silently.
                AB_GenerationApplicationEntity appForSelectedModule = this._GetParentAppForTreeViewItem(this._SelectedTreeViewItem);
                if (appForSelectedModule == null) { return; }
                this.am_AddModulesToApplication(modulesToAdd, appForSelectedModule);
            }
        }

        #region Expand/Collapse All
        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an indeterminate state collapses the tree just like
            // unchecked.
            if (((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked == true)
            {
                this.ExpandAll();
            }
            else
            {
                this.CollapseAll();
            }
        }

        /// <summary>
        /// Only top-level application items are expanded. Items whose containers have not been
        /// generated are skipped.
        /// </summary>
        public void ExpandAll()
        {
            foreach(var item in this.ApplicationManagerTreeView.Items)
            {
                TreeViewItem tItem = this.ApplicationManagerTreeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (tItem != null)
                {
                    tItem.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Collapses only top-level application items, skipping ungenerated containers.
        /// </summary>
        public void CollapseAll()
        {
            foreach (var item in this.ApplicationManagerTreeView.Items)
            {
                TreeViewItem tItem = this.ApplicationManagerTreeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (tItem != null)
                {
                    tItem.IsExpanded = false;
                }
            }
        }
        #endregion

        #region App or Module Collection Changed

        /// <summary>
        /// Raised after every add or delete refresh with this pane as sender. It is not raised by
        /// reordering.
        /// </summary>
        public event EventHandler ae_ApplicationCollectionModified;

        private void ApplicationOrModuleCollectionChanged()
        {
            // The placeholder shows exactly when there are zero applications. For example,
            // deleting the last application sets it to true.
            if (ap_Applications.Count > 0)
            {
                this.ShowAppPlaceholderText = false;
            }
            else
            {
                this.ShowAppPlaceholderText = true;
            }

            // Module flags are updated before the event is raised, so subscribers see current
            // flags.
            this._SharedObject.am_SetAppFlagsForModules();

            // The null check skips raising when there are no subscribers.
            if (ae_ApplicationCollectionModified != null) { this.ae_ApplicationCollectionModified(this, new EventArgs());}
        }

        private void ApplicationManagerTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // AppOrModIsSelected is true whenever any application or module is selected.
            if (this.ApplicationManagerTreeView.SelectedItem == null)
            {
                AppOrModIsSelected = false;
                return;
            }
            AppOrModIsSelected = true;
        }
        #endregion

        #region Move Applications/Modules

        /// <summary>
        /// An application moves within ap_Applications. A module moves only within its parent's
        /// GenerationModules, with the parent found through the recorded module container. No
        /// refresh or event follows.
        /// </summary>
        public void MoveToTop()
        {

            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                CollectionHelperMethods.MoveItemsTop<AB_GenerationApplicationEntity>(this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity, ap_Applications);
            }

            else if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationModuleEntity)
            {
                AB_GenerationModuleEntity selectedMod = this.ApplicationManagerTreeView.SelectedItem as AB_GenerationModuleEntity;
                AB_GenerationApplicationEntity selectedModParentApp = this._GetParentAppForTreeViewItem(this._SelectedTreeViewItem);
                CollectionHelperMethods.MoveItemsTop<AB_GenerationModuleEntity>(selectedMod, selectedModParentApp.GenerationModules);
            }

        }

        /// <summary>
        /// Same dispatch as MoveToTop, moving one position up.
        /// </summary>
        public void MoveUp()
        {
            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                CollectionHelperMethods.MoveItemsUp<AB_GenerationApplicationEntity>(this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity, ap_Applications);
            }

            else if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationModuleEntity)
            {
                AB_GenerationModuleEntity selectedMod = this.ApplicationManagerTreeView.SelectedItem as AB_GenerationModuleEntity;
                AB_GenerationApplicationEntity selectedModParentApp = this._GetParentAppForTreeViewItem(this._SelectedTreeViewItem);
                CollectionHelperMethods.MoveItemsUp<AB_GenerationModuleEntity>(selectedMod, selectedModParentApp.GenerationModules);
            }
        }

        /// <summary>
        /// Same dispatch as MoveToTop, moving one position down.
        /// </summary>
        public void MoveDown()
        {
            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                CollectionHelperMethods.MoveItemsDown<AB_GenerationApplicationEntity>(this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity, ap_Applications);
            }

            else if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationModuleEntity)
            {
                AB_GenerationModuleEntity selectedMod = this.ApplicationManagerTreeView.SelectedItem as AB_GenerationModuleEntity;
                AB_GenerationApplicationEntity selectedModParentApp = this._GetParentAppForTreeViewItem(this._SelectedTreeViewItem);
                CollectionHelperMethods.MoveItemsDown<AB_GenerationModuleEntity>(selectedMod, selectedModParentApp.GenerationModules);
            }
        }

        /// <summary>
        /// Same dispatch as MoveToTop, moving to the end of the owning collection.
        /// </summary>
        public void MoveToBottom()
        {
            if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationApplicationEntity)
            {
                CollectionHelperMethods.MoveItemsBottom<AB_GenerationApplicationEntity>(this.ApplicationManagerTreeView.SelectedItem as AB_GenerationApplicationEntity, ap_Applications);
            }

            else if (this.ApplicationManagerTreeView.SelectedItem is AB_GenerationModuleEntity)
            {
                AB_GenerationModuleEntity selectedMod = this.ApplicationManagerTreeView.SelectedItem as AB_GenerationModuleEntity;
                AB_GenerationApplicationEntity selectedModParentApp = this._GetParentAppForTreeViewItem(this._SelectedTreeViewItem);
                CollectionHelperMethods.MoveItemsBottom<AB_GenerationModuleEntity>(selectedMod, selectedModParentApp.GenerationModules);
            }
        }
        #endregion

        #region Commands

        private void DeleteApplicationCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Delete command, handled by the confirm-then-remove logic above.
            this.DeleteSelectedItem();
        }

        /// <summary>
        /// Enabled whenever anything is selected, whether an application or a module.
        /// </summary>
        private void DeleteApplicationCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            //check if app selected or module selected in the treeview
            e.CanExecute = (this.ApplicationManagerTreeView.SelectedItem == null ? false : true);
        }
        #endregion

        #endregion

    }
}
