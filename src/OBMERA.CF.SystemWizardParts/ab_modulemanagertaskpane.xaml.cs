/*
 * A WPF task pane that shows the generation modules held by a shared wizard object, either in a
 * data grid or in a tree view, depending on a constructor flag. It lets the user delete, select,
 * expand, collapse and drag those modules. Deletions go through the shared object's
 * am_RemoveModule or am_RemoveAllModules, and ae_ModulesCollectionChanged is then raised so
 * listeners can refresh. Adding modules to an application is left to subscribers: the menu
 * handlers only raise AddSelectedModulesToApp or AddAllModulesToApp with the clicked application.
 * The mouse handlers share startPoint and draggingItem to tell a drag apart from a plain click on
 * an already selected row.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace OBMERA.CF.SystemWizardParts
{
    public partial class AB_ModuleManagerTaskPane : AB_TaskPanePresenter
    {
        /// <summary>
        /// Holds the modules that the drag handler scans for selected entries not yet added to an
        /// application; its default is null.
        /// </summary>
        public static readonly DependencyProperty ap_ModulesProperty =
            DependencyProperty.Register("ap_Modules", typeof(ObservableCollection<AB_GenerationModuleEntity>), typeof(AB_ModuleManagerTaskPane), new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to false; in this class only am_LoadInitialTaskPaneData sets it, and only to
        /// true in grid mode.
        /// </summary>
        public static readonly DependencyProperty ap_HasModulesProperty =
            DependencyProperty.Register("ap_HasModules", typeof(bool), typeof(AB_ModuleManagerTaskPane), new UIPropertyMetadata(false));

        /// <summary>
        /// Chooses tree-view mode over data-grid mode, which changes which template parts stay
        /// visible, where deletion reads its selection and how delete CanExecute is decided.
        /// </summary>
        public static readonly DependencyProperty ShowTreeViewProperty =
            DependencyProperty.Register("ShowTreeView", typeof(bool), typeof(AB_ModuleManagerTaskPane), new UIPropertyMetadata(false));

        /// <summary>
        /// Filled from the system entity's GenerationApplications when the pane loads.
        /// </summary>
        public static readonly DependencyProperty ApplicationsProperty =
            DependencyProperty.Register("Applications", typeof(ObservableCollection<AB_GenerationApplicationEntity>), typeof(AB_ModuleManagerTaskPane), new UIPropertyMetadata(null));

        /// <summary>
        /// Mouse position relative to the window root at the last left or right press; the move
        /// handler measures drag distance from it.
        /// </summary>
        private Point startPoint;

        public AB_GenerationWizardShared _SharedObject { get; set; }

        public ObservableCollection<AB_GenerationModuleEntity> ap_Modules
        {
            get { return (ObservableCollection<AB_GenerationModuleEntity>)GetValue(ap_ModulesProperty); }
            set { SetValue(ap_ModulesProperty, value); }
        }

        public bool ap_HasModules
        {
            get { return (bool)GetValue(ap_HasModulesProperty); }
            set { SetValue(ap_HasModulesProperty, value); }
        }

        public bool ShowTreeView
        {
            get { return (bool)GetValue(ShowTreeViewProperty); }
            set { SetValue(ShowTreeViewProperty, value); }
        }

        public ObservableCollection<AB_GenerationApplicationEntity> Applications
        {
            get { return (ObservableCollection<AB_GenerationApplicationEntity>)GetValue(ApplicationsProperty); }
            set { SetValue(ApplicationsProperty, value); }
        }


        public AB_ModuleManagerTaskPane(AB_GenerationWizardShared sharedObject, bool showTreeView = false)
        {
            _SharedObject = sharedObject;
            // Set before InitializeComponent, so it already holds the caller's value while the
            // markup loads.
            ShowTreeView = showTreeView;
            InitializeComponent();
            // Data loading and module pruning wait for Loaded, when the pane is in the visual
            // tree.
            Loaded += new RoutedEventHandler(AB_ModuleManagerTaskPane_Loaded);
        }

        /// <summary>
        /// Each call adds three new bindings, so calling it twice without RemoveCommandBindings in
        /// between registers every handler twice.
        /// </summary>
        public void SetCommandBindings()
        {
            this.CommandBindings.Add(new CommandBinding(WizardCommands.DeleteSelectedModules, DeleteSelectedModulesCmd_Executed, DeleteSelectedModulesCmd_CanExecute));
            this.CommandBindings.Add(new CommandBinding(WizardCommands.ExpandAll, ExpandModulesCmd_Executed, ExpandModulesCmd_CanExecute));
            this.CommandBindings.Add(new CommandBinding(WizardCommands.CollapseAll, CollapseModulesCmd_Executed, CollapseModulesCmd_CanExecute));
        }

        public void RemoveCommandBindings()
        {
            // Clears every binding on the pane, including any added outside SetCommandBindings.
            this.CommandBindings.Clear();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The results of FindName are dereferenced without a null check, so the template must
            // contain each named part; the close button and menu are always hidden, and the
            // auto-hide button only in grid mode.
            Button closeButton = Template.FindName("PART_BtnClose", this) as Button;
            closeButton.Visibility = Visibility.Hidden;

            if (!ShowTreeView)
            {
                Button toggleAutoHideButton = Template.FindName("PART_BtnToggleAutoHide", this) as Button;
                toggleAutoHideButton.Visibility = Visibility.Hidden;
            }
            Menu menu = Template.FindName("PART_TaskPaneMenu", this) as Menu;
            menu.Visibility = Visibility.Hidden;
            ContextMenu.Visibility = Visibility.Hidden;
        }

        protected override void am_SetParentProperties()
        {
            // The pane asks for a height of 200 when docked to the top or bottom and a width of
            // 245 when docked to the left or right.
            ap_Title = Properties.DescriptionResource.ModuleManager;
            ap_PreferredHeightIfDockedToTopOrBottom = 200;
            ap_PreferredWidthIfDockedToLeftOrRight = 245;
        }

        void AB_ModuleManagerTaskPane_Loaded(object sender, RoutedEventArgs e)
        {
            am_LoadInitialTaskPaneData();

            Applications = _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications;
            ModuleDataGrid.am_SetDataPresentationStyle(TryFindResource("ModuleDataGridStyle") as Style);
            ModuleDataGrid.ap_OverrideDefaultDragDropBehavior = true;

            // Modules whose ap_IsLoaded is false are removed every time Loaded fires. ToList takes
            // a snapshot first, so the collection is not enumerated live while am_RemoveModule
            // runs on each entry.
            foreach (AB_GenerationModuleEntity me in _SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Where(me => !me.ap_IsLoaded).ToList())
            {
                _SharedObject.am_RemoveModule(me);
            }
        }

        public override void am_LoadInitialTaskPaneData()
        {
            // In tree mode ap_HasModules is left at its current value.
            if (!ShowTreeView)
            {
                ap_HasModules = true;
            }
        }

        /// <summary>
        /// Raised once after a confirmed delete of selected modules or of all modules, not once per
        /// module.
        /// </summary>
        public event EventHandler ae_ModulesCollectionChanged;

        private void DeleteMMBtn_Click(object sender, RoutedEventArgs e)
        {
            DeleteSelectedModules();
        }

        public void DeleteSelectedModules()
        {
            // Targets are copied into a new list first, so the grid's selection is not enumerated
            // while modules are being removed. In tree mode at most one module is taken: the
            // selected item, and only if it is a module entity.
            List<AB_GenerationModuleEntity> modules = new List<AB_GenerationModuleEntity>();
            if (ShowTreeView)
            {
                if (ModuleTreeView.SelectedItem != null && ModuleTreeView.SelectedItem is AB_GenerationModuleEntity)
                {
                    modules.Add(ModuleTreeView.SelectedItem as AB_GenerationModuleEntity);
                }
            }
            else
            {
                if (ModuleDataGrid.ap_SelectedItems != null)
                {
                    foreach (AB_GenerationModuleEntity me in ModuleDataGrid.ap_SelectedItems)
                    {
                        modules.Add(me);
                    }
                }
            }

            // With nothing to delete the method returns without asking the user.
            if (modules.Count == 0) return;

            if (MessageBox.Show(Properties.DescriptionResource.AreYouSureDeleteModule, Properties.DescriptionResource.Delete, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                foreach (AB_GenerationModuleEntity me in modules)
                {
                    _SharedObject.am_RemoveModule(me);
                }
                // Sender is the pane, with a fresh RoutedEventArgs rather than any incoming
                // arguments.
                if (ae_ModulesCollectionChanged != null) ae_ModulesCollectionChanged.Invoke(this, new RoutedEventArgs());
            }
        }

        private void DeleteAllBtn_Click(object sender, RoutedEventArgs e)
        {
            // The && short-circuits, so the confirmation box appears only when the collection
            // holds at least one module.
            if ((_SharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count > 0) && (MessageBox.Show(Properties.DescriptionResource.AreYouSureDeleteAllModules, Properties.DescriptionResource.Delete, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes))
            {
                _SharedObject.am_RemoveAllModules();
                if (ae_ModulesCollectionChanged != null) ae_ModulesCollectionChanged.Invoke(this, e);
            }
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; both false and null lead to collapsing.
            if (((ToggleButton)sender).IsChecked == true)
            {
                ExpandModules();
            }
            else
            {
                CollapseModules();
            }
        }

        /// <summary>
        /// Only top-level items are expanded. ContainerFromItem returns null for items whose
        /// containers have not been generated yet, and those items are skipped.
        /// </summary>
        public void ExpandModules()
        {
            foreach (object obj in ModuleTreeView.Items)
            {
                TreeViewItem item = ModuleTreeView.ItemContainerGenerator.ContainerFromItem(obj) as TreeViewItem;
                if (item != null)
                {
                    item.IsExpanded = true;
                }
            }
        }

        public void CollapseModules()
        {
            foreach (object obj in ModuleTreeView.Items)
            {
                TreeViewItem item = ModuleTreeView.ItemContainerGenerator.ContainerFromItem(obj) as TreeViewItem;
                if (item != null)
                {
                    item.IsExpanded = false;
                }
            }
        }

        public event RoutedEventHandler ae_TreeViewSelectionChanged;
        /// <summary>
        /// Forwards the tree's sender and event arguments unchanged to subscribers.
        /// </summary>
        private void ModuleTreeView_Selected(object sender, RoutedEventArgs e)
        {
            if (ae_TreeViewSelectionChanged != null)
            {
                ae_TreeViewSelectionChanged(sender, e);
            }
        }

        private void ModuleListBox_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;
            // A drag begins only while the left or right button is down and the pointer has moved
            // past the system minimum on either axis. For example, with a minimum of 4, a press at
            // (100,50) and a move to (106,50) give diff.X = -6, and since 6 > 4 the drag starts.
            if (e.LeftButton == MouseButtonState.Pressed ||
                e.RightButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    List<AB_GenerationModuleEntity> modules = new List<AB_GenerationModuleEntity>();
                    foreach (AB_GenerationModuleEntity module in ap_Modules)
                    {
                        // This uses each entity's IsSelected flag, which SelectAllBtn_Click sets,
                        // rather than the grid's ap_SelectedItems; modules already added to an
                        // application are left out. The list may be empty and the drag still
                        // starts.
                        if (module.IsSelected && !module.AddedToApplication) modules.Add(module);
                    }

                    // DataObject built from an object uses that object's type as the data format,
                    // so drop targets retrieve the list by the List<AB_GenerationModuleEntity>
                    // type; DoDragDrop offers only Move and returns when the drop ends.
                    DataObject data = new DataObject(modules);
                    DragDrop.DoDragDrop(ModuleDataGrid, data, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// The grid row pressed with the left button while its item was already selected; set on
        /// mouse down and checked on mouse up.
        /// </summary>
        private DependencyObject draggingItem { get; set; }

        private void ModuleListBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right)
            {
                startPoint = e.GetPosition(null);
            }
            if (e.ChangedButton == MouseButton.Left)
            {
                DependencyObject depObj;
                // A Run is a content element rather than a Visual, so VisualTreeHelper cannot walk
                // up from it; its logical Parent is taken first.
                if (e.OriginalSource is System.Windows.Documents.Run)
                {
                    depObj = (e.OriginalSource as System.Windows.Documents.Run).Parent;
                }
                else
                {
                    depObj = (DependencyObject)e.OriginalSource;
                }
                while (depObj != null && !(depObj is DataGridRow))
                {
                    depObj = VisualTreeHelper.GetParent(depObj);
                }
                // Marking the press handled keeps the grid from collapsing a multi-row selection,
                // so that a following drag can carry every selected row.
                if ((depObj is DataGridRow) && ModuleDataGrid.ap_SelectedItems.Contains(((depObj as DataGridRow).DataContext)))
                {
                    draggingItem = depObj;
                    e.Handled = true;
                }
                // Clears any row remembered from an earlier press when this press did not land on
                // an already selected row.
                if (draggingItem != depObj) draggingItem = null;

            }
        }

        private void ModuleListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left && draggingItem != null)
            {
                DependencyObject depObj;
                if (e.OriginalSource is System.Windows.Documents.Run)
                {
                    depObj = (e.OriginalSource as System.Windows.Documents.Run).Parent;
                }
                else
                {
                    depObj = (DependencyObject)e.OriginalSource;
                }
                while (depObj != null && !(depObj is DataGridRow))
                {
                    depObj = VisualTreeHelper.GetParent(depObj);
                }

                // Release on the same row that was pressed, with no drag in between, narrows the
                // selection to that row's item, the effect a normal click would have had.
                if (depObj == draggingItem)
                {
                    ModuleDataGrid.ap_SelectedItems.Clear();
                    ModuleDataGrid.ap_SelectedItems.Add((depObj as DataGridRow).Item);
                }
            }
        }

        private void SelectAllBtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_GenerationModuleEntity me in ModuleDataGrid.ap_Items)
            {
                // Sets the entity flag on every item in ap_Items, not the grid's selection; an
                // unchecked or indeterminate button clears all flags.
                me.IsSelected = ((ToggleButton)sender).IsChecked == true ? true : false;
            }
        }

        private void ModuleDataGrid_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        public void StartBusyIndicator()
        {
            BusyIndicator.am_Go();
        }

        public void StopBusyIndicator()
        {
            BusyIndicator.am_Stop();
        }

        /// <summary>
        /// Carries the target application to subscribers, who do the actual adding.
        /// </summary>
        public delegate void AddModulesToApp(AB_GenerationApplicationEntity application);
        public event AddModulesToApp AddSelectedModulesToApp;
        public event AddModulesToApp AddAllModulesToApp;

        private void AddSelectedMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The application comes from the clicked element's DataContext; if that is not an
            // application entity, the as-cast gives null and subscribers receive null.
            AB_GenerationApplicationEntity app = (sender as FrameworkElement).DataContext as AB_GenerationApplicationEntity;
            if (AddSelectedModulesToApp != null) AddSelectedModulesToApp(app);
        }

        private void AddAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            AB_GenerationApplicationEntity app = (sender as FrameworkElement).DataContext as AB_GenerationApplicationEntity;
            if (AddAllModulesToApp != null) AddAllModulesToApp(app);
        }

        private void DeleteSelectedModulesCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DeleteSelectedModules();
        }

        private void ExpandModulesCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ExpandModules();
        }

        private void CollapseModulesCmd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            CollapseModules();
        }

        private void DeleteSelectedModulesCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ShowTreeView)
            {
                var item = ModuleTreeView.SelectedItem;
                // Any tree selection other than an AB_WizardStep enables the command, although
                // DeleteSelectedModules acts only when the selection is a module entity.
                if (item == null || item is AB_WizardStep)
                {
                    e.CanExecute = false;
                }
                else
                {
                    e.CanExecute = true;
                }
            }
            else
            {
                if (ModuleDataGrid.ap_SelectedItems.Count > 0)
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.CanExecute = false;
                }

            }
        }

        private void ExpandModulesCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Expand and collapse are always enabled in both modes.
            e.CanExecute = true;
        }

        private void CollapseModulesCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
    }

}
