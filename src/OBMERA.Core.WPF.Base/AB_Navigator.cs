/*
 * A templated WPF control that lists applications and their modules in one of four switchable
 * views: a large-icon list, a small-icon list, a tree, and an expander control. It also shows a
 * favorites list and a text filter. am_LoadAppsAndModules hides modules not meant for the
 * navigator, drops applications left empty, sorts modules by DisplaySequence, keeps a deep-cloned
 * snapshot for filtering and fills every view. A user selection in any view reaches
 * _SignalModuleChanged, which raises ae_SelectedModuleHasChanged (a listener can veto it) and then
 * mirrors the choice into the other views with their change handlers detached. The flags
 * _DoNotSignalModuleChanged and _LoadingAppAndModules silence those handlers during programmatic
 * selection. Calls made before Loaded are queued and replayed by reflection, and template parts
 * are looked up in OnApplyTemplate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_Navigator : Control
    {
        /// <summary>
        /// Visibility of the template's collapse-all button;
        /// _setExpandCollapseTreeViewButtonVisibility sets it. It defaults to Collapsed, so the
        /// button stays hidden until tree mode is entered.
        /// </summary>
        public static readonly DependencyProperty ap_CollapseTreeViewItemsButtonVisibilityProperty = DependencyProperty.Register("ap_CollapseTreeViewItemsButtonVisibility", typeof(Visibility), typeof(AB_Navigator), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty ap_ExpandTreeViewItemsButtonVisibilityProperty = DependencyProperty.Register("ap_ExpandTreeViewItemsButtonVisibility", typeof(Visibility), typeof(AB_Navigator), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// Set by _SetFilteredResults to Visible when a filter or reload yields no applications,
        /// and to Collapsed otherwise.
        /// </summary>
        public static readonly DependencyProperty ap_NoModulesFoundVisibilityProperty = DependencyProperty.Register("ap_NoModulesFoundVisibility", typeof(Visibility), typeof(AB_Navigator), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty ap_NoModulesFoundTextProperty = DependencyProperty.Register("ap_NoModulesFoundText", typeof(string), typeof(AB_Navigator), new PropertyMetadata(Properties.DescriptionResource.NoModulesFound));
        /// <summary>
        /// Bound collection of favorite modules, rebuilt in place by _SetNavigatorFavorites from
        /// the static favorites list of AB_FrameworkViewModel. It starts null and is created on the
        /// first rebuild.
        /// </summary>
        public static readonly DependencyProperty ap_NavigatorFavoritesProperty = DependencyProperty.Register("ap_NavigatorFavorites", typeof(ObservableCollection<AB_ModuleEntity>), typeof(AB_Navigator), new PropertyMetadata(null));
        /// <summary>
        /// Initialised in OnApplyTemplate from the user setting NavigatorFavoritesVisible. The
        /// expander handler writes the actual expander state back to that setting.
        /// </summary>
        public static readonly DependencyProperty ap_NavigatorFavoritesIsExpandedProperty = DependencyProperty.Register("ap_NavigatorFavoritesIsExpanded", typeof(bool), typeof(AB_Navigator), new PropertyMetadata(false));

        

        public Visibility ap_CollapseTreeViewItemsButtonVisibility
        {
            get { return (Visibility)GetValue(ap_CollapseTreeViewItemsButtonVisibilityProperty); }
            set { SetValue(ap_CollapseTreeViewItemsButtonVisibilityProperty, value); }
        }
        public Visibility ap_ExpandTreeViewItemsButtonVisibility
        {
            get { return (Visibility)GetValue(ap_ExpandTreeViewItemsButtonVisibilityProperty); }
            set { SetValue(ap_ExpandTreeViewItemsButtonVisibilityProperty, value); }
        }
        
        public Visibility ap_NoModulesFoundVisibility
        {
            get { return (Visibility)GetValue(ap_NoModulesFoundVisibilityProperty); }
            set { SetValue(ap_NoModulesFoundVisibilityProperty, value); }
        }        

        public string ap_NoModulesFoundText
        {
            get { return (string)GetValue(ap_NoModulesFoundTextProperty); }
            set { SetValue(ap_NoModulesFoundTextProperty, value); }
        }

        public ObservableCollection<AB_ModuleEntity> ap_NavigatorFavorites
        {
            get { return (ObservableCollection<AB_ModuleEntity>)GetValue(ap_NavigatorFavoritesProperty); }
            set { SetValue(ap_NavigatorFavoritesProperty, value); }
        }

        public bool ap_NavigatorFavoritesIsExpanded
        {
            get { return (bool)GetValue(ap_NavigatorFavoritesIsExpandedProperty); }
            set { SetValue(ap_NavigatorFavoritesIsExpandedProperty, value); }
        }

        /// <summary>
        /// Current view mode. Only the four view-button click handlers set it, and the tree-only
        /// operations, such as expand/collapse all and carrying the list selection into the tree,
        /// check it first.
        /// </summary>
        internal AB_NavigatorDisplayMode ap_DisplayMode { get; private set; }

        /// <summary>
        /// Routed commands registered with this control type as owner, for opening a module in a
        /// new tab and for adding a module to the favorites.
        /// </summary>
        public static RoutedCommand ac_OpenModuleInNewTab = new RoutedCommand("OpenInNewTab", typeof(AB_Navigator));
        public static RoutedCommand ac_AddToNavigatorFavorites = new RoutedCommand("AddFavorite", typeof(AB_Navigator));

        /// <summary>
        /// This method handles the ModuleChanged event for the AB_Navigator General state
        /// </summary>
        /// <param name="ModuleNumber"> Module number</param>
        /// <param name="ApplicationNumber"> Application Number</param>
        /// <param name="ModEntity"> Module Entity</param>
        /// <param name="e"> Handled event arguments, set e.Handled to true to prevent module change</param>
        public delegate void ad_SelectedModuleChanged(int ModuleNumber, int ApplicationNumber, AB_ModuleEntity ModEntity, HandledEventArgs e = null);
        /// <summary>
        /// This event is raised when the selected module changes
        /// </summary>
        public event ad_SelectedModuleChanged ae_SelectedModuleHasChanged;

        /// <summary>
        /// If true, Module Name will be replaced with Module Description
        /// </summary>
        public bool ap_ReplaceModuleNameWithModuleDescription { get; set; }
        
        /// <summary>
        /// Module last accepted as current. Reloads and filtering use it to restore the selection,
        /// and _SignalModuleChanged puts the previous value back when a listener sets Handled.
        /// </summary>
        public AB_ModuleEntity _SelectedModule;

        /// <summary>
        /// Calls made before the first Loaded event, stored as a method plus arguments.
        /// AB_Navigator_Loaded replays them in order and then clears the list.
        /// </summary>
        private readonly List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();

        /// <summary>
        /// Cached delegate instances, so that the very same delegates are added in
        /// myNavigationPaneButton_Click and removed in hideNavigationPane.
        /// </summary>
        private MouseButtonEventHandler mbEventHandler = null;
        private DependencyPropertyChangedEventHandler visibilityEventHandler = null;

        #region Constructors and Destructor
        public AB_Navigator()
        {
            // A resource reference rather than a fixed style, so the default style is looked up
            // dynamically in the resources available to the control.
            SetResourceReference(StyleProperty, "AB_NavigatorDefaultStyle");
            Loaded += AB_Navigator_Loaded;            

            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            Unloaded += AB_Navigator_Unloaded;
            // The view model instance is used for the async favorites requests. The favorites
            // events themselves are static, so every navigator instance subscribes to the same
            // events and refreshes its own list.
            _frameworkViewModel = new AB_FrameworkViewModel();
            _SubscribeFavoritesEvents();
        }

        /// <summary>
        /// The finalizer removes the static subscriptions as well. Removing a handler that is not
        /// subscribed is a no-op for .NET events, so this can follow an earlier unsubscribe from
        /// Unloaded.
        /// </summary>
        ~AB_Navigator()
        {
            _UnsubscribeFavoritesEvents();
        }

        /// <summary>
        /// Attaches this instance to the static favorites events of AB_FrameworkViewModel. All
        /// three handlers end in a full rebuild through _SetNavigatorFavorites.
        /// </summary>
        private void _SubscribeFavoritesEvents()
        {
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted += _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded += new AB_FrameworkViewModel.ad_NavigatorFavoritesChanged(_NavigatorFavoriteAdded);
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted += new AB_FrameworkViewModel.ad_NavigatorFavoritesChanged(_NavigatorFavoriteDeleted);
        }

        /// <summary>
        /// Each new delegate compares equal to the one added earlier because it has the same target
        /// and method, so -= removes the original subscription.
        /// </summary>
        private void _UnsubscribeFavoritesEvents()
        {
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted -= _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded -= new AB_FrameworkViewModel.ad_NavigatorFavoritesChanged(_NavigatorFavoriteAdded);
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted -= new AB_FrameworkViewModel.ad_NavigatorFavoritesChanged(_NavigatorFavoriteDeleted);
        }

        /// <summary>
        /// Unloaded drops the static subscriptions and AB_Navigator_Loaded adds them back. A
        /// navigator that leaves and re-enters the visual tree therefore resumes favorites updates.
        /// </summary>
        private void AB_Navigator_Unloaded(object sender, RoutedEventArgs e)
        {
            _UnsubscribeFavoritesEvents();
        }

        /// <summary>
        /// The deleted entity is not used. The whole bound list is rebuilt from the static
        /// favorites collection instead.
        /// </summary>
        private void _NavigatorFavoriteDeleted(AB_NavigatorItemEntity entity)
        {
            _SetNavigatorFavorites();
        }

        /// <summary>
        /// After a rebuild the favorites expander is opened so the new entry is visible. The
        /// expander is null before the template is applied or when the template lacks that part.
        /// </summary>
        private void _NavigatorFavoriteAdded(AB_NavigatorItemEntity entity)
        {
            _SetNavigatorFavorites();

            if (ap_NavigatorFavoritesExpander != null)
                ap_NavigatorFavoritesExpander.IsExpanded = true;
        }

        private void _SelectNavigatorFavoritesCompleted(object sender, AB_SelectCompletedEventArgs eventArgs)
        {
            _SetNavigatorFavorites();
        }

        /// <summary>
        /// Rebuilds the bound favorites by resolving each static favorite entry to a module entity
        /// through am_GetModuleEntity, keeping list order. Entries that resolve to null are
        /// skipped. For example, with three stored favorites where one names a module the view
        /// model cannot find, the bound list ends up with two modules.
        /// </summary>
        private void _SetNavigatorFavorites()
        {
            // Favorites            
            if (ap_NavigatorFavorites == null)
                ap_NavigatorFavorites = new ObservableCollection<AB_ModuleEntity>();

            // Clears the existing collection instead of assigning a new one, so bindings to
            // ap_NavigatorFavorites keep observing the same instance.
            ap_NavigatorFavorites.Clear();

            // The lock is taken on the static collection object itself. Any other code that locks
            // that same object cannot run at the same time as this loop.
            lock (AB_FrameworkViewModel.ap_NavigatorFavorites)
            {
                foreach (AB_NavigatorItemEntity f in AB_FrameworkViewModel.ap_NavigatorFavorites)
                {
                    var module = AB_FrameworkViewModel.am_GetModuleEntity(f.ap_ApplicationNumber, f.ap_ModuleNumber);
                    if (module == null)
                    continue;

                    ap_NavigatorFavorites.Add(module);
                }
            }

            
        }
        #endregion Constructors and Destructor

        #region Overrides
        /// <summary>
        /// Looks up the named template parts, wires their events, restores the saved view mode and
        /// requests the favorites. All of it runs inside a try with an empty catch. If any step
        /// throws, such as a failed cast or a required part that is missing, the remaining steps
        /// are skipped and no error surfaces.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            try
            {
                // The expand/collapse buttons are looked up with as and null-checked, so templates
                // may omit them. Both buttons share one click handler that tells them apart by
                // sender.
                ap_ExpandTreeViewItemsButton = Template.FindName("bExpand", this) as Button;
                ap_CollapseTreeViewItemsButton = Template.FindName("bCollapse", this) as Button;

                if (ap_ExpandTreeViewItemsButton != null)
                {
                    ap_ExpandTreeViewItemsButton.Click += _expandcollapseTreeViewItemsButtonOnClick;
                }
                if (ap_CollapseTreeViewItemsButton != null)
                {
                    ap_CollapseTreeViewItemsButton.Click += _expandcollapseTreeViewItemsButtonOnClick;
                }

                // These parts use direct casts. A part of the wrong type throws
                // InvalidCastException, and a missing part yields null, which fails at its first
                // use below.
                ap_appListBox = (ListBox)Template.FindName("appListBox", this);
                ap_ModListBox = (ListBox)Template.FindName("ModListBox", this);
                ap_navTreeView = (TreeView)Template.FindName("navTreeView", this);
                ap_ExpanderNavigator = (AB_ExpanderNavigatorControl)Template.FindName("ExpanderNavigator", this);
                ap_ButtonExpanderNavigator = (RadioButton)Template.FindName("ButtonExpanderNavigator", this);
                if (ap_ButtonExpanderNavigator != null)
                    ap_ButtonExpanderNavigator.Click += ButtonExpanderView_Click;

                // The search box accepts at most 50 characters. Its Search event applies the
                // filter and its ae_Clear event restores the unfiltered list.
                ap_FilterTextBox = (AB_SearchTextBox) Template.FindName("PART_FilterTextBox", this);
                ap_FilterTextBox.MaxLength = 50;
                ap_FilterTextBox.LabelText = Properties.DescriptionResource.SearchModules;
                ap_FilterTextBox.IsSearchEnabled = true;
                ap_FilterTextBox.IsEnabled = true;
                ap_FilterTextBox.Search += ap_FilterTextBox_Search;
                ap_FilterTextBox.ae_Clear += ap_FilterTextBox_ae_Clear;

                resetView = (Button)Template.FindName("ResetView", this);
                resetView.Click += resetView_Click;

                ap_OverFlowToolBar = (ToolBar)Template.FindName("OverFlowToolBar", this);
                ap_gridSplitter = (GridSplitter) Template.FindName("gridSplitter", this);
                ap_viewToolBar = (ToolBar)Template.FindName("viewToolBar", this);
                ap_mySidebarControl = (DockPanel)Template.FindName("mySidebarControl", this);
                ap_LayoutRoot = (Grid)Template.FindName("LayoutRoot", this);
                ap_navTitleBorder = (Border)Template.FindName("navTitleBorder", this);
                ap_myNavigationPaneButton = (Button)Template.FindName("myNavigationPaneButton", this);
                ap_myNavigationPaneControl = (AB_NavigationPaneControl)Template.FindName("myNavigationPaneControl", this);

                _AppNameTextBlock = (TextBlock)Template.FindName("PART_AppNameTextBlock", this);
               
                ap_LargeIconButton = (RadioButton)Template.FindName("LargeIconButton", this);
                ap_SmallIconButton = (RadioButton)Template.FindName("SmallIconButton", this);
                ap_TreeViewButton = (RadioButton)Template.FindName("TreeViewButton", this);
                _myNavigationBorder1 = (Border)Template.FindName("myNavigationBorder1", this);
                ap_NavigatorFavoritesExpander = (Expander)Template.FindName("PART_NavigatorFavoritesExpander", this);
                ap_NavigatorFavoritesPanel = (StackPanel)Template.FindName("NavigatorFavoritesPanel", this);
                ap_NavigatorFavoritesListView = (ListBox)Template.FindName("NavigatorFavoritesList", this);

                // These handlers are attached without null checks, so the app list, overflow
                // toolbar and navigation-pane button are required parts.
                ap_appListBox.SizeChanged += appListBox_SizeChanged;
                ap_OverFlowToolBar.PreviewMouseUp += OverFlowToolBar_PreviewMouseUp;
                ap_appListBox.SelectionChanged += LoadMods;
                SizeChanged += UserControl_SizeChanged;
                ap_myNavigationPaneButton.Click += myNavigationPaneButton_Click;

                if (ap_LargeIconButton != null)
                    ap_LargeIconButton.Click += LargeIconButton_Click;
                if (ap_SmallIconButton != null)
                    ap_SmallIconButton.Click += SmallIconButton_Click;
                if (ap_TreeViewButton != null)
                    ap_TreeViewButton.Click += TreeViewButton_Click;

                if (ap_NavigatorFavoritesExpander != null)
                {
                    ap_NavigatorFavoritesExpander.Expanded += NavigatorFavoritesExpander_OnExpanded;
                    ap_NavigatorFavoritesExpander.Collapsed += NavigatorFavoritesExpander_OnExpanded;
                }

                // A very high ZIndex keeps the navigation pane drawn above its sibling elements in
                // the same panel when it is shown.
                Panel.SetZIndex(ap_myNavigationPaneControl, 99999);

                ap_ModListBox.SelectionChanged += ModListBox_SelectionChanged;
                ap_navTreeView.SelectedItemChanged += navTreeView_SelectedItemChanged;
                // The tree and the expander view start hidden. The display-mode switch below makes
                // the view for the saved mode visible.
                ap_navTreeView.Visibility = Visibility.Hidden;

                if (ap_ExpanderNavigator != null)
                {
                    ap_ExpanderNavigator.ae_ExpanderNavigatorSelectionChanged += ap_ExpanderNavigator_ae_ExpanderNavigatorSelectionChanged;
                    ap_ExpanderNavigator.Visibility = Visibility.Hidden;
                }
                if (ap_NavigatorFavoritesListView != null)
                {
                    ap_NavigatorFavoritesListView.SelectionChanged += NavigatorFavorites_SelectionChanged;
                    // The handler is added for ButtonBase.ClickEvent on the list itself, so clicks
                    // bubbling up from any button inside a favorite item arrive here.
                    // NavigatorFavoritesRemoveButton_Click then checks OriginalSource.
                    ap_NavigatorFavoritesListView.AddHandler(ButtonBase.ClickEvent,
                                                            new RoutedEventHandler(NavigatorFavoritesRemoveButton_Click));
                }
                // Restores the view mode stored in AB_SystemController.ap_NavigatorView by
                // checking the matching radio button and calling its click handler directly.
                // Passing null event args works because these handlers do not read them. If a
                // button is absent, the mode stays unset.
                switch (AB_SystemController.ap_NavigatorView)
                {
                    case AB_NavigatorDisplayMode.LargeIcon:
                        if (ap_LargeIconButton != null)
                        {
                            ap_LargeIconButton.IsChecked = true;
                            LargeIconButton_Click(this, null);
                        }
                        break;
                    case AB_NavigatorDisplayMode.SmallIcon:
                        if (ap_SmallIconButton != null)
                        {
                            ap_SmallIconButton.IsChecked = true;
                            SmallIconButton_Click(this, null);
                        }
                        break;
                    case AB_NavigatorDisplayMode.TreeView:
                        if (ap_TreeViewButton != null)
                        {
                            ap_TreeViewButton.IsChecked = true;
                            TreeViewButton_Click(this, null);
                        }
                        break;
                    case AB_NavigatorDisplayMode.Expander:
                        if (ap_ButtonExpanderNavigator != null)
                        {
                            ap_ButtonExpanderNavigator.IsChecked = true;
                            ButtonExpanderView_Click(this, null);
                        }
                        break;
                }

                ap_NavigatorFavoritesIsExpanded = Settings.Default.NavigatorFavoritesVisible;

                if (ap_ModListBox != null)
                {
                    // Marking the right-button preview as handled stops the module list from
                    // changing its selection on a right click.
                    ap_ModListBox.PreviewMouseRightButtonDown += _ModListBox_PreviewMouseRightButtonDown;
                }

                // The request is asynchronous. The bound favorites list is filled by
                // _SetNavigatorFavorites when the favorites events fire, not by this call.
                _frameworkViewModel.am_SelectNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs
                {
                    ap_UserID = AB_DataPropertyController.ap_Username,
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber
                });
            }
            catch
            {
               
            }
        }

        
        /// <summary>
        /// Acts only in tree mode and only on top-level application items. Each IsExpanded change
        /// raises that item's Expanded or Collapsed event, which recomputes which of the two
        /// buttons is visible.
        /// </summary>
        private void _expandcollapseTreeViewItemsButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ap_DisplayMode != AB_NavigatorDisplayMode.TreeView) return;
            bool isExpanded = sender == ap_ExpandTreeViewItemsButton;
            foreach (TreeViewItem item in ap_navTreeView.Items)
            {
                item.IsExpanded = isExpanded;
            }
        }

        private void _treeViewItemAppExpandedCollapsed(object sender, RoutedEventArgs routedEventArgs)
        {
            _setExpandCollapseTreeViewButtonVisibility();
        }

        /// <summary>
        /// Outside tree mode both buttons are hidden. In tree mode, the collapse button shows if at
        /// least one application item is expanded, and the expand button shows otherwise. For
        /// example, three applications with one expanded show Collapse, while all three collapsed
        /// show Expand.
        /// </summary>
        private void _setExpandCollapseTreeViewButtonVisibility()
        {
            if (ap_DisplayMode != AB_NavigatorDisplayMode.TreeView)
            {
                ap_CollapseTreeViewItemsButtonVisibility = Visibility.Collapsed;
                ap_ExpandTreeViewItemsButtonVisibility = Visibility.Collapsed;

                return;
            }

            bool atLeastOneIsExpanded = false;
            foreach (TreeViewItem item in ap_navTreeView.Items)
            {
                if (item.IsExpanded)
                {
                    atLeastOneIsExpanded = true;
                }
            }

            if (atLeastOneIsExpanded)
            {
                ap_CollapseTreeViewItemsButtonVisibility = Visibility.Visible;
                ap_ExpandTreeViewItemsButtonVisibility = Visibility.Collapsed;
            }
            else
            {
                ap_ExpandTreeViewItemsButtonVisibility = Visibility.Visible;
                ap_CollapseTreeViewItemsButtonVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Handles both Expanded and Collapsed, and saves the expander's current state to user
        /// settings straight away.
        /// </summary>
        private void NavigatorFavoritesExpander_OnExpanded(object sender, RoutedEventArgs routedEventArgs)
        {
            Settings.Default.NavigatorFavoritesVisible = ap_NavigatorFavoritesExpander.IsExpanded;
            Settings.Default.Save();
        }

        /// <summary>
        /// Any button click inside the favorites list lands here. The button's DataContext is cast
        /// directly to AB_ModuleEntity, so every button in a favorite item must be bound to a
        /// module.
        /// </summary>
        private void NavigatorFavoritesRemoveButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            var button = routedEventArgs.OriginalSource as Button;

            if (button == null)
                return;

            var entity = (AB_ModuleEntity) button.DataContext;

            // Rebuilds the local favorites list first, then asks the view model to delete the
            // stored favorite for the current user and system.
            _NavigatorFavoriteDeleted(new AB_NavigatorItemEntity
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_UserID = AB_DataPropertyController.ap_Username,
                ap_ApplicationNumber = entity.ApplicationNumber,
                ap_ModuleNumber = entity.ModuleNumber
            });

            _frameworkViewModel.am_DeleteNavigatorFavoritesAsync( new AB_NavigatorFavoritesInputArgs
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_ApplicationNumber = entity.ApplicationNumber,
                ap_ModuleNumber = entity.ModuleNumber,
                ap_UserID = AB_DataPropertyController.ap_Username
            } );
        }

        /// <summary>
        /// A favorite click opens the module, in a new tab when ap_OpenNewTabOnModuleChange is set
        /// and in place otherwise. It then mirrors the choice into the views without raising
        /// ae_SelectedModuleHasChanged.
        /// </summary>
        private void NavigatorFavorites_SelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (ap_NavigatorFavoritesListView.SelectedIndex > -1)
            {                
                var entity = (AB_ModuleEntity) selectionChangedEventArgs.AddedItems[0];            
            
                if(AB_DataPropertyController.ap_OpenNewTabOnModuleChange)
                    AB_SystemController.am_SetAppAndModuleInNewTab(entity.ApplicationNumber, entity.ModuleNumber, true);
                else
                    AB_SystemController.am_SetAppAndModule(entity.ApplicationNumber, entity.ModuleNumber, true);

                _SignalModuleChanged(entity, false);
                // Clearing the selection lets the same favorite be chosen again later. It
                // re-enters this handler with SelectedIndex -1, which the guard above ignores.
                ap_NavigatorFavoritesListView.SelectedIndex = -1;
            }
            
        }

        private void resetView_Click(object sender, RoutedEventArgs e)
        {            
            // Row 2 of LayoutRoot holds the application list. Setting its height to zero hides
            // that list until a reload or filter sets the height again.
            ap_LayoutRoot.RowDefinitions[2].Height = new GridLength(0);            
        }

        void ap_FilterTextBox_Search(object sender, RoutedEventArgs e)
        {
            am_FilterModules();
        }

        /// <summary>
        /// Restores the full application list. A new collection is built from _originalAppList so
        /// that the views never receive the snapshot collection itself.
        /// </summary>
        void ap_FilterTextBox_ae_Clear(object sender, RoutedEventArgs e)
        {
            _LoadingAppAndModules = true;
            _DoNotSignalModuleChanged = true;

            var temp = new ObservableCollection<AB_ApplicationEntity>();
            foreach (var app in _originalAppList)
            {
                temp.Add(app);
            }

            _SetFilteredResults(temp);
            _LoadingAppAndModules = false;
            _DoNotSignalModuleChanged = false;
        }
        
        /// <summary>
        /// Filters by case-insensitive substring match on ModuleName. Each application with matches
        /// is deep-cloned and keeps only its matching modules, so _originalAppList is left
        /// untouched. For example, with the search "inv", an application with modules "Invoices"
        /// and "Orders" becomes a clone holding only "Invoices", and applications with no match are
        /// left out.
        /// </summary>
        protected void am_FilterModules()
        {           
            // Both flags stay set while the views are rebuilt, so the selection events raised by
            // the rebuild do not signal a module change.
            _LoadingAppAndModules = true;
            _DoNotSignalModuleChanged = true;            

            string searchText = ap_FilterTextBox.Text.ToLowerInvariant();

            var temp = new ObservableCollection<AB_ApplicationEntity>();

            // Empty search text yields every application from the snapshot without cloning.
            if (searchText.Length == 0)
            {
                foreach (var o in _originalAppList)
                {
                    temp.Add(o);
                }
            }
            else
            {
                foreach (var o in _originalAppList)
                {
                    bool modulesFound = false;
                    AB_ApplicationEntity module = null;

                    foreach (var mod in o.Modules)
                    {
                        if (mod.ModuleName.ToLowerInvariant().Contains(searchText))
                        {
                            if (!modulesFound)
                            {
                                // The clone is made only on the first match within an application.
                                // Applications without matches cost no clone.
                                module = o.am_DataContractDeepClone();
                                module.Modules.Clear();
                                modulesFound = true;
                            }
                            module.Modules.Add(mod);
                        }
                    }
                    if (modulesFound) temp.Add(module);
                }
            }

            _SetFilteredResults(temp);            

            _LoadingAppAndModules = false;
            _DoNotSignalModuleChanged = false;
        }

        /// <summary>
        /// Pushes a result set into every view: the no-results text, tree, app list, expander
        /// control and the app-list row height. It then restores the selected module, or falls back
        /// to the first application.
        /// </summary>
        private void _SetFilteredResults(ObservableCollection<AB_ApplicationEntity> appsToLoad)
        {
            ap_NoModulesFoundVisibility = appsToLoad.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
            // The overflow toolbar is emptied here. appListBox_SizeChanged moves applications back
            // into it when they do not fit in row 2.
            ap_OverFlowToolBar.Items.Clear();

            am_ReloadTreeView(appsToLoad);

            // Setting the DataContext to null before assigning the new collection makes the app
            // list drop its old items before binding the new ones.
            ap_appListBox.DataContext = null;
            ap_appListBox.DataContext = appsToLoad;

            ap_ExpanderNavigator.am_LoadApplications(appsToLoad);
            int count = appsToLoad.Count;

            // Each application takes 35 pixels, up to five rows. For example, 3 applications give
            // 105.01, and 8 give 175.01. MaxHeight is set to count*35 plus the same small extra
            // (280.01 for 8), so the splitter can enlarge the row until every application fits.
            if (count < 5)
            {
                ap_LayoutRoot.RowDefinitions[2].Height = new GridLength(count * 35 + .010, GridUnitType.Pixel);
            }
            else
            {
                ap_LayoutRoot.RowDefinitions[2].Height = new GridLength(175.010, GridUnitType.Pixel);
            }

            ap_LayoutRoot.RowDefinitions[2].MaxHeight = count * 35 + .010;

            if (_SelectedModule != null)
            {
                // The match is on ModuleNumber alone, across all applications. Selection is
                // restored without signalling a change.
                if (appsToLoad.SelectMany(o => o.Modules).Any(o => o.ModuleNumber == _SelectedModule.ModuleNumber))
                    am_SetAppAndModule(_SelectedModule.ApplicationNumber, _SelectedModule.ModuleNumber, false);
                else if(appsToLoad.Count > 0)
                {
                    // Passing module number 0 selects the first application, and selects a module
                    // only if one in that application has number 0.
                    _SetSelectedItemForListBox(appsToLoad.FirstOrDefault().ApplicationNumber, 0);
                    _SetExpanderNavigatorSelectedItem(appsToLoad.FirstOrDefault().ApplicationNumber, 0);
                }
            }
        }

        /// <summary>
        /// This method will remove a module from the list of modules in the navigator
        /// </summary>
        /// <param name="applicationNumber"></param>
        /// <param name="moduleNumber"></param>
        public void am_RemoveModuleFromNavigator(int applicationNumber, int moduleNumber)
        {
            // Edits the unfiltered snapshot and then reapplies the current filter text, so the
            // removal shows in every view. SingleOrDefault throws InvalidOperationException if two
            // entries share the number.
            if (_originalAppList == null) return;

            var app = _originalAppList.Where(x => x.ApplicationNumber == applicationNumber).SingleOrDefault();
            if (app == null)
                return;

            var module = app.Modules.Where(x => x.ModuleNumber == moduleNumber).SingleOrDefault();
            if (module == null)
                return;

            app.Modules.Remove(module);

            am_FilterModules();
        }

        /// <summary>
        /// This method will remove an application from the list of applications in the navigator
        /// </summary>
        /// <param name="applicationNumber"></param>
        public void am_RemoveApplicationFromNavigator(int applicationNumber)
        {
            // Removes the whole application from the snapshot and refilters. Unknown numbers, or
            // calling before any load, change nothing.
            if (_originalAppList == null) return;

            var app = _originalAppList.Where(x => x.ApplicationNumber == applicationNumber).SingleOrDefault();
            if (app == null)
                return;

            _originalAppList.Remove(app);

            am_FilterModules();
        }

        void _ModListBox_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;            
        }
        #endregion Overrides

        #region Event Handlers and Methods

        /// <summary>
        /// This method is used to select a module without broadcasting it
        /// </summary>
        /// <param name="ApplicationNumber"></param>
        /// <param name="ModuleNumber"></param>
        private void _SetTreeViewSelectedItem(int ApplicationNumber, int ModuleNumber)
        {
            // Searches application items by ApplicationNumber, then their module items by
            // ModuleNumber, and selects the first match. Setting IsSelected raises
            // SelectedItemChanged, whose handler defers its work through the dispatcher. The
            // deferred work therefore reads the flags as they are when the queued action runs.
            bool found = false;
            foreach (TreeViewItem appItem in ap_navTreeView.Items)
            {
                if (appItem.DataContext is AB_ApplicationEntity &&
                    ((AB_ApplicationEntity)appItem.DataContext).ApplicationNumber == ApplicationNumber)
                {
                    foreach (TreeViewItem subAppItem in appItem.Items)
                    {
                        if (subAppItem.DataContext is AB_ModuleEntity &&
                            ((AB_ModuleEntity)subAppItem.DataContext).ModuleNumber == ModuleNumber)
                        {                            
                            subAppItem.IsSelected = true;
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }
            }
        }


        private void TreeViewButton_Click(object sender, RoutedEventArgs e)
        {
            // When switching into tree mode from a list mode, the list selection is first carried
            // into the tree with the suppression flag set.
            if (ap_DisplayMode != AB_NavigatorDisplayMode.TreeView && ap_ModListBox.SelectedItem != null && ap_appListBox.SelectedItem != null)
            {
                var module = ap_ModListBox.SelectedItem as AB_ModuleEntity;
                var app = ap_appListBox.SelectedItem as AB_ApplicationEntity;
                _DoNotSignalModuleChanged = true;
                    _SetTreeViewSelectedItem(app.ApplicationNumber, module.ModuleNumber);
                _DoNotSignalModuleChanged = false;
            }
            // The mode must be set before _setExpandCollapseTreeViewButtonVisibility, which reads
            // it to decide whether the tree buttons show.
            ap_DisplayMode = AB_NavigatorDisplayMode.TreeView;
            _setExpandCollapseTreeViewButtonVisibility();
            AB_SystemController.am_NavigatorStyleChanged(ap_DisplayMode);
            ap_navTreeView.Visibility = Visibility.Visible;
            ap_ExpanderNavigator.Visibility = Visibility.Hidden;
            _HideAppsAndModsListBoxes();
        }

        /// <summary>
        /// Selects the application, then the module inside it. shouldSet is true when the
        /// application changes or suppression is already on, and it becomes the suppression flag
        /// while the module is set. For example, moving from app 1 to module 5 of app 2 selects
        /// silently. Choosing module 7 within the already selected app 1, with the flag clear, lets
        /// ModListBox_SelectionChanged signal.
        /// </summary>
        private void _SetSelectedItemForListBox(int ApplicationNumber, int ModuleNumber)
        {
            bool found = false;
            foreach (AB_ApplicationEntity app in ap_appListBox.Items)
            {
                if (ApplicationNumber == app.ApplicationNumber)
                {
                    bool shouldSet = ap_appListBox.SelectedItem != app || _DoNotSignalModuleChanged;

                    ap_appListBox.SelectedItem = app;

                    foreach (AB_ModuleEntity module in app.Modules)
                    {
                        if (module.ModuleNumber == ModuleNumber)
                        {
                            found = true;
                            bool temp = _DoNotSignalModuleChanged;
                            _DoNotSignalModuleChanged = shouldSet;
                                ap_ModListBox.SelectedItem = module;
                            // The flag is put back to its value from before the module was set,
                            // because ModListBox_SelectionChanged may have reset it to false.
                            _DoNotSignalModuleChanged = temp;
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                    
                }
            }
        }

        private void SmallIconButton_Click(object sender, RoutedEventArgs e)
        {                        
            ap_DisplayMode = AB_NavigatorDisplayMode.SmallIcon;
            _setExpandCollapseTreeViewButtonVisibility();
            AB_SystemController.am_NavigatorStyleChanged(ap_DisplayMode);
            ap_navTreeView.Visibility = Visibility.Hidden;
            ap_ExpanderNavigator.Visibility = Visibility.Hidden;            
            // Only the module item style differs between the small and large icon modes.
            // FindResource throws if the style key cannot be resolved.
            ap_ModListBox.ItemContainerStyle = (Style)FindResource("AB_modItemStyleSmall");
            _ShowAppsAndModsListBoxes();
        }

        private void LargeIconButton_Click(object sender, RoutedEventArgs e)
        {
            ap_DisplayMode = AB_NavigatorDisplayMode.LargeIcon;
            _setExpandCollapseTreeViewButtonVisibility();
            AB_SystemController.am_NavigatorStyleChanged(ap_DisplayMode);
            ap_navTreeView.Visibility = Visibility.Hidden;
            ap_ExpanderNavigator.Visibility = Visibility.Hidden;
            
            ap_ModListBox.ItemContainerStyle = (Style)FindResource("AB_modItemStyle");
            _ShowAppsAndModsListBoxes();
        }

        /// <summary>
        /// Stays false until the first Loaded event. While it is false, the public selection and
        /// load methods queue themselves instead of running.
        /// </summary>
        private bool isLoaded = false;

        private void AB_Navigator_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing before subscribing means repeated Loaded events leave exactly one
            // subscription per static event.
            _UnsubscribeFavoritesEvents();
            _SubscribeFavoritesEvents();
            _SetNavigatorFavorites();

            // Forces the template to be applied if the control has no visual children yet, so the
            // template parts exist before queued calls use them.
            if(VisualChildrenCount == 0)
                ApplyTemplate();

            // isLoaded is set before the replay, so the replayed methods take their real path
            // instead of queuing themselves again.
            isLoaded = true;
            foreach (AB_MethodSignatureHelper m in _MethodsToBeCalled)
            {
                // Each stored MethodBase is invoked on this instance with its saved argument
                // array. The parameterless am_UnSetAppAndModule was stored with null arguments.
                m.ap_MethodSignature.Invoke(this, m.ap_Parameters);
            }
            _MethodsToBeCalled.Clear();
        }

        private void ModListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A suppressed change resets _DoNotSignalModuleChanged, so the flag silences one
            // selection change and is then consumed.
            if (_DoNotSignalModuleChanged || _LoadingAppAndModules)
            {
                _DoNotSignalModuleChanged = false;
            }
            else
            {
                var module = (AB_ModuleEntity)ap_ModListBox.SelectedItem;
                var app = (AB_ApplicationEntity)ap_appListBox.SelectedItem;

                if (module != null && app != null)
                {
                    // The module is fetched again from the view model by its numbers, so listeners
                    // receive that entity rather than the list item.
                    _SignalModuleChanged(AB_FrameworkViewModel.am_GetModuleEntity(module.ApplicationNumber, module.ModuleNumber), true);
                }
            }
        }
        /// <summary>
        /// Re-entrancy guard. While _SignalModuleChanged is syncing the other views it is true, and
        /// nested signal requests return at once.
        /// </summary>
        bool ignoreRequestToSignal = false;
        /// <summary>
        /// Order matters here. The previous module is saved and the new one stored, then the event
        /// is raised when broadcasting is requested. A veto through Handled restores the previous
        /// module and skips syncing. Otherwise every view is updated with the change handlers
        /// detached, so the sync cannot cause another signal.
        /// </summary>
        private void _SignalModuleChanged(AB_ModuleEntity SelectedModule, bool ExecuteBroadcast)
        {
            if (ignoreRequestToSignal) return;

            var previousModule = _SelectedModule;
            _SelectedModule = SelectedModule;
            if (ae_SelectedModuleHasChanged != null && ExecuteBroadcast && !ignoreRequestToSignal)
            {
                var args = new HandledEventArgs();
                ae_SelectedModuleHasChanged(_SelectedModule.ModuleNumber, _SelectedModule.ApplicationNumber, _SelectedModule, args);

                if (args.Handled)
                {
                    _SelectedModule = previousModule;
                    return;
                }
            }

            ignoreRequestToSignal = true;           
            _DisableChangedEvents();
                _SetExpanderListBoxSelectedItem(_SelectedModule.ApplicationNumber, _SelectedModule.ModuleNumber);
                _SetSelectedItemForListBox(_SelectedModule.ApplicationNumber, _SelectedModule.ModuleNumber);
                _SetTreeViewSelectedItem(_SelectedModule.ApplicationNumber, _SelectedModule.ModuleNumber);
            _EnableChangedEvents();
            ignoreRequestToSignal = false; 

        }

        public void am_SetAppAndModule(int ApplicationNumber, int ModuleNumber)
        {
            // Records the requested focus target, then either queues the call or selects the
            // module in the tree, the lists and the expander. This overload neither detaches
            // handlers nor sets flags, so its callers decide whether the selection signals.
            modToSetFocusTo = ModuleNumber;
            appToSetFocusTo = ApplicationNumber;

            if (!isLoaded)
            {
                // GetCurrentMethod captures this two-argument overload, so the replay in
                // AB_Navigator_Loaded calls the same overload.
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { ApplicationNumber, ModuleNumber }, System.Reflection.MethodBase.GetCurrentMethod()));
            }
            else
            {
                _SetTreeViewSelectedItem(ApplicationNumber, ModuleNumber);
                _SetSelectedItemForListBox(ApplicationNumber, ModuleNumber);
                _SetExpanderNavigatorSelectedItem(ApplicationNumber, ModuleNumber);
            }

        }

        public void _SetExpanderNavigatorSelectedItem(int ApplicationNumber, int ModuleNumber)
        {
            // Passes the current suppression flag through to the expander control.
            ap_ExpanderNavigator.am_SetExpanderNavigatorSelectedItem(ApplicationNumber, ModuleNumber, _DoNotSignalModuleChanged);
        }

        private double gridLength;
        private int appToSetFocusTo;
        private int modToSetFocusTo = 0;

        public void am_SetAppAndModule(int ApplicationNumber, int ModuleNumber, bool SignalModuleChanged)
        {
            if (!isLoaded)
            {
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { ApplicationNumber, ModuleNumber, SignalModuleChanged }, System.Reflection.MethodBase.GetCurrentMethod()));
            }
            else
            {
                // When signalling is requested and the module list already shows that exact
                // module, nothing happens. For example, with module 12 of app 3 selected, a call
                // with (3, 12, true) returns here.
                if(SignalModuleChanged && ap_ModListBox != null && ap_ModListBox.SelectedItem != null && ((AB_ModuleEntity)ap_ModListBox.SelectedItem).ModuleNumber == ModuleNumber && ((AB_ModuleEntity)ap_ModListBox.SelectedItem).ApplicationNumber == ApplicationNumber)
                    return;

                // For a silent selection, the flag is set and the three change handlers are
                // detached for the duration of the call. For a signalling call, both stay active,
                // so the views' selection handlers raise ae_SelectedModuleHasChanged.
                _DoNotSignalModuleChanged = !SignalModuleChanged;
                if (!SignalModuleChanged)
                {
                    _DisableChangedEvents();
                }
                am_SetAppAndModule(ApplicationNumber, ModuleNumber);
                if (!SignalModuleChanged)
                {
                    _EnableChangedEvents();
                }
                _DoNotSignalModuleChanged = false;
            }
        }

        /// <summary>
        /// Records whether the handlers are currently detached. Enabling twice therefore never
        /// attaches a handler twice, and disabling twice does not matter.
        /// </summary>
        bool _ChangedEventsDisabled = false;
        private void _DisableChangedEvents()
        {
            if (!_ChangedEventsDisabled)
            {
                ap_navTreeView.SelectedItemChanged -= navTreeView_SelectedItemChanged;
                ap_ModListBox.SelectionChanged -= ModListBox_SelectionChanged;
                ap_ExpanderNavigator.ae_ExpanderNavigatorSelectionChanged -= ap_ExpanderNavigator_ae_ExpanderNavigatorSelectionChanged;
            }
            _ChangedEventsDisabled = true;
        }

        private void _EnableChangedEvents()
        {
            if (_ChangedEventsDisabled)
            {
                ap_navTreeView.SelectedItemChanged += navTreeView_SelectedItemChanged;
                ap_ModListBox.SelectionChanged += ModListBox_SelectionChanged;
                ap_ExpanderNavigator.ae_ExpanderNavigatorSelectionChanged += ap_ExpanderNavigator_ae_ExpanderNavigatorSelectionChanged;
            }
            _ChangedEventsDisabled = false;
        }

        public void am_UnSetAppAndModule()
        {
            if (!isLoaded)
            {
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(null, System.Reflection.MethodBase.GetCurrentMethod()));
            }
            else
            {
                // Clears the selection in all three views with suppression on. Tree module items
                // are deselected one by one, because a TreeView has no settable SelectedItem.
                _DoNotSignalModuleChanged = true;
                foreach (TreeViewItem appItem in ap_navTreeView.Items)
                {
                    foreach (TreeViewItem o in appItem.Items)
                    {
                        o.IsSelected = false;
                    }
                }

                ap_ModListBox.SelectedItem = null;
                ap_ExpanderNavigator.am_UnSetExpanderNavigatorSelectedItem(true);
                _DoNotSignalModuleChanged = false;
            }
        }
        
        private void OverFlowToolBar_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Reacts only when the clicked element's exact type is Button. The button's
            // DataContext is taken as the application, whose container in the app list is then
            // selected.
            if (e.OriginalSource.GetType() == typeof(Button))
            {
                var clickedApp = (AB_ApplicationEntity)((Button)e.OriginalSource).DataContext;
                var loc = ap_appListBox.Items.IndexOf(clickedApp);

                var item = ap_appListBox.ItemContainerGenerator.ContainerFromIndex(loc) as ListBoxItem;

                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Moves each application whose 35-pixel slot ends below the height of row 2 into the
        /// overflow toolbar, and takes it back out otherwise. For example, with a row height of
        /// 105.01 and five applications, slots ending at 35, 70 and 105 fit, while those ending at
        /// 140 and 175 go to the overflow.
        /// </summary>
        private void appListBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ap_appListBox.Items.Count > 0)
            {
                for (int i = 0; i < ap_appListBox.Items.Count; i++)
                {
                    // +1 because overflow button looked truncated
                    if (((i + 1) * 35) > ap_LayoutRoot.RowDefinitions[2].Height.Value)
                    {
                        if (!ap_OverFlowToolBar.Items.Contains((AB_ApplicationEntity)ap_appListBox.Items[i]))
                        {
                            ap_OverFlowToolBar.Items.Add(ap_appListBox.Items[i]);
                        }
                    }
                    else
                    {
                        if (ap_OverFlowToolBar.Items.Contains((AB_ApplicationEntity)ap_appListBox.Items[i]))
                        {
                            ap_OverFlowToolBar.Items.Remove((AB_ApplicationEntity)ap_appListBox.Items[i]);
                        }
                    }
                }

                // Reapplies the toolbar template and invalidates measure, arrange and visuals, so
                // both the toolbar and this control lay out again after the overflow items change.
                ap_OverFlowToolBar.ApplyTemplate();
                ap_OverFlowToolBar.InvalidateArrange();
                ap_OverFlowToolBar.InvalidateProperty(ItemsControl.ItemTemplateProperty);
                ap_OverFlowToolBar.InvalidateMeasure();
                InvalidateArrange();
                InvalidateMeasure();
                InvalidateVisual();
                var report = ap_OverFlowToolBar.ItemContainerGenerator.ContainerFromIndex(0);                

                if (report != null) 
                {
                var fixer = ap_OverFlowToolBar.ItemContainerGenerator.Status;                
                }
            }
        }


        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {            

        }

        /// <summary>
        /// Toggles the navigation pane. Showing it attaches an outside-click handler on the host
        /// element from ap_ObjectThatSignalsPreviewMouseLeftButtonUp, so that property must be set
        /// before the first click, or the += throws NullReferenceException.
        /// </summary>
        private void myNavigationPaneButton_Click(object sender, RoutedEventArgs e)
        {
            if (mbEventHandler == null)
            {
                mbEventHandler = LayoutRoot_PreviewMouseLeftButtonUp;
            }

            if (visibilityEventHandler == null)
            {
                visibilityEventHandler = myNavigationPaneControl_IsVisibleChanged;
            }

            if (ap_myNavigationPaneControl.Visibility == Visibility.Hidden)
            {
                ap_myNavigationPaneControl.Visibility = Visibility.Visible;
                mouseHandlerObj.PreviewMouseLeftButtonUp += mbEventHandler;
                ap_myNavigationPaneControl.IsVisibleChanged += visibilityEventHandler;
            }
            else
            {
                hideNavigationPane();
            }            
        }

        /// <summary>
        /// Host-supplied element whose PreviewMouseLeftButtonUp closes the navigation pane when a
        /// click lands outside it.
        /// </summary>
        private FrameworkElement mouseHandlerObj;
        public FrameworkElement ap_ObjectThatSignalsPreviewMouseLeftButtonUp
        {
            get { return mouseHandlerObj; }
            set { mouseHandlerObj = value; }

        }
        /// <summary>
        /// When the pane's own Visibility has become Hidden through some other path, this still
        /// detaches the handlers. If IsVisibleChanged fires while Visibility is still Visible,
        /// nothing happens.
        /// </summary>
        private void myNavigationPaneControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ap_myNavigationPaneControl.Visibility == Visibility.Hidden)
            {
                hideNavigationPane();
            }
        }

        private void LayoutRoot_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clicks on the toggle button itself, on the pane, or on an AB_ApplicationButton do
            // not close the pane.
            if (e.OriginalSource != ap_myNavigationPaneButton && e.Source != ap_myNavigationPaneControl && e.OriginalSource.GetType() != typeof(AB_ApplicationButton))
            {
                if (ap_myNavigationPaneControl.Visibility == Visibility.Visible)
                    hideNavigationPane();
            }
        }

        /// <summary>
        /// Removes the cached delegates that were added when the pane was shown. Removing them when
        /// they were never added is a no-op.
        /// </summary>
        private void hideNavigationPane()
        {
            ap_myNavigationPaneControl.Visibility = Visibility.Hidden;

            mouseHandlerObj.PreviewMouseLeftButtonUp -= mbEventHandler;
            ap_myNavigationPaneControl.IsVisibleChanged -= visibilityEventHandler;
        }

        private void LoadMods(Object sender, SelectionChangedEventArgs args)
        {
            // Clear binding so overflow control does not change
            ap_ModListBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());

            if (ap_appListBox.Items.Count > 0)
            {
                // AddedItems[0] is the newly selected application. When it is the last application
                // in the list, the list scrolls back to its first item; for example, with four
                // applications, selecting the fourth scrolls to the first.
                var i = ap_appListBox.Items.IndexOf((AB_ApplicationEntity)args.AddedItems[0]);                                

                // Runs the ItemsChanged visual state on the module list, with transitions, each
                // time the selected application changes.
                VisualStateManager.GoToState(ap_ModListBox, "ItemsChanged", true);

                var item = ap_appListBox.ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem;
                if (ap_appListBox.Items.Count == i + 1) ap_appListBox.ScrollIntoView(ap_appListBox.Items[0]);
            }
        }
        
        public void am_LoadAppsAndModules(ObservableCollection<AB_ApplicationEntity> applications)
        {
            // Clears IsSelected on every application and module before loading, so stale selection
            // flags from the caller's entities do not show.
            if (applications != null)
            {
                foreach (var app in applications)
                {
                    app.IsSelected = false;

                    if (app.Modules != null)
                    {
                        foreach (var mod in app.Modules)
                        {
                            mod.IsSelected = false;
                        }
                    }

                }
            }
            LoadAppsAndModules(applications);
        }

        /// <summary>
        /// Rebuilds the tree from the given applications: one item per application, with its
        /// modules as children, each item's DataContext set to its entity. Application items are
        /// hooked so that expanding or collapsing updates the expand/collapse buttons.
        /// </summary>
        public void am_ReloadTreeView(ObservableCollection<AB_ApplicationEntity> apps)
        {
            ap_navTreeView.Items.Clear();

            foreach (AB_ApplicationEntity theApp in apps)
            {
                TreeViewItem apptvi = new TreeViewItem();
                apptvi.Expanded += _treeViewItemAppExpandedCollapsed;
                apptvi.Collapsed += _treeViewItemAppExpandedCollapsed;
                apptvi.Header = theApp.ApplicationName;
                apptvi.DataContext = theApp;
                apptvi.Style = (Style)FindResource("AB_TreeViewParentItemStyle");

                ap_navTreeView.Items.Add(apptvi);

                foreach (AB_ModuleEntity o in theApp.Modules)
                {
                    TreeViewItem modtvi = new TreeViewItem();
                    modtvi.Header = o.ModuleName;
                    modtvi.DataContext = o;
                    modtvi.Style = (Style)FindResource("AB_TreeViewSubItemStyle");

                    apptvi.Items.Add(modtvi);
                }
            }
        }
        private void LoadAppsAndModules(ObservableCollection<AB_ApplicationEntity> apps)
        {
            // Queued until Loaded. The replay passes the same collection instance, so changes the
            // caller makes in the meantime are included.
            if (!isLoaded)
            {
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { apps }, System.Reflection.MethodBase.GetCurrentMethod()));
            }
            else
            {
                // _DoNotSignalModuleChanged is not reset at the end of this method. When a module
                // is reselected below, that call clears it; otherwise it stays set until a
                // selection handler consumes it.
                _LoadingAppAndModules = true;
                _DoNotSignalModuleChanged = true;

                #region Remove Modules NavigatorVisible = false AND Remove Apps with no Modules

                // Modules and applications to remove are gathered first and removed afterwards,
                // because an ObservableCollection cannot be changed while it is being enumerated.
                var m = new List<AB_ModuleEntity>();
                var aDelete = new List<AB_ApplicationEntity>();

                //Remove Modules NavigatorVisible = false
                foreach (var app in apps)
                {
                    foreach (var o in app.Modules)
                    {
                        //Remove Submodules with NavigatorVisible = false
                        if (
                                (o.ShowInNavigatorForApp == true && o.EnableForWindows != false) == false
                           )
                        {
                            m.Add(o);
                        }

                        // The description replaces the name directly on the caller's entities,
                        // including modules that are then removed.
                        if (ap_ReplaceModuleNameWithModuleDescription)
                        {
                            o.ModuleName = o.ModuleDescription;
                        }
                    }
                }

                //Remove Apps with no Modules
                foreach (var app in apps)
                {
                    // m holds hidden modules from every application, so each application is
                    // checked against all of them. Contains guards the Remove.
                    foreach (var o in m)
                    {
                        if (app.Modules.Contains(o)) app.Modules.Remove(o);
                    }

                    // An application left with no visible modules is removed from the caller's
                    // collection as well.
                    if (!(app.Modules.Count > 0))
                    {
                        aDelete.Add(app);
                    }
                }

                foreach (var o in aDelete)
                {
                    if (apps.Contains(o))
                    {
                        apps.Remove(o);
                    }
                }
                #endregion Remove Modules NavigatorVisible = false AND Remove Apps with no Modules

                #region Sort Modules by Display Sequence
                foreach (var app in apps)
                {
                    // OrderBy is a stable sort, so modules with equal DisplaySequence keep their
                    // order. Clearing and re-adding keeps the same Modules collection instance for
                    // any bindings.
                    var tempModules = app.Modules.OrderBy(o => o.DisplaySequence).ToList();

                    app.Modules.Clear();

                    //Add sorted list of Modules back to the list. Already sorted by DisplaySequence value
                    tempModules.ForEach(o => app.Modules.Add(o));
                }
                #endregion Sort Modules by Display Sequence     

                // The snapshot is taken after hiding and sorting, so filtering and ap_Applications
                // see only visible modules in display order.
                _SetOriginalAppList(apps);

                // With nothing selected yet, the first module of the first application becomes the
                // default selection.
                if (_SelectedModule == null && apps.Count > 0)
                    _SelectedModule = apps[0].Modules.FirstOrDefault();

                ap_navTreeView.Items.Clear();

                foreach (AB_ApplicationEntity theApp in apps)
                {
                    TreeViewItem apptvi = new TreeViewItem();
                    apptvi.Expanded += _treeViewItemAppExpandedCollapsed;
                    apptvi.Collapsed += _treeViewItemAppExpandedCollapsed;
                    apptvi.Header = theApp.ApplicationName;
                    apptvi.DataContext = theApp;
                    apptvi.Style = (Style)FindResource("AB_TreeViewParentItemStyle");

                    ap_navTreeView.Items.Add(apptvi);

                    foreach (AB_ModuleEntity o in theApp.Modules)
                    {
                        TreeViewItem modtvi = new TreeViewItem();
                        modtvi.Header = o.ModuleName;
                        modtvi.DataContext = o;
                        modtvi.Style = (Style)FindResource("AB_TreeViewSubItemStyle");

                        apptvi.Items.Add(modtvi);
                    }
                }

                // After a full load, the app list is bound to the caller's collection itself,
                // while filtering binds new collections.
                ap_appListBox.DataContext = apps;
                ap_appListBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
                ap_ExpanderNavigator.am_LoadApplications(apps);

                // Same sizing rule as _SetFilteredResults: 35 pixels per application, up to five,
                // with MaxHeight allowing all of them.
                if (apps.Count < 5)
                {
                    ap_LayoutRoot.RowDefinitions[2].Height = new GridLength(apps.Count * 35 + .010,
                                                                            GridUnitType.Pixel);
                    ap_LayoutRoot.RowDefinitions[2].MaxHeight = apps.Count * 35 + .010;
                }
                else
                {
                    ap_LayoutRoot.RowDefinitions[2].Height = new GridLength(175.010, GridUnitType.Pixel);
                    ap_LayoutRoot.RowDefinitions[2].MaxHeight = apps.Count * 35 + .010;
                }

                if (_SelectedModule != null)
                    am_SetAppAndModule(_SelectedModule.ApplicationNumber, _SelectedModule.ModuleNumber, false);

                _LoadingAppAndModules = false;
            }
        }

        /// <summary>
        /// This is a list of the applications that are not being actively filtered
        /// </summary>
        public ObservableCollection<AB_ApplicationEntity> ap_Applications
        {
            // Returns the deep-cloned snapshot of the unfiltered, visible applications, not the
            // collection the caller passed in.
            get { return _originalAppList; }
        }

        private void _SetOriginalAppList(ObservableCollection<AB_ApplicationEntity> apps)
        {
            // A data-contract deep clone, so later filtering and removals do not touch the
            // caller's entities. ModuleExplorers, CommandBars and SBInterfaces are cleared only on
            // the clone's modules, which keeps the snapshot smaller.
            _originalAppList = apps.am_DataContractDeepClone();

            foreach (var app in _originalAppList)
            {
                foreach (var mod in app.Modules)
                {
                    if (mod.ModuleExplorers != null) mod.ModuleExplorers.Clear();
                    if (mod.CommandBars != null) mod.CommandBars.Clear();
                    if (mod.SBInterfaces != null) mod.SBInterfaces.Clear();
                }
            }                    
        }        

        private void ap_ListBoxExpanderNavigator_Loaded(object sender, RoutedEventArgs e)
        {
            _SetExpanderNavigatorExpandedEvents();
        }

        private bool _ExpanderRunOnce = false;

        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {                      
            // Acts only the first time containers are generated. It attaches the expander
            // handlers, then applies any pending expander selection that was stored while the
            // containers did not exist yet.
            if (((ItemContainerGenerator)sender).Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                if (!_ExpanderRunOnce)
                {
                    _ExpanderRunOnce = true;
                    _SetExpanderNavigatorExpandedEvents();
                    if (_CouldNotSetExpanderSelectedApplicationFirstTime)
                    {
                        _CouldNotSetExpanderSelectedApplicationFirstTime = false;
                        _SetExpanderListBoxSelectedItem(_ExpApplicationNumber.Value, _ExpModuleNumber.Value);
                        _ExpApplicationNumber = null;
                        _ExpModuleNumber = null;
                    }                    
                }
            }
        }        

        private void navTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The event is marked handled so it does not bubble further. The actual work is queued
            // on the dispatcher, so it runs after the tree has finished changing its selection.
            e.Handled = true;

            Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(_TreeViewItemChanged));     
        }

        private void _TreeViewItemChanged()
        {            
            // The flags are read when the queued action runs, not when the selection changed.
            if (_DoNotSignalModuleChanged || _LoadingAppAndModules) return;

            var treeViewItem = ap_navTreeView.SelectedItem as TreeViewItem;
            if (treeViewItem != null)
            {
                var parentTreeViewItem = treeViewItem.Parent as TreeViewItem;

                // Selecting an application item does nothing, and only module items signal. Their
                // entity is fetched again from the view model before signalling with broadcast.
                if (treeViewItem.DataContext is AB_ApplicationEntity)
                {
                    // app was selected, don't do anything
                } else
                    if(treeViewItem.DataContext is AB_ModuleEntity)
                    {
                        var module = treeViewItem.DataContext as AB_ModuleEntity;
                        var app = parentTreeViewItem.DataContext as AB_ApplicationEntity;

                        _SignalModuleChanged(AB_FrameworkViewModel.am_GetModuleEntity(module.ApplicationNumber, module.ModuleNumber), true);
                    }
            }
        }

        private void ap_ExpanderNavigator_ae_ExpanderNavigatorSelectionChanged(
            int ApplicationNumber, int ModuleNumber, AB_ModuleEntity ModuleEntity)
        {
            // As in the module list handler, a suppressed change consumes
            // _DoNotSignalModuleChanged.
            if (_DoNotSignalModuleChanged || _LoadingAppAndModules)
            {
                _DoNotSignalModuleChanged = false;
            }
            else
            {
                // With the skin option DoNotLoadModuleOnStartup, the first unsuppressed expander
                // selection is recorded without broadcasting and the expander's selection is
                // cleared again. Every later selection broadcasts normally.
                if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_DoNotLoadModuleOnStartup && _FirstSignalModuleChange)
                {
                    _SignalModuleChanged(AB_FrameworkViewModel.am_GetModuleEntity(ApplicationNumber, ModuleNumber), false);
                    ap_ExpanderNavigator.am_UnSetExpanderNavigatorSelectedItem(false);
                }
                else
                    _SignalModuleChanged(AB_FrameworkViewModel.am_GetModuleEntity(ApplicationNumber, ModuleNumber), true);

                _FirstSignalModuleChange = false;
            }
        }
        /// <summary>
        /// True until the first unsuppressed expander selection, whether or not that selection
        /// broadcast.
        /// </summary>
        bool _FirstSignalModuleChange = true;

        private Expander _LastExpandedExpander = null;
        bool _CouldNotSetExpanderSelectedApplicationFirstTime = false;

        private void _SetExpanderListBoxSelectedItem(int ApplicationNumber, int ModuleNumber)
        {
            if (ap_ExpanderNavigator != null)
            {
                // Unlike _SetExpanderNavigatorSelectedItem, this passes true as the third argument
                // regardless of the suppression flag.
                ap_ExpanderNavigator.am_SetExpanderNavigatorSelectedItem(ApplicationNumber, ModuleNumber, true);
            }
        }

        /// <summary>
        /// Pending expander selection. It is read with .Value whenever
        /// _CouldNotSetExpanderSelectedApplicationFirstTime is true, so both must hold values
        /// whenever that flag is set.
        /// </summary>
        int? _ExpApplicationNumber = null;
        int? _ExpModuleNumber = null;
        /// <summary>
        /// The tree and expander modes hide every list-mode part, including the app name, reset
        /// button and splitter. _ShowAppsAndModsListBoxes reverses exactly this set.
        /// </summary>
        private void _HideAppsAndModsListBoxes()
        {
            ap_appListBox.Visibility = Visibility.Collapsed;
            ap_ModListBox.Visibility = Visibility.Collapsed;
            ap_OverFlowToolBar.Visibility = Visibility.Collapsed;
            _AppNameTextBlock.Visibility = Visibility.Collapsed;
            resetView.Visibility = Visibility.Collapsed;
            ap_gridSplitter.Visibility = Visibility.Collapsed;
        }

        private void _ShowAppsAndModsListBoxes()
        {
            ap_appListBox.Visibility = Visibility.Visible;
            ap_ModListBox.Visibility = Visibility.Visible;
            ap_OverFlowToolBar.Visibility = Visibility.Visible;
            _AppNameTextBlock.Visibility = Visibility.Visible;
            resetView.Visibility = Visibility.Visible;
            ap_gridSplitter.Visibility = Visibility.Visible;
        }

        private void ButtonExpanderView_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the switch into tree mode, this does not carry the current list selection
            // into the expander view.
            ap_DisplayMode = AB_NavigatorDisplayMode.Expander;
            _setExpandCollapseTreeViewButtonVisibility();
            AB_SystemController.am_NavigatorStyleChanged(ap_DisplayMode);
            ap_ExpanderNavigator.Visibility = Visibility.Visible;
            ap_navTreeView.Visibility = Visibility.Hidden;
            _HideAppsAndModsListBoxes();
        }

        public void am_SetExpanderNavigatorExpandedEvents()
        {
            _SetExpanderNavigatorExpandedEvents();
        }

        private void _SetExpanderNavigatorExpandedEvents()
        {
            // Retry later because the item containers may not have been generated yet
            if (!_SetExpanderNavigatorExpandedEventsUi())
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(_SetExpanderNavigatorExpandedEvents));
        }

        private bool _ExpanderEventsAttached = false;

        private bool _SetExpanderNavigatorExpandedEventsUi()
        {            
            // For each application item, takes its container's first visual child as an Expander
            // and attaches expander_Expanded. Detaching first keeps a single subscription when
            // this runs again.
            foreach (AB_BusinessObjectEntityBase theApp in ap_ListBoxExpanderNavigator.Items)
            {
                if (theApp is AB_ApplicationEntity)
                {
                    try
                    {
                        var item = (ListBoxItem)ap_ListBoxExpanderNavigator.ItemContainerGenerator.ContainerFromItem(theApp);
                        var e = (Expander)VisualTreeHelper.GetChild(item, 0);
                        e.Expanded -= expander_Expanded;
                        e.Expanded += expander_Expanded;
                    }
                    catch (Exception)
                    {
                        // the container may not have been generated yet; the caller will run this again
                        Debug.Write("Tried this guy");
                        return false;
                    }
                }
            }

            // Once every expander is hooked, any pending expander selection is applied and
            // cleared.
            if (_CouldNotSetExpanderSelectedApplicationFirstTime)
            {
                _CouldNotSetExpanderSelectedApplicationFirstTime = false;
                _SetExpanderListBoxSelectedItem(_ExpApplicationNumber.Value, _ExpModuleNumber.Value);
                _ExpApplicationNumber = null;
                _ExpModuleNumber = null;
            }
            _ExpanderEventsAttached = true;
            return true;
        }

        /// <summary>
        /// Keeps at most one application expander open. When B expands while A is open, A is
        /// collapsed and B becomes the one remembered; expanding the remembered expander again
        /// leaves it as is.
        /// </summary>
        private void expander_Expanded(object sender, RoutedEventArgs e)
        {
            if (_LastExpandedExpander != null)
            {
                if (_LastExpandedExpander != (Expander)sender)
                {
                    _LastExpandedExpander.IsExpanded = false;
                }
            }

            _LastExpandedExpander = (Expander)sender;
        }


        #endregion Private Methods

        /// <summary>
        /// Template parts, assigned in OnApplyTemplate. Most methods use them without null checks,
        /// so they work only after the template has been applied.
        /// </summary>
        protected ListBox ap_appListBox;
        protected TreeView ap_navTreeView;
        protected AB_ExpanderNavigatorControl ap_ExpanderNavigator;
        protected  ListBox ap_ListBoxExpanderNavigator;
        protected  RadioButton ap_ButtonExpanderNavigator;
        protected  Border ap_BorderExpanderNavigator;
        protected ToolBar ap_viewToolBar;
        protected ToolBar ap_OverFlowToolBar;
        protected Border ap_navTitleBorder;
        protected GridSplitter ap_gridSplitter;
        protected DockPanel ap_mySidebarControl;
        protected Grid ap_LayoutRoot;
        protected AB_NavigationPaneControl ap_myNavigationPaneControl;
        protected ListBox ap_ModListBox;
        protected Button ap_myNavigationPaneButton;
        protected RadioButton ap_LargeIconButton;
        protected RadioButton ap_SmallIconButton;
        protected RadioButton ap_TreeViewButton;
        protected ToggleButton ap_myMainGridToggleButton;
        protected Expander ap_NavigatorFavoritesExpander;
        TextBlock _AppNameTextBlock;
        Border _myNavigationBorder1;
        protected AB_SearchTextBox ap_FilterTextBox;
        protected Button ap_ExpandTreeViewItemsButton;
        protected Button ap_CollapseTreeViewItemsButton;
        protected StackPanel ap_NavigatorFavoritesPanel;
        protected ListBox ap_NavigatorFavoritesListView;
        #region _Helper Classes

        AB_FrameworkViewModel _frameworkViewModel;
        /// <summary>
        /// Deep-cloned snapshot of the visible applications. Filtering, clearing the filter and the
        /// remove methods all rebuild the views from it.
        /// </summary>
        ObservableCollection<AB_ApplicationEntity> _originalAppList;
        private Button resetView;
        private ColumnDefinition parentColumn;
        /// <summary>
        /// Host-supplied layout references. This control only stores and returns them.
        /// </summary>
        public ColumnDefinition ap_ParentColumn
        {
            get { return parentColumn; }
            set { parentColumn = value; }
        }

        private Grid parentGrid;
        public Grid ap_ParentGrid
        {
            get { return parentGrid; }
            set { parentGrid = value; }
        }

        /// <summary>
        /// _LoadingAppAndModules is set during bulk loads and filtering, and selection handlers
        /// ignore changes while it is set. _DoNotSignalModuleChanged silences handlers too, but the
        /// list and expander handlers reset it after one use.
        /// </summary>
        bool _LoadingAppAndModules = false;
        bool _DoNotSignalModuleChanged = false;
        #endregion
    }
}
