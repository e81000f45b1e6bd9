/*
 * Hosts both the main application window and the modal search-and-select window. It loads the
 * system's applications and modules, shows each selected module in a module explorer, and keeps
 * command bars, task panes, the navigator and module tabs in step with that selection. Start-up
 * runs am_LoadSystem, which wires controller events, builds the navigator, command bar host and
 * task panes through am_DoInitBeforeShowing, then picks a start module or restores pinned tabs.
 * Navigator clicks, controller requests and tool bar commands all lead to am_ChangeModule or
 * am_HandleNewTabCommand, which reach am_OnSelectedModuleChanged to create or reactivate an
 * explorer and request its command bars asynchronously. The completion handlers return to the UI
 * thread and load the bars through am_LoadCommandBars, while ap_CurrentModuleExplorerPresenter,
 * its history and flags such as _CreatingNewTab are shared state set and read in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using OBMERA.Core.WPF.Base.OptionDialog;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.LogonBase;
using Microsoft.Maps.MapControl.WPF;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Image = System.Windows.Controls.Image;
using MenuItem = System.Windows.Controls.MenuItem;
using ToolBar = System.Windows.Controls.ToolBar;
using System.Windows.Threading;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Owns the tool bar tray, the system info display and every presenter in
    /// ap_ModuleExplorerPresenters, and releases them in Dispose, so anything added to those is
    /// disposed with the browser.
    /// </summary>
    public class AB_Browser : AB_Window, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Builds a normal browser, not a search-and-select one, by chaining to the main
        /// constructor with both flags false.
        /// </summary>
        public AB_Browser()
            : this(false, false)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Image shown when no module tab is open; am_LoadSystem fills it from the skin options
        /// unless it is already set, and setting ap_WallpaperImageName replaces it.
        /// </summary>
        public Image ap_Wallpaper
        {
            get { return (Image) GetValue(ap_WallpaperProperty); }
            set { SetValue(ap_WallpaperProperty, value); }
        }

        /// <summary>
        /// Setting a non-empty name converts it through AB_ImageBindingConverter into ap_Wallpaper;
        /// a null or empty name leaves an empty Image, as done by the change callback on the
        /// dependency property.
        /// </summary>
        public string ap_WallpaperImageName
        {
            get { return (string) GetValue(ap_WallpaperImageNameProperty); }
            set { SetValue(ap_WallpaperImageNameProperty, value); }
        }

        /// <summary>
        /// Taken from the navigator task pane in am_LoadSystem; it stays null in search-and-select
        /// and in single-module mode.
        /// </summary>
        public AB_Navigator ap_NavigatorControl
        {
            get { return GetValue(ap_NavigatorControlProperty) as AB_Navigator; }
            set { SetValue(ap_NavigatorControlProperty, value); }
        }

        /// <summary>
        /// Whatever the task pane manager displays in the middle of the window;
        /// am_DoInitBeforeShowing binds the manager's Content to this property, so assigning the
        /// presenter, the tab control or the wallpaper here swaps the central area.
        /// </summary>
        public UIElement ap_BrowserContent
        {
            get { return GetValue(ap_BrowserContentProperty) as UIElement; }
            set { SetValue(ap_BrowserContentProperty, value); }
        }


        /// <summary>
        /// Holds the AB_TaskPaneManager created in am_DoInitBeforeShowing; ap_TaskPaneManager reads
        /// it back by cast.
        /// </summary>
        public UIElement ap_TaskPaneControl
        {
            get { return GetValue(ap_TaskPaneControlProperty) as UIElement; }
            set { SetValue(ap_TaskPaneControlProperty, value); }
        }

        public AB_SystemInfoDisplay ap_SystemInfoDisplay
        {
            get { return (AB_SystemInfoDisplay) GetValue(ap_SystemInfoDisplayProperty); }
            set { SetValue(ap_SystemInfoDisplayProperty, value); }
        }

        /// <summary>
        /// Host showing command bars now, either the tool bar tray or the ribbon, swapped by
        /// _CreateToolBar, _CreateRibbon and am_SwitchBrowserStyle; each new module explorer is
        /// handed this host in its initialization arguments.
        /// </summary>
        public AB_ICommandBarHost ap_CurrentCommandBarHost
        {
            get { return (AB_ICommandBarHost) GetValue(ap_CurrentCommandBarHostProperty); }
            set { SetValue(ap_CurrentCommandBarHostProperty, value); }
        }

        /// <summary>
        /// Optional second host built from the skin's custom command host type in
        /// am_DoInitBeforeShowing; it receives shortcut keys and, when the skin moves browser tool
        /// bars to it, the same command bars as the main host.
        /// </summary>
        public AB_ICommandBarHost ap_CustomCommandBarHost
        {
            get { return (AB_ICommandBarHost) GetValue(ap_CustomCommandBarHostProperty); }
            set { SetValue(ap_CustomCommandBarHostProperty, value); }
        }

        public object ap_BrowserHeader
        {
            get { return GetValue(ap_BrowserHeaderProperty); }
            set { SetValue(ap_BrowserHeaderProperty, value); }
        }


        /// <summary>
        /// Null when ap_TaskPaneControl is unset or not a task pane manager, so code running before
        /// am_DoInitBeforeShowing gets null.
        /// </summary>
        public AB_TaskPaneManager ap_TaskPaneManager
        {
            get { return ap_TaskPaneControl as AB_TaskPaneManager; }
        }

        /// <summary>
        /// Hides the base member of the same name; filled from am_SelectApplicationAndModulesforNav
        /// in am_DoInitBeforeShowing and edited by am_RemoveModule and am_RemoveApplication.
        /// </summary>
        protected new ObservableCollection<AB_ApplicationEntity> ap_Applications { get; set; }

        /// <summary>
        /// Chosen at construction; when true, closing hides the window, new explorers raise
        /// selection events that close it, and command bars are requested for the search-and-select
        /// locations.
        /// </summary>
        protected bool ap_IsSearchAndSelect { get; set; }
        protected bool ap_IsMultipleReturnSearchAndSelect { get; set; }
        /// <summary>
        /// Result holders for the single and multiple search-and-select dialogs; set by the
        /// explorer selection handlers just before Close.
        /// </summary>
        protected AB_BusinessObjectEntityBase ap_SearchAndSelectEntity { get; set; }
        protected ObservableCollection<AB_BusinessObjectEntityBase> ap_SearchAndSelectEntities { get; set; }
        protected AB_ToolBarTray ap_ToolBarTray { get; set; }
        protected AB_NewRibbon ap_Ribbon { get; set; }

        /// <summary>
        /// Main for the normal browser and SearchAndSelect for the dialog, set in
        /// am_DoInitBeforeShowing; it decides which command bar locations are fetched, whether
        /// pinned tabs and window bounds are saved on close, and whether the favorites button
        /// shows.
        /// </summary>
        internal AB_ComponentLocation ap_BrowserLocation { get; set; }

        protected ContentPresenter ap_MainContent { get; set; }


        /// <summary>
        /// Presenter of the active tab, or of the single content area when there are no tabs;
        /// module change, history and command bar code read and replace it, so it has to be
        /// non-null from am_DoInitBeforeShowing on.
        /// </summary>
        public AB_ModuleExplorerPresenter ap_CurrentModuleExplorerPresenter { get; private set; }

        /// <summary>
        /// Created the first time a tab is needed by am_CreateModuleTabControl; null means modules
        /// are shown without tabs.
        /// </summary>
        public AB_ModuleTabControl ap_ModuleTabControl { get; set; }

        public AB_BusinessObjectEntityBase ap_SearchAndSelectInitialSearchEntity { get; set; }

        public IEnumerable<AB_BusinessObjectEntityBase> ap_InitialSelectedMultipleSearchAndSelectEntities { get; set; }

        public string ap_SearchAndSelectSbInterfaceComponent { get; set; }

        /// <summary>
        /// Reads the configuration value on every access; a missing or unparsable value counts as
        /// false. For example the string "True" parses to true and lets
        /// _ShowSearchExpBarForSearchAndSelect open the search bar.
        /// </summary>
        public bool ap_AlwaysShowSearchExplorerBarInSearchAndSelect
        {
            get
            {
                bool result;
                if (
                    bool.TryParse(AB_DataPropertyController.am_GetConfigurationValue(
                        "AlwaysShowSearchExplorerBarInSearchAndSelect"), out result))
                {
                    return result;
                }
                return false;
            }
        }
        #endregion

        #region Private Fields
        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// Every enrolled task pane that the skin did not skip, in enrollment order; used to route
        /// pane toggle commands and to tell listening panes about module and record changes.
        /// </summary>
        private List<AB_TaskPaneHolder> _TaskPanes = new List<AB_TaskPaneHolder>();
        /// <summary>
        /// Set once a search-and-select close request has been turned into Hide, so a second close
        /// in the same showing goes through; both dialog methods clear it before ShowDialog.
        /// </summary>
        private bool _IsSearchAndSelectHidden = false;
        bool hasData = false;
        /// <summary>
        /// Set in _Browser_Loaded; until then navigator module changes are deferred through a
        /// BackgroundWorker instead of calling am_ChangeModule at once.
        /// </summary>
        bool UIloaded = false;

        private AB_FrameworkViewModel _FrameworkViewModel;
        private AB_SystemEntity system;
        private AB_Application application;
        /// <summary>
        /// Last deduplicated bar set given to am_LoadCommandBars, reused by am_SwitchBrowserStyle
        /// to fill a freshly built host.
        /// </summary>
        private ObservableCollection<AB_CommandBarEntity> _LoadedCommandBars;
        private AB_NavigatorTaskPane _NavigatorTaskPane;
        /// <summary>
        /// True while a new tab is being built; makes am_OnSelectedModuleChanged treat
        /// _OldTabModuleExplorer as the module being left and lets am_ChangeModule run even when
        /// the entity equals the current one.
        /// </summary>
        private bool _CreatingNewTab;
        /// <summary>
        /// Guards am_DoInitBeforeShowing so a search-and-select window that is shown again
        /// initializes only once.
        /// </summary>
        private bool _DoneOnce;

        #endregion

        #region Protected Fields

        /// <summary>
        /// Every presenter hosted here, one per tab plus the initial one; am_SwitchBrowserStyle
        /// re-points their explorers at the new host and Dispose disposes them.
        /// </summary>
        public List<AB_ModuleExplorerPresenter> ap_ModuleExplorerPresenters = new List<AB_ModuleExplorerPresenter>();

        /// <summary>
        /// Subclasses can clear this to keep am_DoInitBeforeShowing from creating task panes and
        /// loading their data.
        /// </summary>
        protected bool ap_SetUpTaskPanesRightAway = true;

        /// <summary>
        /// Command IDs of every pane passed to am_EnrollTaskPane, recorded before the skin can skip
        /// the pane, so am_SetUpTaskPaneCommands still sets button states for skipped panes.
        /// </summary>
        private List<string> _TaskPaneCommandIDs = new List<string>();
        /// <summary>
        /// Set by am_EnrollTaskPane and cleared by am_SetUpTaskPaneCommands; only on the first
        /// command bar load after enrollment is a pane without a matching button closed.
        /// </summary>
        private bool _newlyEnrolled = false;
        private bool _AlreadyTestedToSeeIfChangeOk = false;
        /// <summary>
        /// Tells the tab close handlers that a tab is being removed to make room for a new one, so
        /// they skip choosing a replacement selection and showing the wallpaper; both handlers
        /// reset it.
        /// </summary>
        private bool _ClosingToOpenNewTab = false;
        protected System.Windows.Controls.Grid ap_LayoutRoot;
        protected StatusBar ap_StatusBar;
        /// <summary>
        /// Module handed to a search-and-select dialog call and opened by _Browser_Loaded.
        /// </summary>
        private AB_ModuleEntity _SearchAndSelectModEntity;

        /// <summary>
        /// Back the public start-up properties; both must be non-zero, with load-on-startup on, for
        /// _doInitialBindings to open a chosen module.
        /// </summary>
        protected int _startUpModuleNumber = 0;
        protected int _startUpApplicationNumber = 0;

        /// <summary>
        /// Explorer of the tab that was active when a new tab began; kept so deactivation goes to
        /// it and not to the new, empty presenter.
        /// </summary>
        private AB_ModuleExplorerBase _OldTabModuleExplorer;
        /// <summary>
        /// Set by am_OnSelectedModuleChanged when the old module refuses to deactivate or the new
        /// one refuses to activate; am_HandleNewTabCommand reads it to decide whether the tab is
        /// added.
        /// </summary>
        private bool _NotOkActivateNewModExp;

        #endregion

        #region Constructor and Handlers


        /// <summary>
        /// Binds the navigator's open-in-new-tab and add-to-favorites routed commands at window
        /// level, hooks the window lifecycle events and keeps a typed reference to the running
        /// application. No system data is loaded here; that waits for am_LoadSystem or a
        /// search-and-select dialog call.
        /// </summary>
        public AB_Browser(bool IsSearchAndSelect, bool IsMultipleReturnSearchAndSelect = false)
        {
            var openInNewTabbinding = new CommandBinding();
            openInNewTabbinding.Command = AB_Navigator.ac_OpenModuleInNewTab;
            openInNewTabbinding.Executed += _OpenInNewTabExecuted;
            openInNewTabbinding.CanExecute += _CanExecuteOpenModuleInNewTab;
            // Query handlers always allow the command; the non-preview one also marks the query
            // handled so it stops routing further.
            openInNewTabbinding.PreviewCanExecute += _PreviewCanExecuteOpenModuleInNewTab;
            CommandBindings.Add(openInNewTabbinding);

            var addToNavigatorFavoritesbinding = new CommandBinding {Command = AB_Navigator.ac_AddToNavigatorFavorites};
            addToNavigatorFavoritesbinding.Executed += _AddToNavigatorFavoritesExecuted;
            addToNavigatorFavoritesbinding.CanExecute += _CanExecuteAddToNavigatorFavorites;
            addToNavigatorFavoritesbinding.PreviewCanExecute += _PreviewCanExecuteAddToNavigatorFavorites;
            CommandBindings.Add(addToNavigatorFavoritesbinding);

            ap_IsSearchAndSelect = IsSearchAndSelect;
            ap_IsMultipleReturnSearchAndSelect = IsMultipleReturnSearchAndSelect;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Loaded += _Browser_Loaded;
            ContentRendered += AB_Browser_ContentRendered;
            Closing += _Browser_Closing;
            Closed += _Browser_Closed;

            // Left null when the running application is not an AB_Application.
            if (System.Windows.Application.Current != null && System.Windows.Application.Current is AB_Application)
                application = (AB_Application) System.Windows.Application.Current;

            // Hook for subclasses to set properties before anything is loaded; empty in this
            // class.
            am_SetParentProperties();
        }


        /// <summary>
        /// Controller request to open a module in a new tab; the callee takes the module number
        /// first, the reverse of this signature.
        /// </summary>
        void AB_SystemController_ae_SetAppAndModuleInNewTabRequested(int ApplicationNumber, int ModuleNumber,
            bool SignalModuleChanged)
        {
            am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, SignalModuleChanged);
        }

        /// <summary>
        /// Controller request to show a module. In tab mode it opens a new tab when no tab control
        /// exists yet or the system always opens modules in new tabs, otherwise it routes like a
        /// navigator click; without tabs it only moves the navigator, passing SignalModuleChanged
        /// on.
        /// </summary>
        private void AB_SystemController_ae_SetAppAndModuleRequested(int ApplicationNumber, int ModuleNumber,
            bool SignalModuleChanged)
        {
            if (AB_DataPropertyController.ap_OpenModulesinTabs)
            {
                if (ap_ModuleTabControl == null || AB_SystemController.ap_AlwaysOpenModuleInNewTab)
                    am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, SignalModuleChanged);
                else
                    _navigatorControl_ae_SelectedModuleHasChanged(ModuleNumber, ApplicationNumber,
                        AB_FrameworkViewModel.am_GetModuleEntity(ApplicationNumber, ModuleNumber));
            }
            else
            {
                if (ap_NavigatorControl != null)
                    ap_NavigatorControl.am_SetAppAndModule(ApplicationNumber, ModuleNumber, SignalModuleChanged);
            }
        }

        private void AB_SystemController_ae_SetDetailerInNewTabRequested(AB_DetailBase detailer)
        {
            am_HandleShowDetailerInNewTab(detailer);
        }

        private void _PreviewCanExecuteOpenModuleInNewTab(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void _CanExecuteOpenModuleInNewTab(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            e.CanExecute = true;
        }

        /// <summary>
        /// Only an int parameter, read as a module number, opens a tab; other parameter types are
        /// ignored, and application 0 makes the lookup use the module number alone.
        /// </summary>
        private void _OpenInNewTabExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is int) am_HandleNewTabCommand((int) e.Parameter);
        }

        private void _PreviewCanExecuteAddToNavigatorFavorites(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void _CanExecuteAddToNavigatorFavorites(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            e.CanExecute = true;
        }

        /// <summary>
        /// Parameters that are not module entities are ignored.
        /// </summary>
        private void _AddToNavigatorFavoritesExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is AB_ModuleEntity) am_HandleAddToNavigatorFavoritesCommand((AB_ModuleEntity) e.Parameter);
        }

        /// <summary>
        /// Sends an asynchronous insert for the module under the current system number and user
        /// name; nothing here waits for it.
        /// </summary>
        private void am_HandleAddToNavigatorFavoritesCommand(AB_ModuleEntity module)
        {
            _FrameworkViewModel.am_InsertNavigatorFavoritesAsync(
                new AB_NavigatorFavoritesInputArgs
                {
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ap_ApplicationNumber = module.ApplicationNumber,
                    ap_ModuleNumber = module.ModuleNumber,
                    ap_UserID = AB_DataPropertyController.ap_Username
                });
        }


        /// <summary>
        /// Ctrl+T opens an empty placeholder tab when a tab control exists; every shortcut, Ctrl+T
        /// included, is then passed to both command bar hosts so their own key bindings can act.
        /// </summary>
        public override void am_KeyCombinationInvoked(string ShortcutCombo, KeyEventArgs e)
        {
            switch (ShortcutCombo)
            {
                case "Ctrl+T":
                    am_AddNewTab();
                    break;
            }

            if (ap_CurrentCommandBarHost != null) ap_CurrentCommandBarHost.am_HandleUserShortCutKey(ShortcutCombo, e);
            if (ap_CustomCommandBarHost != null) ap_CustomCommandBarHost.am_HandleUserShortCutKey(ShortcutCombo, e);
        }

        protected virtual void am_SetParentProperties()
        {
        }

        /// <summary>
        /// In search-and-select mode the first close in each showing is cancelled and turned into
        /// Hide, so the same window instance can be shown again and its result fields stay
        /// readable. am_BeforeClosing runs only when the close is not cancelled, and a subclass can
        /// still cancel there.
        /// </summary>
        private void _Browser_Closing(object sender, CancelEventArgs e)
        {
            if (ap_IsSearchAndSelect && !_IsSearchAndSelectHidden)
            {
                e.Cancel = true;
                _IsSearchAndSelectHidden = true;
                Hide();
                am_WindowHidden();
            }

            if (!e.Cancel) 
                am_BeforeClosing(e);
        }

        protected virtual void am_BeforeClosing(CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Only the main browser saves state on close: pinned tab options and the pinned module
        /// cache when auto-save is on, the navigator display mode, and the window bounds in user
        /// settings.
        /// </summary>
        private void _Browser_Closed(object sender, EventArgs e)
        {
            if (ap_BrowserLocation == AB_ComponentLocation.Main)
            {
                //if we are the main browser
                if (AB_SystemController.ap_AutoSavePinnedTabs)
                {
                    if (ap_ModuleTabControl != null)
                    {
                        foreach (var item in ap_ModuleTabControl.Items)
                        {
                            _SaveTabOptions(item as AB_ModuleTabItem);
                        }
                    }

                    AB_FrameworkViewModel.am_CachePinnedModules();
                }

                if (ap_NavigatorControl != null)
                    AB_SystemController.am_NavigatorStyleChanged(ap_NavigatorControl.ap_DisplayMode);
                

                // Bounds are cast to int for a System.Drawing.Rectangle, so Left 100.6 is stored
                // as 100; am_LoadSystem reads the rectangle back to place the window.
                Properties.Settings.Default.WindowPosition = new Rectangle((int)Left,(int)Top,(int)this.ActualWidth,(int)this.ActualHeight);
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Shell style is the tool bar style with menu command bars hidden in the tray; the style
        /// is set and the template applied before the tray is built, so OnApplyTemplate has already
        /// found its parts.
        /// </summary>
        protected void am_CreateShellBrowserStyle()
        {
            ap_Ribbon = null;
            this.SetResourceReference(StyleProperty, "AB_BrowserShellDefaultStyle");
            this.ApplyTemplate();
            ap_ToolBarTray = new AB_ToolBarTray();
            ap_ToolBarTray.ap_ShowMenuCommandBars = false;
            ap_ToolBarTray.MinHeight = 51;
            ap_CurrentCommandBarHost = ap_ToolBarTray;
            ap_ToolBarTray.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
        }

        /// <summary>
        /// Tool bar style; ApplyTemplate runs right after the style change so the template parts
        /// are looked up again before the tray becomes the host. The MinHeight of 51 keeps room for
        /// bars until am_LoadCommandBars sets it to 0.
        /// </summary>
        private void _CreateToolBar()
        {
            ap_Ribbon = null;
            this.SetResourceReference(StyleProperty, "AB_BrowserToolBarDefaultStyle");
            this.ApplyTemplate();
            ap_ToolBarTray = new AB_ToolBarTray();
            ap_ToolBarTray.MinHeight = 51;
            ap_CurrentCommandBarHost = ap_ToolBarTray;
            ap_ToolBarTray.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
        }

        /// <summary>
        /// Ribbon style; unlike the tool bar path it calls no ApplyTemplate here, and the ribbon is
        /// given this window through am_GetWindow before its clicks are hooked.
        /// </summary>
        private void _CreateRibbon()
        {
            ap_ToolBarTray = null;
            this.SetResourceReference(StyleProperty, "AB_BrowserRibbonDefaultStyle");
            ap_Ribbon = new AB_NewRibbon();
            ap_CurrentCommandBarHost = ap_Ribbon;
            ap_Ribbon.am_GetWindow(this);
            ap_Ribbon.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
        }

        /// <summary>
        /// Finds the layout root, main content presenter and status bar by their template names. A
        /// part of the wrong type raises a cast error that is rewrapped with a message; a missing
        /// name leaves the field null.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            try
            {
                ap_LayoutRoot = (System.Windows.Controls.Grid) Template.FindName("LayoutRoot", this);
                ap_MainContent = (ContentPresenter) Template.FindName("PART_MainContent", this);
                ap_StatusBar = (StatusBar) Template.FindName("PART_StatusBar", this);
            }
            catch (Exception ex)
            {
                throw new Exception("AB_Browser OnApplyTemplate failed to execute correctly", ex);
            }
        }

        /// <summary>
        /// Applies the template when no visuals exist yet. A search-and-select window opens its
        /// stored module here. UIloaded is set so later navigator changes run directly, then task
        /// pane auto-hide defaults and remembered docked panes are applied, except in
        /// search-and-select and single-module mode, where the base am_SetUpTaskPanes enrolls none.
        /// </summary>
        private void _Browser_Loaded(object sender, RoutedEventArgs e)
        {
            if (VisualChildrenCount == 0) ApplyTemplate();


            if (ap_IsSearchAndSelect)
            {
                am_OnSelectedModuleChanged(_SearchAndSelectModEntity);
            }
            UIloaded = true;

            if (!ap_IsSearchAndSelect && !AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive)
            {
                bool isLeftAutoHide, isTopAutoHide, isRightAutoHide, isBottomAutoHide;
                am_SetTaskPaneStateDefaults(out isLeftAutoHide, out isTopAutoHide, out isRightAutoHide, out isBottomAutoHide);
                ap_TaskPaneManager.am_SetDefaultAutoHideState(isLeftAutoHide, isTopAutoHide, isRightAutoHide, isBottomAutoHide);
                ap_TaskPaneManager.am_SetRememberedDockSelectedTaskPanes();
            }

            am_OnInitializaed();
        }

        /// <summary>
        /// Enrolls the navigator plus each optional pane switched on in the data properties, with
        /// its configured dock position and not floating; the attachments pane always docks right.
        /// _NavigatorTaskPane must already exist, which am_LoadSystem ensures by building it before
        /// am_DoInitBeforeShowing.
        /// </summary>
        protected virtual void am_SetUpTaskPanes()
        {
            if (!ap_IsSearchAndSelect && !AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive)
            {
                am_EnrollTaskPane(_NavigatorTaskPane, "NAVIGATOR", AB_SystemController.ap_NavigatorDockPosition, false);


                if (AB_DataPropertyController.ap_EnableHistoryTaskPane)
                {
                    am_EnrollTaskPane(new AB_HistoryTaskPane(), "HISTORY",
                        AB_SystemController.ap_HistoryDockPosition, false);
                }
                if (AB_DataPropertyController.ap_EnableFoldersTaskPane)
                {
                    am_EnrollTaskPane(new AB_FoldersTaskPane(), "FOLDERS",
                        AB_SystemController.ap_FoldersDockPosition, false);
                }
                if (AB_DataPropertyController.ap_EnableFavoritesTaskPane)
                {
                    am_EnrollTaskPane(new AB_FavoritesTaskPane(), "FAVORITES",
                        AB_SystemController.ap_MyFavoritesDockPosition, false);
                }
                if (AB_DataPropertyController.ap_EnableHotlistTaskPane)
                {
                    am_EnrollTaskPane(new AB_HotListsTaskPane(), "HOTLIST",
                        AB_SystemController.ap_HotListDockPosition, false);
                }
                if (AB_DataPropertyController.ap_EnableAdvancedQueryTaskPane)
                {
                    am_EnrollTaskPane(new AB_QueryTaskPane(), "ADVANCEDQUERY",
                        AB_SystemController.ap_AdvancedQueryDockPosition, false);
                }
                if (AB_DataPropertyController.ap_AttachmentManagerConfig != null &&
                    AB_DataPropertyController.ap_AttachmentManagerConfig.ap_Enabled)
                    am_EnrollTaskPane(new AB_AttachmentTaskPane(), "ATTACHMENTS", System.Windows.Controls.Dock.Right, false);
            }
        }

        /// <summary>
        /// Default auto-hide per side: left stays open, top, right and bottom auto-hide.
        /// _Browser_Loaded passes these to the task pane manager, and subclasses override to change
        /// the layout.
        /// </summary>
        protected virtual void am_SetTaskPaneStateDefaults(out bool IsLeftAutoHide, out bool IsTopAutoHide, out bool IsRightAutoHide, out bool IsBottomAutoHide)
        {
            IsLeftAutoHide = false;
            IsTopAutoHide = true;
            IsRightAutoHide = true;
            IsBottomAutoHide = true;
        }

        /// <summary>
        /// Records the command ID, then skips the pane when the skin disables task panes, or skips
        /// only the navigator when the skin hides it. Otherwise the pane is wrapped in a holder,
        /// kept in _TaskPanes and given to the manager, which closes it again when the controller
        /// says that dock was not visible. IDs outside the six cases, such as ATTACHMENTS, stay
        /// open.
        /// </summary>
        protected virtual void am_EnrollTaskPane(AB_TaskPanePresenter TaskPane, string CommandID,
            System.Windows.Controls.Dock DefaultLocation, bool DefaultIsFloat)
        {
            // An ID is recorded once, but a second pane with the same ID still gets its own
            // holder.
            if (!_TaskPaneCommandIDs.Contains(CommandID)) _TaskPaneCommandIDs.Add(CommandID);

            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_DisableTaskPanes) return;

            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_HideNavigator && CommandID == "NAVIGATOR")
                return;

            TaskPane.ap_CommandID = CommandID;
            AB_TaskPaneHolder holder = new AB_TaskPaneHolder(CommandID, TaskPane, DefaultLocation, DefaultIsFloat);

            _TaskPanes.Add(holder);

            // The manager exists before am_SetUpTaskPanes runs in am_DoInitBeforeShowing; a
            // subclass enrolling earlier only adds to _TaskPanes.
            if (ap_TaskPaneManager != null)
            {
                ap_TaskPaneManager.am_AddTaskPane(holder);
                switch (CommandID)
                {
                    case "NAVIGATOR":
                        if (!AB_SystemController.ap_NavigatorDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;
                    case "HISTORY":
                        if (!AB_SystemController.ap_HistoryDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;
                    case "FOLDERS":
                        if (!AB_SystemController.ap_FoldersDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;
                    case "FAVORITES":
                        if (!AB_SystemController.ap_MyFavoritesDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;
                    case "HOTLIST":
                        if (!AB_SystemController.ap_HotListDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;
                    case "ADVANCEDQUERY":
                        if (!AB_SystemController.ap_AdvancedQueryDockIsVisible)
                            ap_TaskPaneManager.am_CloseTaskPane(holder);
                        break;

                }
            }
            _newlyEnrolled = true;
        }

        /// <summary>
        /// Runs after each command bar load. For each recorded pane ID that has a button in the
        /// loaded bars, or for all IDs when the host has no bars, it sets the button state from
        /// whether the manager holds that pane and whether it is active. Example: HISTORY enrolled
        /// with no HISTORY element anywhere closes the history pane on the first load only, since
        /// _newlyEnrolled then drops to false.
        /// </summary>
        protected virtual void am_SetUpTaskPaneCommands()
        {
            List<AB_CommandBarElementEntity> commandElements = null;
            if (ap_CurrentCommandBarHost.ap_CurrentCommandBars != null)
                commandElements =
                    ap_CurrentCommandBarHost.ap_CurrentCommandBars.SelectMany(o => o.CommandBarElements).ToList();

            foreach (string cmdId in _TaskPaneCommandIDs)
            {
                if (commandElements == null || commandElements.Any(o => o.Command.CommandID == cmdId))
                    ap_CurrentCommandBarHost.am_SetCommandVisualState(new AB_CommandState(cmdId,
                        ap_TaskPaneManager.ap_TaskPaneHolders.Any(o => o.ap_CommandID == cmdId),
                        _TaskPanes.Any(o => o.ap_CommandID == cmdId && o.ap_State == AB_TaskPaneHolderState.Active),
                        true));
                else if (_newlyEnrolled)
                {
                    AB_TaskPaneHolder holder = _TaskPanes.FirstOrDefault(o => o.ap_CommandID == cmdId);
                    if (holder != null) ap_TaskPaneManager.am_CloseTaskPane(holder);
                }
            }
            _newlyEnrolled = false;
        }

        protected virtual void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected virtual void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected virtual void am_OnInitializaed()
        {
        }

        /// <summary>
        /// Fixed order: subclass hook, base window, this switch, then the after hook; any stage
        /// that sets Handled stops the rest. The switch compares the upper-cased ID, while the
        /// default branch works with the ID as given.
        /// </summary>
        public override void am_ProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var cmdID = Command.ap_CommandID;

            am_BeforeProcessCommand(Command, e);
            if (e.Handled) return;

            base.am_ProcessCommand(Command, e);
            if (e.Handled) return;

            switch (cmdID.ToUpper())
            {
                // Steps forward in the presenter's history when an entry follows, shows that
                // module and moves the navigator without raising a change; history is not extended
                // here. Example: history [A, B, C] at index 1 moves to index 2 and shows C.
                case "EVLA_NAV_FORWARD":
                    if (ap_CurrentModuleExplorerPresenter != null &&
                        ap_CurrentModuleExplorerPresenter._HistoryIndex <
                        ap_CurrentModuleExplorerPresenter._History.Count - 1)
                    {
                        ap_CurrentModuleExplorerPresenter._HistoryIndex = ap_CurrentModuleExplorerPresenter._HistoryIndex + 1;
                        am_OnSelectedModuleChanged(ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex]);
                        ap_NavigatorControl.am_SetAppAndModule(ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex].ApplicationNumber, ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex].ModuleNumber, false);
                    }
                    e.Handled = true;
                    break;

                // Mirror of forward: index 2 in [A, B, C] becomes 1 and shows B; at index 0
                // nothing moves but the command is still marked handled.
                case "EVLA_NAV_BACK":
                    if (ap_CurrentModuleExplorerPresenter._HistoryIndex > 0 &&
                        ap_CurrentModuleExplorerPresenter._History.Count > 0)
                    {
                        ap_CurrentModuleExplorerPresenter._HistoryIndex = ap_CurrentModuleExplorerPresenter._HistoryIndex - 1;
                        am_OnSelectedModuleChanged(ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex]);
                        ap_NavigatorControl.am_SetAppAndModule(ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex].ApplicationNumber, ap_CurrentModuleExplorerPresenter._History[ap_CurrentModuleExplorerPresenter._HistoryIndex].ModuleNumber, false);
                    }
                    e.Handled = true;
                    break;

                case "SWITCH_BROWSER":
                    am_SwitchBrowserStyle();
                    e.Handled = true;
                    break;

                // Reopens the current module in a new tab, looked up by module number alone.
                case "OPENNEWTAB":
                    am_HandleNewTabCommand(ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity.ModuleNumber);
                    e.Handled = true;
                    break;

                // Flips every non-menu tool bar in the main tray and, when the custom host is a
                // branded host, in its tray too. Handled is left unset, so am_AfterProcessCommand
                // runs as well.
                case "TOOLBAR":
                    if (ap_ToolBarTray != null)
                    foreach (ToolBar tb in ap_ToolBarTray.ToolBars)
                    {
                        if (tb is AB_MenuToolbar)
                        {
                            continue;
                        }
                        tb.Visibility = tb.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                    }
                    if (ap_CustomCommandBarHost != null && ap_CustomCommandBarHost is AB_BrandedCommandHost)
                    {
                        AB_BrandedCommandHost host = ap_CustomCommandBarHost as AB_BrandedCommandHost;
                        foreach (ToolBar tb in host.ap_ToolBarTray.ToolBars)
                        {
                            if (tb is AB_MenuToolbar)
                            {
                                continue;
                            }
                            tb.Visibility = tb.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                        }
                    }
                    break;

                // Toggles the status bar found in the template; its button state is refreshed on
                // the next am_LoadCommandBars.
                case "STATUS BAR":
                    ap_StatusBar.Visibility = ap_StatusBar.Visibility == Visibility.Visible
                        ? Visibility.Collapsed
                        : Visibility.Visible;
                    break;

                // Exceptions from Close are swallowed; in search-and-select mode the close becomes
                // a hide through _Browser_Closing.
                case "CLOSE":
                    try
                    {
                        Close();
                    }
                    catch (Exception)
                    {
                    }

                    e.Handled = true;
                    break;

                // Shows the standard logon through the application object, which requires the
                // running application to be an AB_Application.
                case "LOGOUT":
                    AB_Application abApp = (AB_Application) System.Windows.Application.Current;
                    abApp.am_ShowWPFDaltavoLogon(AB_LogonStartUpTabOption.Standard);
                    break;

                case "OPTIONS":
                    am_ShowSystemOptions();
                    e.Handled = true;
                    break;

                case "MODULE_OPTIONS":
                    am_ShowModuleOptions();
                    e.Handled = true;
                    break;

                case "CHANGE_PASSWORD":
                    am_ShowChangePasswordDialog();
                    e.Handled = true;
                    break;

                // Saves options of the tab passed as the command input and refreshes the pinned
                // module cache; _SaveTabOptions skips null and unpinned tabs.
                case "SAVETAB":
                    var tabItem = Command.ap_InputParam as AB_ModuleTabItem;
                    _SaveTabOptions(tabItem);
                    AB_FrameworkViewModel.am_CachePinnedModules();
                    break;
                // Needs a selected record in the current content window, otherwise it ends without
                // marking the command handled. The messaging helper is reached by reflection with
                // no compile-time reference, and any load or invoke failure is logged instead of
                // thrown.
                case "MESSAGE_CREATE":
                    if (ap_CurrentModuleExplorerPresenter == null || ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer == null || ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow == null)
                        break;

                    var currentEntity =
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.
                            ap_SelectedEntity;

                    if (currentEntity == null)
                        break;

                    try
                    {
                        var messagingAssembly = System.Reflection.Assembly.Load("WPF.MSG_Message");
                        if (messagingAssembly == null)
                            break;

                        var messagingHelperType =
                            messagingAssembly.GetType("WPF.MSG_Message.AB_MessagingHelper");
                        if (messagingHelperType == null)
                            break;

                        var methodInfo = messagingHelperType.GetMethod("CreateReferenceMessage");
                        if (methodInfo == null)
                            break;

                        // Calls the static CreateReferenceMessage with the selected entity as its
                        // only argument.
                        methodInfo.Invoke(null, new object[] {currentEntity});
                    }
                    catch (Exception ex)
                    {
                        logger.am_WriteLog("AB_Browser", AB_LogLevel.Error, "am_ProcessCommand", "The MESSAGE_CREATE command was fired, but the Messaging system does not appear to be available. No Message can be sent. Inner Exception: " + ex.ToString());
                    }
                    e.Handled = true;
                    break;
                default:
                    // Navigator-style IDs carry app and module numbers in tags. Example:
                    // "OBMERA_ModSelected<App>3</App><Mod>12</Mod>" gives appStart just past the
                    // five characters of "<App>", the text up to "</App>" is "3", and the same
                    // steps give "12". Both are parsed to int and the module opens in place or in
                    // a new tab by ap_OpenNewTabOnModuleChange; without a navigator nothing
                    // happens.
                    if (cmdID.Contains("OBMERA_ModSelected"))
                    {
                        var appStart = cmdID.IndexOf("<App>")+5;
                        var appEnd = cmdID.IndexOf("</App>");
                        var app = cmdID.Substring(appStart, appEnd - appStart);

                        var modStart = cmdID.IndexOf("<Mod>") + 5;
                        var modEnd = cmdID.IndexOf("</Mod>");
                        var mod = cmdID.Substring(modStart, modEnd - modStart);

                        if (ap_NavigatorControl != null)
                        {
                            if (AB_DataPropertyController.ap_OpenNewTabOnModuleChange == false)
                                ap_NavigatorControl.am_SetAppAndModule(Int32.Parse(app), Int32.Parse(mod));
                            else
                                AB_SystemController_ae_SetAppAndModuleInNewTabRequested(Int32.Parse(app), Int32.Parse(mod), true);
                        }
                    }
                    else
                    {
                        // Otherwise an ID matching an enrolled pane toggles it by the clicked
                        // element's checked state: unchecked closes the pane, checked activates
                        // it. IDs matching no pane are passed to the current module explorer.
                        bool handled = false;
                        foreach (AB_TaskPaneHolder holder in _TaskPanes)
                        {
                            if (holder.ap_CommandID == cmdID)
                            {
                                if (!Command.ap_CommandBarElement.Command.IsChecked.GetValueOrDefault())
                                {
                                    ap_TaskPaneManager.am_CloseTaskPane(holder);
                                }
                                else
                                {
                                    ap_TaskPaneManager.am_ActivateTaskPane(holder);
                                }

                                handled = true;
                                break;
                            }
                        }

                        if (!handled && ap_CurrentModuleExplorerPresenter != null &&
                            ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null)
                            ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.am_ProcessCommand(Command, e);
                    }

                    break;
            }

            // Runs only when no stage handled the command, including every unhandled default.
            if (!e.Handled) am_AfterProcessCommand(Command, e);
        }


        /// <summary>
        /// Copies a pinned tab's live state into its tab entity so the pinned cache can restore it:
        /// header tag, explorer orientation, auto refresh interval, the selected sub-module when
        /// sub-browser tabs exist, and, when enabled, the explorer bar's view name and serialized
        /// search entity. Null and unpinned tabs are left alone; _SetTabOptions applies orientation
        /// and sub-module on first load.
        /// </summary>
        private static void _SaveTabOptions(AB_ModuleTabItem tabItem)
        {
            if (tabItem != null && tabItem.ap_IsPinned)
            {
                var tabHeader = tabItem.Header as AB_ModuleTabItemHeader;
                if (tabHeader != null)
                    tabItem.ap_ModuleTabEntity.Tag = tabHeader.ap_Tag;

                var modExpPres = tabItem.Content as AB_ModuleExplorerPresenter;
                if (modExpPres != null)
                {
                    if (modExpPres.ap_CurrrentModuleExplorer != null &&
                        modExpPres.ap_CurrrentModuleExplorer.ap_ContentWindow != null)
                    {
                        tabItem.ap_ModuleTabEntity.Options.ap_Orientation =
                            modExpPres.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_IsVertical
                                ? AB_ModuleExplorerOrientation.Vertical
                                : AB_ModuleExplorerOrientation.Horizontal;

                        
                        tabItem.ap_ModuleTabEntity.Options.ap_AutoRefreshInterval = tabItem.ap_AutoRefreshInterval;

                        if (modExpPres.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_SubBrowserTabControl != null &&
                            modExpPres.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_SubBrowserTabControl.ap_TabItems.
                                Count > 0)
                            tabItem.ap_ModuleTabEntity.Options.ap_SelectedSubModule =
                                modExpPres.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_SubBrowserTabControl.
                                    ap_SelectedIndex;

                        if (modExpPres.ap_CurrrentModuleExplorer.ap_ExplorerBar != null &&
                            AB_DataPropertyController.ap_SaveSearchCriteriaOnPinnedTabs)
                        {
                            var searchCriteria = new AB_ModuleSearchCriteria();

                            if (modExpPres.ap_CurrrentModuleExplorer.ap_ExplorerBar.ap_CurrentViewInternal != null)
                                searchCriteria.ap_View =
                                    modExpPres.ap_CurrrentModuleExplorer.ap_ExplorerBar.ap_CurrentViewInternal.ViewName;

                            if (modExpPres.ap_CurrrentModuleExplorer.ap_ExplorerBar.ap_SearchEntity != null)
                                searchCriteria.ap_Criteria =
                                    AB_BusinessObjectEntityBase.am_SerializeToString(
                                        modExpPres.ap_CurrrentModuleExplorer.ap_ExplorerBar.ap_SearchEntity);

                            tabItem.ap_ModuleTabEntity.Options.ap_SearchCriteria = searchCriteria;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a tab around an already created detailer rather than a catalog module explorer,
        /// following the same steps as am_HandleNewTabCommand: detach selection handling, drop a
        /// selected placeholder, remember the old explorer, build presenter and tab, select it, run
        /// the module change, re-attach. The tab has no pin button and the navigator selection is
        /// cleared afterwards.
        /// </summary>
        protected virtual void am_HandleShowDetailerInNewTab(AB_DetailBase detailer)
        {
            if (ap_ModuleTabControl == null)
            {
                am_CreateModuleTabControl();
            }

            // Selection handling is detached while tabs are added and selected here, so
            // _HandleSelectedTabItemChanging does not run a second module change; it is
            // re-attached at the end.
            ap_ModuleTabControl.SelectionChanged -= _ModuleTabControl_SelectionChanged;
            if (ap_ModuleTabControl.SelectedItem != null)
            {
                AB_ModuleTabItem currTab = (AB_ModuleTabItem)ap_ModuleTabControl.SelectedItem;
                // A selected placeholder tab is closed first; the flag keeps the close handler
                // from choosing another tab or showing the wallpaper.
                if (currTab.ap_IsNewTab)
                {
                    _ClosingToOpenNewTab = true;
                    NewModuleTabItemHeader_TabClosed(currTab.Header, new EventArgs());

                }
            }
            // Read before the new presenter becomes current, so ap_CurrentModuleExplorerPresenter
            // must already be set.
            _OldTabModuleExplorer = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer;
            _CreatingNewTab = true;


            var newModule = detailer.ap_ModuleEntity;

            AB_ModuleExplorerPresenter modExpPres = new AB_ModuleExplorerPresenter
            {
                ap_IsOnTab = true,
                ap_CurrentModuleEntity = newModule
            };

            AB_VisualComponentInitializationArgs initArgs =
            new AB_VisualComponentInitializationArgs(AB_ComponentRole.Primary,
                ap_BrowserLocation, ap_BrowserLocation, ap_CurrentCommandBarHost, this, newModule);

            AB_ModuleExplorerDetailer detailExplorer = new AB_ModuleExplorerDetailer(initArgs, detailer);

            modExpPres.ap_ModuleExplorers.Add(detailExplorer);

            modExpPres.ap_CurrrentModuleExplorer = detailExplorer;
            AB_ModuleTabItem newTab = _CreateModuleExpTab(modExpPres, isPinVisible: false);

            ap_CurrentModuleExplorerPresenter = modExpPres;

            ap_ModuleExplorerPresenters.Add(modExpPres);
            ap_ModuleTabControl.Items.Add(newTab);
            ap_ModuleTabControl.SelectedItem = newTab;
            // The detailer is given its tab and the message console only after the tab is in the
            // control.
            detailer.am_SetupDetailerForModuleTab(newTab, ap_MessageConsole);

            am_ChangeModule(newModule.ModuleNumber, newModule.ApplicationNumber, newModule);

            ap_NavigatorControl.am_UnSetAppAndModule();

            _CreatingNewTab = false;
            _OldTabModuleExplorer = null;

            // With a limit of 5 and this tab making 5, adding is switched off; closing a tab
            // switches it back on.
            if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                AB_DataPropertyController.ap_MaxOpenTabs == ap_ModuleTabControl.Items.Count)
            {
                ap_ModuleTabControl.ap_CanAddTab = false;
            }

            ap_ModuleTabControl.SelectionChanged += _ModuleTabControl_SelectionChanged;
        }

        /// <summary>
        /// Module-number overload: not pinned and with no saved tab entity.
        /// </summary>
        protected virtual void am_HandleNewTabCommand(int ModuleNumberToShowInNewTab, int ApplicationNumber, bool SignalModuleChanged)
        {
            am_HandleNewTabCommand(ModuleNumberToShowInNewTab, ApplicationNumber, SignalModuleChanged, false, null);
        }

        /// <summary>
        /// Reopens a saved tab with its stored numbers and options; this path does not mark the tab
        /// pinned.
        /// </summary>
        protected virtual void am_HandleNewTabCommand(AB_ModuleTabEntity pinnedTab, bool SignalModuleChanged)
        {
            am_HandleNewTabCommand(pinnedTab.ModuleNumber, pinnedTab.ApplicationNumber, SignalModuleChanged, false, pinnedTab);
        }

        /// <summary>
        /// Main path for opening a module in a new tab: resolves the entity, builds presenter and
        /// tab, adds the tab when allowed, and with SignalModuleChanged true selects it and runs
        /// am_ChangeModule so the explorer is created and activated. With SignalModuleChanged false
        /// the tab is added unselected, and its explorer is created once the tab is selected
        /// through _HandleSelectedTabItemChanging.
        /// </summary>
        protected virtual void am_HandleNewTabCommand(int ModuleNumberToShowInNewTab, int ApplicationNumber, bool SignalModuleChanged, bool IsPinned, AB_ModuleTabEntity tabEntity,
            AB_ModuleEntity moduleEntity = null)
        {
            if (ap_ModuleTabControl == null)
            {
                am_CreateModuleTabControl();
            }

            ap_ModuleTabControl.SelectionChanged -= _ModuleTabControl_SelectionChanged;
            if (ap_ModuleTabControl.SelectedItem != null)
            {
                AB_ModuleTabItem currTab = (AB_ModuleTabItem) ap_ModuleTabControl.SelectedItem;
                if (currTab.ap_IsNewTab)
                {
                    _ClosingToOpenNewTab = true;
                    NewModuleTabItemHeader_TabClosed(currTab.Header, new EventArgs());
                    
                }
            }
            _OldTabModuleExplorer = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer;
            _CreatingNewTab = true;


            // Application 0 means the module is looked up by number alone; a caller-supplied
            // entity, as from am_RunAdvancedQuery, skips the lookup.
            if (moduleEntity == null)
            {
                if (ApplicationNumber == 0)
                    moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(
                        ModuleNumber: ModuleNumberToShowInNewTab);
                else
                    moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(
                        ApplicationNumber: ApplicationNumber,
                        ModuleNumber: ModuleNumberToShowInNewTab);
            }

            // Pinned restores check the cache for the module's default explorer; Single requires
            // exactly one explorer whose command ID equals the default command ID, ignoring case,
            // and throws otherwise.
            if (IsPinned)
            {
                _FrameworkViewModel.am_IsDataCached(moduleEntity.ModuleExplorers
                    .Single(entity => entity.ModuleExplorerCommandID.Equals(moduleEntity.DefaultCommandID,
                        StringComparison.OrdinalIgnoreCase)), moduleEntity);
            }

            AB_ModuleExplorerPresenter modExpPres = new AB_ModuleExplorerPresenter
            {
                ap_IsOnTab = true,
                ap_CurrentModuleEntity = moduleEntity
            };

            AB_ModuleTabItem newTab = _CreateModuleExpTab(modExpPres, tabEntity, IsPinned);

            // Holds whatever the most recent am_OnSelectedModuleChanged left; when set, the tab is
            // not added and only its close handler is detached.
            if (_NotOkActivateNewModExp)
            {
                ((AB_ModuleTabItemHeader) newTab.Header).ae_TabClosed -= mtih_ae_TabClosed;

            }

            else
            {
                // At the tab limit the last tab is closed first to make room. Example: a limit of
                // 4 with tabs [A, B, C, D] closes D, then the new tab is added as the fourth.
                if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                    AB_DataPropertyController.ap_MaxOpenTabs == ap_ModuleTabControl.Items.Count)
                {
                    _ClosingToOpenNewTab = true;
                    mtih_ae_TabClosed(
                        ((AB_ModuleTabItem) ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 1]).Header,
                        new EventArgs());
                }
                _AlreadyTestedToSeeIfChangeOk = true;
                ap_ModuleExplorerPresenters.Add(modExpPres);
                ap_ModuleTabControl.Items.Add(newTab);
                // Selecting here does not start a module change because selection handling is
                // detached.
                if (SignalModuleChanged) ap_ModuleTabControl.SelectedItem = newTab;
                if (modExpPres.ap_CurrrentModuleExplorer != null)
                    modExpPres.ap_CurrrentModuleExplorer.ap_HeaderVisibility = Visibility.Visible;
            }



                // Only a signalled change makes the new presenter current and runs history,
                // explorer creation and task pane notification.
                if (SignalModuleChanged)
                {
                    ap_CurrentModuleExplorerPresenter = modExpPres;
                    am_ChangeModule(moduleEntity.ModuleNumber, moduleEntity.ApplicationNumber, moduleEntity);
                }

            _CreatingNewTab = false;
            _OldTabModuleExplorer = null;

            if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                AB_DataPropertyController.ap_MaxOpenTabs == ap_ModuleTabControl.Items.Count)
            {
                ap_ModuleTabControl.ap_CanAddTab = false;
            }

            ap_ModuleTabControl.SelectionChanged += _ModuleTabControl_SelectionChanged;
            _AlreadyTestedToSeeIfChangeOk = false;
        }

        /// <summary>
        /// Creates the tab control, hooks new-tab and selection handling and makes it the browser
        /// content. A presenter already showing a module is moved into the first tab, so switching
        /// to tab mode keeps what was on screen.
        /// </summary>
        protected virtual void am_CreateModuleTabControl()
        {
            ap_ModuleTabControl = new AB_ModuleTabControl {Padding = new Thickness(0)};
            ap_ModuleTabControl.SetResourceReference(System.Windows.FrameworkElement.StyleProperty,
                "AB_ModuleTabControlStyle");
            ap_ModuleTabControl.ae_NewTabAdded += ModuleTabControl_NewTabAdded;
            ap_ModuleTabControl.SelectionChanged += _ModuleTabControl_SelectionChanged;
            ap_BrowserContent = ap_ModuleTabControl;

            if (ap_CurrentModuleExplorerPresenter != null && ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity != null)
            {
                ap_CurrentModuleExplorerPresenter.ap_IsOnTab = true;
                ap_ModuleTabControl.Items.Add(_CreateModuleExpTab(ap_CurrentModuleExplorerPresenter, isPinVisible: true));
            }

        }

        /// <summary>
        /// Adds a placeholder tab whose header and content are filled by
        /// ModuleTabControl_NewTabAdded when the control raises its new-tab event; without a tab
        /// control nothing happens.
        /// </summary>
        protected void am_AddNewTab()
        {
            if (ap_ModuleTabControl != null)
            {
                AB_ModuleTabItem newTabItem = new AB_ModuleTabItem {ap_IsNewTab = true};
                ap_ModuleTabControl.AddTab(newTabItem, true);
            }
        }

        /// <summary>
        /// For placeholder tabs, adds a header without a pin button, a placeholder close handler
        /// and a presenter holding a new-tab explorer with an empty module entity; other tabs are
        /// left as given. Reaching the limit switches adding off in either case.
        /// </summary>
        private void ModuleTabControl_NewTabAdded(object sender, AB_ModuleTabNewEventArgs abModuleTabNewEventArgs)
        {
            AB_ModuleTabItem gotTabItem = abModuleTabNewEventArgs.ap_ModuleTabItem;
            if (gotTabItem.ap_IsNewTab)
            {
                AB_ModuleTabItemHeader newTabItemHeader = new AB_ModuleTabItemHeader(gotTabItem)
                {
                    ap_PinVisibility = Visibility.Collapsed
                };
                newTabItemHeader.ae_TabClosed += NewModuleTabItemHeader_TabClosed;
                AB_ModuleExplorerPresenter newModExpPres = new AB_ModuleExplorerPresenter
                {
                    ap_CurrrentModuleExplorer = am_CreateModuleExplorerForNewTab(),
                    ap_CurrentModuleEntity = new AB_ModuleEntity()
                };
                ap_ModuleExplorerPresenters.Add(newModExpPres);

                gotTabItem.Header = newTabItemHeader;
                gotTabItem.Content = newModExpPres;
            }

            if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                AB_DataPropertyController.ap_MaxOpenTabs == ap_ModuleTabControl.Items.Count)
            {
                ap_ModuleTabControl.ap_CanAddTab = false;
            }
        }

        /// <summary>
        /// Subclasses can replace the explorer shown inside a placeholder tab.
        /// </summary>
        protected virtual AB_ModuleExplorerBase am_CreateModuleExplorerForNewTab()
        {
            return new AB_ModuleExplorerNewTab();
        }

        /// <summary>
        /// Close handler for placeholder tabs. A selected placeholder hands selection on as in
        /// am_HandleTabClose unless it is closing to open a new tab, but no closing event is raised
        /// and the pinned store is not touched. When the last tab goes, the wallpaper shows and the
        /// default module's command bars load.
        /// </summary>
        private void NewModuleTabItemHeader_TabClosed(object sender, EventArgs eventArgs)
        {
            AB_ModuleTabItemHeader gotHeader = (AB_ModuleTabItemHeader) sender;
            AB_ModuleTabItem gotTabItem = gotHeader.ap_TabItem;

            if (gotTabItem.IsSelected && !_ClosingToOpenNewTab)
            {
                if (ap_ModuleTabControl.Items.Count > 1)
                {
                    AB_ModuleTabItem newSelectedTab;
                    // The last tab is chosen unless it is the one closing, then the one before it.
                    // Example: [A, B, New] with New selected gives B; [New, A, B] also gives B.
                    if (ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 1] != gotTabItem)
                    {
                        newSelectedTab =
                            ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 1] as AB_ModuleTabItem;
                    }
                    else
                    {
                        newSelectedTab = ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 2] as AB_ModuleTabItem;    
                    }
                    _AlreadyTestedToSeeIfChangeOk = true;
                    ap_ModuleTabControl.SelectedItem = newSelectedTab;
                    ap_CurrentModuleExplorerPresenter = newSelectedTab.Content as AB_ModuleExplorerPresenter;
                }
                else
                {
                    // With no other tab an empty presenter becomes current, so later code still
                    // has one to read.
                    ap_CurrentModuleExplorerPresenter = new AB_ModuleExplorerPresenter();
                }
            }
            gotHeader.ae_TabClosed -= NewModuleTabItemHeader_TabClosed;
            ap_ModuleExplorerPresenters.Remove(gotTabItem.Content as AB_ModuleExplorerPresenter);
            ap_ModuleTabControl.Items.Remove(gotTabItem);
            gotTabItem.am_Dispose();
            if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                AB_DataPropertyController.ap_MaxOpenTabs > ap_ModuleTabControl.Items.Count)
            {
                ap_ModuleTabControl.ap_CanAddTab = true;
            }
            _ClosingToOpenNewTab = false;
            if (ap_ModuleTabControl.Items.Count == 0)
            {
                // When modules load on startup the wallpaper goes into the tab control's selected
                // content, otherwise it replaces the whole browser content.
                if (AB_DataPropertyController.ap_LoadModuleOnStartup) ap_ModuleTabControl.SelectedContent = ap_Wallpaper;
                else
                    ap_BrowserContent = ap_Wallpaper;
                am_LoadModuleCommandBarsOnly(AB_DataPropertyController.ap_DefaultCommandBarsModuleNumber);
            }

        }

        /// <summary>
        /// Opens the module in a new, selected tab, looked up by module number alone.
        /// </summary>
        protected virtual void am_HandleNewTabCommand(int ModuleNumberToShowInNewTab)
        {
            am_HandleNewTabCommand(ModuleNumberToShowInNewTab, 0, true);
        }

        #region Advanced Query
        /// <summary>
        /// Opens the configured results module in a new, selected tab with the query ID set on its
        /// module entity, then appends the query name to the selected tab's header text and copies
        /// the result to its tag and tooltip. Example: header "Results" with name "Overdue" becomes
        /// "Results - Overdue"; an empty name leaves the header unchanged.
        /// </summary>
        public void am_RunAdvancedQuery(int queryID, string queryName = null)
        {
            var module =
                   AB_FrameworkViewModel.am_GetModuleEntity(AB_DataPropertyController.ap_AdvancedQueryResultsModuleNumber);

            module.AdvancedQueryID = queryID;

            // The entity is passed in so the tab uses the instance that carries the query ID.
            am_HandleNewTabCommand(module.ModuleNumber, 0, true, false, null, module);

            if (!string.IsNullOrEmpty(queryName))
            {
                AB_ModuleTabItem tab = ap_ModuleTabControl.SelectedItem as AB_ModuleTabItem;
                if (tab != null)
                {
                    AB_ModuleTabItemHeader tabItem = tab.Header as AB_ModuleTabItemHeader;
                    if (tabItem != null)
                    {
                        tabItem.ap_HeaderText = tabItem.ap_HeaderText + " - " + queryName;
                        tabItem.ap_Tag = tabItem.ap_HeaderText;
                        tabItem.ToolTip = tabItem.ap_HeaderText;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a styled tab for a presenter. Tag holds the creation time in ticks, the tab
        /// entity is the saved one when given or a new one from the presenter's module entity, and
        /// the auto refresh interval comes from its options. The pin button shows only when
        /// isPinVisible is true, and close, pin and unpin from the header are routed to this
        /// browser.
        /// </summary>
        private AB_ModuleTabItem _CreateModuleExpTab(AB_ModuleExplorerPresenter ModPresenter, AB_ModuleTabEntity tabEntity = null, bool isPinned = false, bool isPinVisible = true)
        {
            AB_ModuleTabItem newTab = new AB_ModuleTabItem
            {
                Tag = DateTime.Now.Ticks,
                ap_IsPinned = isPinned
            };
            newTab.SetResourceReference(StyleProperty, "AB_ModuleTabItemStyle");

            newTab.ap_ModuleTabEntity = tabEntity ?? new AB_ModuleTabEntity(ModPresenter.ap_CurrentModuleEntity);
            newTab.ap_AutoRefreshInterval = newTab.ap_ModuleTabEntity.Options.ap_AutoRefreshInterval;

            AB_ModuleTabItemHeader newTabItemHeader = new AB_ModuleTabItemHeader(newTab)
            {
                ap_PinVisibility = isPinVisible ? Visibility.Visible : Visibility.Collapsed
            };
            newTab.Header = newTabItemHeader;
            newTabItemHeader.ae_TabClosed += mtih_ae_TabClosed;
            newTabItemHeader.ae_TabPinned += mtih_ae_TabPinned;
            newTabItemHeader.ae_TabUnpinned += mtih_ae_TabUnpinned;
            newTab.Content = ModPresenter;

            return newTab;
        }

        /// <summary>
        /// Moves a newly pinned tab to follow the other pinned tabs, keeping the selection, with
        /// selection handling detached so the move is not treated as a tab change. The insert index
        /// is the pinned count minus one. Example: [P1, P2, A, B, C] with C counted as pinned gives
        /// 3 pinned and index 2, so C lands at 2: [P1, P2, C, A, B]. A single tab is not moved.
        /// </summary>
        void mtih_ae_TabPinned(object sender, AB_TabPinEventArgs TabPinEventArgs)
        {
            if (ap_ModuleTabControl.Items.Count > 1)
            {
                ap_ModuleTabControl.SelectionChanged -= _ModuleTabControl_SelectionChanged;
                object selectedItem = ap_ModuleTabControl.SelectedItem;
                int pinTabCount = ap_ModuleTabControl.Items.Cast<AB_ModuleTabItem>().Count(tab => tab.ap_IsPinned) - 1;
                ap_ModuleTabControl.Items.Remove(TabPinEventArgs.ap_Tab);
                if (pinTabCount < ap_ModuleTabControl.Items.Count)
                    ap_ModuleTabControl.Items.Insert(pinTabCount, TabPinEventArgs.ap_Tab);
                else
                    ap_ModuleTabControl.Items.Add(TabPinEventArgs.ap_Tab);
                ap_ModuleTabControl.SelectedItem = selectedItem;
                ap_ModuleTabControl.SelectionChanged += _ModuleTabControl_SelectionChanged;
            }
        }

        /// <summary>
        /// Moves an unpinned tab to the end of the strip while keeping the current selection; a
        /// lone tab stays put.
        /// </summary>
        void mtih_ae_TabUnpinned(object sender, AB_TabPinEventArgs TabPinEventArgs)
        {
            if (ap_ModuleTabControl.Items.Count > 1)
            {
                ap_ModuleTabControl.SelectionChanged -= _ModuleTabControl_SelectionChanged;
                object selectedItem = ap_ModuleTabControl.SelectedItem;
                ap_ModuleTabControl.Items.Remove(TabPinEventArgs.ap_Tab);
                ap_ModuleTabControl.Items.Add(TabPinEventArgs.ap_Tab);
                ap_ModuleTabControl.SelectedItem = selectedItem;
                ap_ModuleTabControl.SelectionChanged += _ModuleTabControl_SelectionChanged;
            }
        }

        /// <summary>
        /// Close event for module tabs; also called directly by am_CloseAllModuleTabs and when the
        /// tab limit forces a close.
        /// </summary>
        void mtih_ae_TabClosed(object sender, EventArgs e)
        {
            var header = (AB_ModuleTabItemHeader)sender;
            am_HandleTabClose(header);
        }

        /// <summary>
        /// Closes a module tab unless its closing event cancels. A selected tab hands selection on
        /// and that tab's presenter becomes current; a pinned tab with a module is removed from the
        /// pinned store; header handlers are detached, the presenter dropped and the tab disposed.
        /// Below the limit adding is switched back on, and in tab mode an emptied control shows the
        /// wallpaper and the default module's command bars.
        /// </summary>
        void am_HandleTabClose(AB_ModuleTabItemHeader tabHeader)
        {
            AB_ModuleTabItem gotTab = tabHeader.ap_TabItem;
            CancelEventArgs args = new CancelEventArgs();

            gotTab.am_FireClosingEvent(args);

            if (args.Cancel)
                return;

            if (gotTab.IsSelected && !_ClosingToOpenNewTab)
            {
                if (ap_ModuleTabControl.Items.Count > 1)
                {
                    AB_ModuleTabItem newSelectedTab;
                    if (ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 1] != gotTab)
                    {
                        newSelectedTab =
                            ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 1] as AB_ModuleTabItem;
                    }
                    else
                    {
                        newSelectedTab = ap_ModuleTabControl.Items[ap_ModuleTabControl.Items.Count - 2] as AB_ModuleTabItem;
                    }
                    // When selection handling is attached, as it is for a header click, this
                    // selection also runs _HandleSelectedTabItemChanging and its module change.
                    ap_ModuleTabControl.SelectedItem = newSelectedTab;
                    ap_CurrentModuleExplorerPresenter = newSelectedTab.Content as AB_ModuleExplorerPresenter;
                }
                else
                {
                    ap_CurrentModuleExplorerPresenter = new AB_ModuleExplorerPresenter();
                }
            }

            var oldPres = gotTab.Content as AB_ModuleExplorerPresenter;

            // Pinned tabs are removed from the stored pins by the tab's ID.
            if (gotTab.ap_IsPinned && oldPres.ap_CurrentModuleEntity != null)
                AB_FrameworkViewModel.am_RemovePinnedModule(gotTab.ap_ModuleTabID);

            tabHeader.ae_TabClosed -= mtih_ae_TabClosed;
            tabHeader.ae_TabPinned -= mtih_ae_TabPinned;
            tabHeader.ae_TabUnpinned -= mtih_ae_TabUnpinned;

            if (oldPres != null)
            {
                ap_ModuleExplorerPresenters.Remove(oldPres);
            }

            ap_ModuleTabControl.Items.Remove(gotTab);
            gotTab.am_Dispose();

            if (AB_DataPropertyController.ap_MaxOpenTabs > 0 &&
                AB_DataPropertyController.ap_MaxOpenTabs > ap_ModuleTabControl.Items.Count)
            {
                ap_ModuleTabControl.ap_CanAddTab = true;
            }
            if (AB_DataPropertyController.ap_OpenModulesinTabs)
            {

                // Skipped while closing to make room, because the new tab is added right after.
                if (ap_ModuleTabControl.Items.Count == 0 && !_ClosingToOpenNewTab)
                {
                    if (AB_DataPropertyController.ap_LoadModuleOnStartup) ap_ModuleTabControl.SelectedContent = ap_Wallpaper;
                    else
                        ap_BrowserContent = ap_Wallpaper;
                    am_LoadModuleCommandBarsOnly(AB_DataPropertyController.ap_DefaultCommandBarsModuleNumber);

                }
            }
            _ClosingToOpenNewTab = false;
        }

        /// <summary>
        /// Close all Module Tabs
        /// </summary>
        public void am_CloseAllModuleTabs()
        {
            if (ap_ModuleTabControl == null)
                return;

            // All DrabeVik sessions end before any tab closes.
            if (AB_SystemController.ap_DrabeVikModel != null)
                AB_SystemController.ap_DrabeVikModel.am_DestroyAllDrabevikSessions();

            // A copied list is walked because each close removes from Items; a tab whose closing
            // event cancels stays open.
            var tabItems = ap_ModuleTabControl.Items.Cast<AB_ModuleTabItem>().ToList();

            foreach (var item in tabItems)
            {
                mtih_ae_TabClosed(item.Header, new EventArgs());
            }
        }

        /// <summary>
        /// SelectionChanged is a routed event, so selections inside a tab's content bubble up here;
        /// only changes raised by the tab control itself count, and only when one module tab
        /// replaces another.
        /// </summary>
        private void _ModuleTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != ap_ModuleTabControl) return;
            if (e.AddedItems != null && e.RemovedItems != null && e.AddedItems.Count > 0 && e.RemovedItems.Count > 0 && e.AddedItems[0] is AB_ModuleTabItem && e.RemovedItems[0] is AB_ModuleTabItem)
            {
                if (_HandleSelectedTabItemChanging(e.RemovedItems[0] as AB_ModuleTabItem,
                    e.AddedItems[0] as AB_ModuleTabItem))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the module change for a tab the user selected. A placeholder only clears the
        /// navigator. Otherwise the new tab's presenter becomes current, the navigator follows its
        /// module or is cleared for a detailer, the module is activated with tabChanging set so the
        /// tab's own entity is not rewritten, saved options apply on first load, and listening
        /// panes get the module and selected record. It returns false on each path.
        /// </summary>
        private bool _HandleSelectedTabItemChanging(AB_ModuleTabItem OldTabItem, AB_ModuleTabItem NewTabItem)
        {


            if (NewTabItem.ap_IsNewTab)
            {

                ap_NavigatorControl.am_UnSetAppAndModule();
                return false;
            }


            AB_ModuleExplorerPresenter oldPres = OldTabItem.Content as AB_ModuleExplorerPresenter;
            AB_ModuleExplorerPresenter newPres = NewTabItem.Content as AB_ModuleExplorerPresenter;
            ap_CurrentModuleExplorerPresenter = newPres;


            var newModEntity = newPres.ap_CurrentModuleEntity;
            AB_ModuleExplorerDetailer detailer = newPres.ap_CurrrentModuleExplorer as AB_ModuleExplorerDetailer;
            if (detailer != null)
            {

                ap_NavigatorControl.am_UnSetAppAndModule();

            }
            else
            {

                ap_NavigatorControl.am_SetAppAndModule(newModEntity.ApplicationNumber, newModEntity.ModuleNumber, false);
            }

            tabChanging = true;
            am_OnSelectedModuleChanged(newModEntity);
            tabChanging = false;

            _SetTabOptions(NewTabItem);

            foreach (var holder in _TaskPanes)
            {
                if (holder.ap_TaskPane is AB_ITaskPaneCurrentModuleListener)
                {
                    AB_ITaskPaneCurrentModuleListener taskPane = holder.ap_TaskPane as AB_ITaskPaneCurrentModuleListener;
                    taskPane.am_OnSelectedModuleChanged(new AB_SelectedModuleChangedEventArgs(newModEntity));

                    var contentWindow = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow;
                    if (contentWindow != null)
                    {
                        var selectedItem = contentWindow.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                        taskPane.am_OnSelectedRecordChanged(new AB_SelectedRecordChangedEventArgs(newModEntity, selectedItem));
                        // Removing before adding keeps one subscription however often the tab is
                        // revisited.
                        contentWindow.ap_DataPresenter.ae_SelectionChanged -= ap_DataPresenter_ae_SelectionChanged;
                        contentWindow.ap_DataPresenter.ae_SelectionChanged += ap_DataPresenter_ae_SelectionChanged;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Applies saved options only on the first load of a pinned tab: the default sub-browser
        /// index and, when saved as vertical, vertical layout; a saved horizontal layout changes
        /// nothing. The first-load flag is cleared for every tab, pinned or not.
        /// </summary>
        void _SetTabOptions(AB_ModuleTabItem tabItem)
        {
            if (tabItem == null)
                return;

            if (tabItem.ap_IsPinned && tabItem.ap_FirstLoad)
            {
                if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null &&
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow != null)
                {

                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DefaultSubBrowserIndex =
                        tabItem.ap_ModuleTabEntity.Options.ap_SelectedSubModule;

                    if (tabItem.ap_ModuleTabEntity.Options.ap_Orientation == AB_ModuleExplorerOrientation.Vertical)
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_IsVertical = true;
                }

            }

            tabItem.ap_FirstLoad = false;
        }

        /// <summary>
        /// Shared click path for the tray, ribbon, custom host and content window tool bars: wraps
        /// the element as a command and runs it through am_ProcessCommand.
        /// </summary>
        private void toolBarTrayOrRibbon_CommandClicked(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e,
            string CommandID)
        {
            var command = new AB_Command(CommandBarElement);
            am_ProcessCommand(command, e);
        }

        /// <summary>
        /// Asks the module being left whether it may deactivate; on a veto the navigator is set
        /// back to it without raising a change, and true tells the caller to stop.
        /// </summary>
        protected virtual bool am_DoBeforeModuleDeActivated(AB_ModuleExplorerBase OldMod, 
            AB_ModuleEntity OldModEntity, AB_ModuleEntity NewModEntity)
        {
            AB_BeforeModuleChangedEventArgs eventArgs = new AB_BeforeModuleChangedEventArgs(OldModEntity, NewModEntity);
            OldMod.am_BeforeModuleDeactivated(eventArgs);
            if (eventArgs.ap_Cancel)
            {
                ap_NavigatorControl.am_SetAppAndModule(OldModEntity.ApplicationNumber, OldModEntity.ModuleNumber, false);
            }

            return eventArgs.ap_Cancel;
        }

        /// <summary>
        /// Same check for the module being entered; on a veto the presenter's current entity,
        /// already set to the new module by am_OnSelectedModuleChanged, is put back to the old one.
        /// </summary>
        protected virtual bool am_DoBeforeModuleActivated(AB_ModuleExplorerBase NewMod,
            AB_ModuleEntity OldModEntity, AB_ModuleEntity NewModEntity)
        {
            AB_BeforeModuleChangedEventArgs eventArgs = new AB_BeforeModuleChangedEventArgs(OldModEntity, NewModEntity);
            NewMod.am_BeforeModuleActivated(eventArgs);
            if (eventArgs.ap_Cancel)
            {
                ap_NavigatorControl.am_SetAppAndModule(OldModEntity.ApplicationNumber, OldModEntity.ModuleNumber, false);
                ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity = OldModEntity;
            }

            return eventArgs.ap_Cancel;
        }

        /// <summary>
        /// Raises deactivation on the old explorer; nothing happens when there was none, as on the
        /// first module load.
        /// </summary>
        protected virtual void am_DoModuleDeactivated(AB_ModuleExplorerBase OldMod, 
            AB_ModuleEntity OldModEntity, AB_ModuleEntity NewModEntity)
        {
            if (OldMod != null)
            {
                AB_ModuleChangedEventArgs eventArgs = new AB_ModuleChangedEventArgs(OldModEntity, NewModEntity);
                OldMod.am_OnModuleDeactivated(eventArgs);
            }
        }

        /// <summary>
        /// Raises activation, then shows the current explorer's header; outside the main browser
        /// its favorites button is collapsed.
        /// </summary>
        protected virtual void am_DoModuleActivated(AB_ModuleExplorerBase NewMod, 
            AB_ModuleEntity OldModEntity, AB_ModuleEntity NewModEntity)
        {
            if (NewMod != null)
            {
                AB_ModuleChangedEventArgs eventArgs = new AB_ModuleChangedEventArgs(OldModEntity, NewModEntity);
                NewMod.am_OnModuleActivated(eventArgs);
                if (ap_CurrentModuleExplorerPresenter != null &&
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null)
                {
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_HeaderVisibility = Visibility.Visible;
                    if (ap_BrowserLocation != AB_ComponentLocation.Main)
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_FavoritesImageButton.Visibility =
                            Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Core module switch for the current presenter: finds the explorer being left and lets it
        /// veto, records the new entity, creates an explorer if this presenter has not loaded the
        /// module, activates the matching explorer, which may also veto, puts the presenter or tab
        /// control on screen, and loads command bars, fetched asynchronously for a new explorer or
        /// reused from an existing one. Any exception shows a message box, and the duration is
        /// logged.
        /// </summary>
        protected virtual void am_OnSelectedModuleChanged(AB_ModuleEntity NewlySelectedModuleEntity)
        {
            logger.am_WriteLog("Unknown", AB_LogLevel.Trace, string.Format("Begin am_OnSelectedModuleChanged"),
                System.Reflection.MethodInfo.GetCurrentMethod());
            var timer = new HiPerfTimer();
            timer.Start();
            Cursor = Cursors.AppStarting;
            int ModuleNumber = NewlySelectedModuleEntity.ModuleNumber;
            int ApplicationNumber = NewlySelectedModuleEntity.ApplicationNumber;
            _NotOkActivateNewModExp = false;
            try
            {
                AB_ModuleExplorerBase oldModExp = null;
                AB_ModuleEntity oldModuleEntity = null;
                // While a new tab is built the current presenter is the new, empty one, so the
                // previous tab's explorer serves as the module being left.
                if (_CreatingNewTab && _OldTabModuleExplorer != null)
                {
                    oldModExp = _OldTabModuleExplorer;
                    oldModuleEntity = _OldTabModuleExplorer.ap_ModuleEntity;

                }
                else if (ap_CurrentModuleExplorerPresenter != null
                         && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null
                         && ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity != null)
                {
                    oldModExp = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer;
                    oldModuleEntity = ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity;
                }
                if (oldModExp != null && oldModuleEntity != null)
                {
                    // A veto leaves everything as it was and sets _NotOkActivateNewModExp for
                    // am_HandleNewTabCommand.
                    if (am_DoBeforeModuleDeActivated(oldModExp, oldModuleEntity, NewlySelectedModuleEntity))
                    {
                        _NotOkActivateNewModExp = true;
                        Cursor = Cursors.Arrow;
                        return;
                    }
                    
                }
                // Set before activation so am_DoBeforeModuleActivated can restore the old entity
                // on a veto.
                ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity = NewlySelectedModuleEntity;

                bool needToLoadExplorer = false;
                AB_ModuleExplorerEntity modExpEntity = null;
                int loadMessageID = 0;
                AB_VisualComponentInitializationArgs initArgs = null;
                // A loading message is posted and its ID kept so it can be removed if activation
                // is vetoed.
                if (!ap_CurrentModuleExplorerPresenter.am_IsModuleLoaded(ModuleNumber, ApplicationNumber))
                {
                    needToLoadExplorer = true;
                    loadMessageID =
                        ap_MessageConsole.am_AddMessage(
                            DescriptionResource.LoadingModulemsg1 + " " + NewlySelectedModuleEntity.ModuleDescription +
                            " " + DescriptionResource.LoadingModulemsg2, true);

                    // A single explorer is used directly; with several, the one whose command ID
                    // equals the module's default command ID, ignoring case, is chosen, and no
                    // match leaves modExpEntity null.
                    if (NewlySelectedModuleEntity.ModuleExplorers.Count == 1)
                    {
                        modExpEntity = NewlySelectedModuleEntity.ModuleExplorers[0];
                    }
                    else
                    {
                        foreach (AB_ModuleExplorerEntity entity in NewlySelectedModuleEntity.ModuleExplorers)
                        {
                            if (entity.ModuleExplorerCommandID.Equals(NewlySelectedModuleEntity.DefaultCommandID, StringComparison.OrdinalIgnoreCase))
                            {
                                modExpEntity = entity;
                                break;
                            }
                        }
                    }

                    AB_ModuleExplorerBase newModExp = null;


                    // The loading popup is wanted when the system loads all module data at once
                    // and that data is not already cached.
                    initArgs =
                        new AB_VisualComponentInitializationArgs(AB_ComponentRole.Primary,
                            ap_BrowserLocation, ap_BrowserLocation, ap_CurrentCommandBarHost, this,
                            NewlySelectedModuleEntity)
                        {
                            ap_LoadingMessageID = loadMessageID,
                            ap_ModuleExplorerEntity = modExpEntity,
                            ap_DisplayLoadingInformationPopup = AB_SystemController.ap_SystemPropertyMethods.ap_LoadAllModuleDataAtOnce && !_FrameworkViewModel.am_IsDataCached(modExpEntity, NewlySelectedModuleEntity)
                        };

                    // Search-and-select settings travel with the explorer so it can raise
                    // selection events and start from the initial search entity or selected
                    // entities.
                    if (ap_IsSearchAndSelect)
                    {
                        initArgs.ap_IsSearchAndSelect = ap_IsSearchAndSelect;
                        initArgs.ap_IsMultipleReturnSearchAndSelect = ap_IsMultipleReturnSearchAndSelect;
                        initArgs.ap_SearchAndSelectInitialSearchEntity = ap_SearchAndSelectInitialSearchEntity;
                        initArgs.ap_SearchAndSelectSbInterfaceComponent = ap_SearchAndSelectSbInterfaceComponent;
                        if (ap_IsMultipleReturnSearchAndSelect)
                        {
                            initArgs.ap_InitialSelectedMultipleSearchAndSelectEntities =
                                ap_InitialSelectedMultipleSearchAndSelectEntities;
                        }
                    }
                    newModExp = am_CreateModuleExplorer(NewlySelectedModuleEntity, modExpEntity, initArgs);
                    // Caps explorers per presenter. Example: with a cap of 3 and three loaded, the
                    // first explorer that is not a command-bars-only placeholder is removed and
                    // disposed, every history entry for its module is dropped, and the index moves
                    // to the last remaining entry, before the new explorer is added.
                    if (ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers.Count >=
                        AB_DataPropertyController.ap_MaxModulesPerTab)
                    {
                        AB_ModuleExplorerBase firstModExp = ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers.Find(o => o.ap_ContentType != AB_ModuleExplorerBase.AB_ContentType.CommandBarsOnly);
                        if (firstModExp != null)
                        {
                            if (firstModExp.ap_ModuleEntity != null)
                            {
                                ap_CurrentModuleExplorerPresenter._History.RemoveAll(o => o.ModuleNumber == firstModExp.ap_ModuleEntity.ModuleNumber && o.ApplicationNumber == firstModExp.ap_ModuleEntity.ApplicationNumber);
                                ap_CurrentModuleExplorerPresenter._HistoryIndex = ap_CurrentModuleExplorerPresenter._History.Count - 1;
                            }
                            ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers.Remove(firstModExp);
                            firstModExp.Dispose();
                        }
                    }
                    ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers.Add(newModExp);
                    // Selection events close the dialog; the multiple-return event is hooked only
                    // in multiple-return mode.
                    if (ap_IsSearchAndSelect) newModExp.ae_EntitySelected += meb_ae_EntitySelected;
                    if (ap_IsMultipleReturnSearchAndSelect)
                    {
                        newModExp.ae_EntitiesSelected += meb_ae_EntitiesSelected;
                    }
                }
                ((FrameworkElement) ap_CurrentCommandBarHost).MinHeight = 51;
                ap_CurrentCommandBarHost.am_RemoveAllCmdBars();
                // Finds the explorer by app and module number; the first match is activated and
                // the loop ends.
                foreach (var modExp in ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers)
                {
                    if (modExp.ap_ModNumber == ModuleNumber && modExp.ap_AppNumber == ApplicationNumber)
                    {
                        if (am_DoBeforeModuleActivated(modExp, oldModuleEntity, NewlySelectedModuleEntity))
                        {
                            if (needToLoadExplorer) ap_MessageConsole.am_RemoveMessage(loadMessageID);
                            _NotOkActivateNewModExp = true;
                            Cursor = Cursors.Arrow;
                            return;
                        }
                        
                        string modCaption;
                        if (ap_IsSearchAndSelect) modCaption = DescriptionResource.SearchAndSelect;
                        else
                            modCaption = DescriptionResource.Browser;
                        // The title reads module name, then the browser or search-and-select
                        // caption, a dash, and the system description.
                        Title = NewlySelectedModuleEntity.ModuleName + " " + modCaption + " - " + system.SystemDescription;


                        // Outside a tab switch the selected tab takes on the new module entity;
                        // during a tab switch tabChanging prevents this.
                        if (ap_ModuleTabControl != null && ap_ModuleTabControl.SelectedItem != null && !tabChanging)
                        {
                                ((AB_ModuleTabItem)ap_ModuleTabControl.SelectedItem).am_ChangeModuleEntity(NewlySelectedModuleEntity);
                        }

                        // Deactivation is raised only once activation is allowed; the explorer
                        // then becomes current and visible before it is told it is active.
                        am_DoModuleDeactivated(oldModExp, oldModuleEntity, NewlySelectedModuleEntity);
                        
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer = modExp;
                        modExp.Visibility = Visibility.Visible;

                        am_DoModuleActivated(modExp, oldModuleEntity, NewlySelectedModuleEntity);
                       
                        break;
                    }
                }

                // The main browser in tab mode gets its tab control on the first module shown.
                if (ap_BrowserLocation == AB_ComponentLocation.Main && AB_DataPropertyController.ap_OpenModulesinTabs &&
                    ap_ModuleTabControl == null)
                    am_CreateModuleTabControl();

                if (ap_ModuleTabControl == null)
                    ap_BrowserContent = ap_CurrentModuleExplorerPresenter;
                else
                    ap_BrowserContent = ap_ModuleTabControl;

                // New explorer: its explorer bar and content window are created with the favorites
                // button hidden, the button returns only in the main browser, and command bars are
                // requested.
                if (needToLoadExplorer)
                {
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_FavoritesImageButton.Visibility =
                        Visibility.Hidden;
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.am_CreateExplorerBarAndContentWindow(
                        modExpEntity, ApplicationNumber,
                        ModuleNumber);

                    if (ap_BrowserLocation == AB_ComponentLocation.Main)
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_FavoritesImageButton.Visibility =
                            Visibility.Visible;

                    // Without the popup the content window's tool bar clicks are hooked here; the
                    // popup path hooks them in
                    // _FrameworkViewModel_ae_SelectAllModuleInfoCompleted.
                    if (!initArgs.ap_DisplayLoadingInformationPopup && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow != null && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray != null)
                    {
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
                    }

                    AB_SelectModuleCommandBarsInputArgs inputArgs = new AB_SelectModuleCommandBarsInputArgs(
                   NewlySelectedModuleEntity,
                   AB_DataPropertyController
                       .ap_SystemNumber, ApplicationNumber,
                   ModuleNumber,
                   "SYSTEM")
                    {
                        ap_UserState = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer,
                        ap_SelectCommandBarsForAllLocations = true
                    };

                    if (ap_IsSearchAndSelect)
                    {
                        inputArgs.ap_CommandBarLocation = "SYSTEM_SEARCH_SELECT";
                    }

                    // All module information is fetched in one request only when the popup is
                    // wanted, the explorer's content type is Default and it is not a DrabeVik
                    // explorer. Its user state is {explorer, inputArgs}, the order the completion
                    // handler unpacks.
                    if (initArgs.ap_DisplayLoadingInformationPopup &&
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentType ==
                        AB_ModuleExplorerBase.AB_ContentType.Default && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.GetType() != typeof(AB_DrabeVikExplorer))
                    {
                        initArgs.ap_DisplayLoadingInformationPopup = true;

                        AB_SelectAllModuleInfoInputArgs selectAllModuleInfoinputArgs =
                            new AB_SelectAllModuleInfoInputArgs
                            {
                                ap_ApplicationNumber = initArgs.ap_ModuleEntity.ApplicationNumber,
                                ap_ClientType = "WPF",
                                ap_DetailSbInterfaceName = initArgs.ap_ModuleEntity.DetailComponentName,
                                ap_ExplorerBarComponentName = initArgs.ap_ModuleExplorerEntity.ExplorerBarComponent,
                                ap_ModuleEntity = initArgs.ap_ModuleEntity,
                                ap_ModuleExplorerEntity = initArgs.ap_ModuleExplorerEntity,
                                ap_ModuleNumber = initArgs.ap_ModuleEntity.ModuleNumber,
                                ap_SbInterfaceNameForLoadingSubBrowsers =
                                    initArgs.ap_ModuleExplorerEntity.ContentWindowComponent,
                                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                                ap_UserID = AB_DataPropertyController.ap_Username,
                                ap_UserState = new object[] {ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer, inputArgs}
                            };

                        // Child and QSearch browsers ask for SUB-MODULE bars; Main and
                        // SearchAndSelect ask for all bars at their system location; Standalone
                        // sets neither.
                        switch (initArgs.ap_ComponentLocation)
                        {
                            case AB_ComponentLocation.Child:
                                selectAllModuleInfoinputArgs.ap_CommandBarLocation =
                                    "SUB-MODULE";
                                break;
                            case AB_ComponentLocation.Main:
                                selectAllModuleInfoinputArgs.ap_SelectAllCmdBars = true;
                                selectAllModuleInfoinputArgs.ap_CommandBarLocation =
                                    "SYSTEM";
                                break;
                            case AB_ComponentLocation.QSearch:
                                selectAllModuleInfoinputArgs.ap_CommandBarLocation =
                                    "SUB-MODULE";
                                break;
                            case AB_ComponentLocation.SearchAndSelect:
                                selectAllModuleInfoinputArgs.ap_SelectAllCmdBars = true;
                                selectAllModuleInfoinputArgs.ap_CommandBarLocation =
                                    "SYSTEM_SEARCH_SELECT";
                                break;
                        }

                        _FrameworkViewModel.am_SelectAllModuleInfoAsync(selectAllModuleInfoinputArgs);
                    }
                    else
                    {
                        // This path puts the user state as {inputArgs, explorer};
                        // _SelectCommandBarsCompleted recognises the array and fetches
                        // module-level bars as well.
                        inputArgs.ap_UserState = new object[] { inputArgs, ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer };
                        _FrameworkViewModel.am_SelectModuleCommandBarsAsync(inputArgs);
                        _ShowSearchExpBarForSearchAndSelect();
                    }
                }
                else if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_CommandBars != null)
                {
                    am_LoadCommandBars(
                        ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_CommandBars as
                            ObservableCollection<AB_CommandBarEntity>);
                }
                else if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer is AB_ModuleExplorerDetailer)
                {
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.am_CreateExplorerBarAndContentWindow(modExpEntity, ApplicationNumber, ModuleNumber);
                    am_LoadModuleCommandBarsOnly(AB_DataPropertyController.ap_DefaultCommandBarsModuleNumber, false);
                }
                // For a reused explorer the default button states are set from its content
                // window's selection state.
                if (!needToLoadExplorer)
                {
                    ap_CurrentCommandBarHost.am_SetDefaultButtonStatesForSelectionOrDetailMode(ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindowSelectionState);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loading of a module explorer failed" + ex.ToString());
            }
            timer.Stop();
            logger.am_WriteLog("Unknown", AB_LogLevel.Trace, string.Format("End am_OnSelectedModuleChanged, Duration: {0}", timer.Duration), System.Reflection.MethodInfo.GetCurrentMethod());
        }

        /// <summary>
        /// Picks the explorer type from the upper-cased explorer component name, where short and
        /// long names map to the same types. Several built-in types first get their explorer
        /// entity's name, description or command ID set to "Search", and three also change the
        /// module's default command ID. Any other name is resolved as a type name from the module
        /// namespace and created by reflection, falling back to the base explorer with a message.
        /// </summary>
        public virtual AB_ModuleExplorerBase am_CreateModuleExplorer(AB_ModuleEntity moduleEntity,
            AB_ModuleExplorerEntity moduleExplorerEntity, AB_VisualComponentInitializationArgs initArgs)
        {
            AB_ModuleExplorerBase newModExp;
            switch (moduleExplorerEntity.ExplorerComponent.ToUpper())
            {
                case "SB_E":
                case "AB_MODULEEXPLORERBASE":
                    newModExp = am_CreateDefaultModuleExplorer(initArgs);
                    break;
                case "SB_NLKEXP":
                case "AB_DRABEVIKEXPLORER":
                    newModExp = new AB_DrabeVikExplorer(initArgs);
                    break;
                case "SB_WEBI":
                case "AB_WEBPAGEEXPLORER":
                    newModExp = new AB_ModuleExplorerWeb(initArgs);
                    break;
                case "AB_PDFEXPLORER":
                    newModExp = new AB_PDFExplorer(initArgs);
                    break;
                case "AB_PROPERTYTABLEEXPLORER":
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerDescription = "Search";
                    newModExp = new AB_PropertyTableExplorer(initArgs);
                    break;
                case "AB_NEWSEXPLORER":
                case "AB_NEWSLETTEREXPLORER":
                case "AB_EVENTSEXPLORER":
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerDescription = "Search";
                    newModExp = new AB_ListingExplorer(initArgs);
                    break;
                case "AB_MEDIALIBRARYEXPLORER":
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerName = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerDescription = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerCommandID = "Search";
                    initArgs.ap_ModuleEntity.DefaultCommandID = "Search";
                    newModExp = new AB_MediaLibraryExplorer(initArgs);
                    break;
                case "AB_WEBSITEPAGESEXPLORER":
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerName = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerDescription = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerCommandID = "Search";
                    initArgs.ap_ModuleEntity.DefaultCommandID = "Search";
                    newModExp = new AB_WebSitePagesExplorer(initArgs);
                    break;
                case "AB_USERSEXPLORER":
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerName = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerDescription = "Search";
                    initArgs.ap_ModuleExplorerEntity.ModuleExplorerCommandID = "Search";
                    initArgs.ap_ModuleEntity.DefaultCommandID = "Search";
                    newModExp = new AB_UsersExplorer(initArgs);
                    break;
                default:
                    string explorerType = null;
                    try
                    {
                        // Example: namespace "SalesModule" gives prefix "SalesExplorer_"; every
                        // "Module" in the namespace is removed, not only a suffix.
                        var prefix = moduleEntity.Namespace.Replace("Module", "") + "Explorer_";
                        explorerType = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(
                            moduleEntity, moduleExplorerEntity.ExplorerComponent, prefix);
                        // Type.GetType returns null for an unknown name, and
                        // Activator.CreateInstance then throws into the catch.
                        var componentType = Type.GetType(explorerType);
                        newModExp =
                            (AB_ModuleExplorerBase)
                            Activator.CreateInstance(componentType, initArgs);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Failure to load custom Module Explorer with name: "+explorerType+"  Exception Details: " + ex.ToString());
                        newModExp = new AB_ModuleExplorerBase(initArgs);
                    }
                    break;
            }
            return newModExp;
        }

        /// <summary>
        /// Overridable factory used for the standard explorer names.
        /// </summary>
        protected virtual AB_ModuleExplorerBase am_CreateDefaultModuleExplorer(AB_VisualComponentInitializationArgs initArgs)
        {
            return new AB_ModuleExplorerBase(initArgs);
        }

        /// <summary>
        /// Completion of the all-module-info request. Off the UI thread it re-invokes itself
        /// through the dispatcher. On the UI thread it unpacks {explorer, inputArgs}, finishes the
        /// explorer's load if its components are not loaded, hooks the content window tool bar,
        /// then fetches bars synchronously: the requested location first, and for Main or
        /// Standalone also MODULE, with the first set appended after the second.
        /// </summary>
        private void _FrameworkViewModel_ae_SelectAllModuleInfoCompleted(AB_SelectAllModuleInfoReturnArgs RetArgs)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new AB_FrameworkViewModel.ad_SelectAllModuleCompletedHandler(_FrameworkViewModel_ae_SelectAllModuleInfoCompleted), new object[] { RetArgs });
            }
            else
            {
                var eventargs = RetArgs.ap_UserState as object[];
                AB_ModuleExplorerBase explorer = eventargs[0] as AB_ModuleExplorerBase;
                AB_SelectModuleCommandBarsInputArgs inputArgs = eventargs[1] as AB_SelectModuleCommandBarsInputArgs;

                if (explorer != null && !explorer.ap_ComponentsLoaded)
                    explorer.am_ModuleInfoLoadingComplete();

                if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow != null && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray != null)
                {
                    //removing it first just to double check, may not be necessary
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked -= toolBarTrayOrRibbon_CommandClicked;
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
                }


                List<AB_CommandBarEntity> firstBars = new List<AB_CommandBarEntity>();

                var ret =
                    _FrameworkViewModel.am_SelectModuleCommandBars(inputArgs);
                // User state becomes the bare explorer so _SelectCommandBarsCompleted stores the
                // bars without another fetch.
                ret.ap_UserState = explorer;

                if (ap_BrowserLocation == AB_ComponentLocation.Main ||
                    ap_BrowserLocation == AB_ComponentLocation.Standalone)
                {
                    firstBars.AddRange(ret.ap_RecordSet);
                    inputArgs.ap_CommandBarLocation = "MODULE";
                    ret =
                        _FrameworkViewModel.am_SelectModuleCommandBars(inputArgs);
                    ret.ap_UserState = explorer;
                    firstBars.ForEach(o => ret.ap_RecordSet.Add(o));
                }
                _SelectCommandBarsCompleted(ret);
                _ShowSearchExpBarForSearchAndSelect();
            }
        }

        /// <summary>
        /// When configured, a search-and-select window opens the explorer's search bar by sending
        /// it a SEARCH command, unless the bar is already visible.
        /// </summary>
        private void _ShowSearchExpBarForSearchAndSelect()
        {
            if (ap_AlwaysShowSearchExplorerBarInSearchAndSelect && ap_IsSearchAndSelect &&
                !ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ExplorerSearchBarIsVisible)
            {
                ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.am_ProcessCommand(
                    new AB_Command("SEARCH", "SEARCH"), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Marshals to the UI thread at Send priority, the highest dispatcher priority, before
        /// handling the bars.
        /// </summary>
        private void _FrameworkViewModel_ae_SelectCommandBarsCompleted(AB_SelectModuleCommandBarsReturnArgs ReturnArgs)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(
                    new AB_FrameworkViewModel.ad_CommandBarsDelegate(_FrameworkViewModel_ae_SelectCommandBarsCompleted),
                    DispatcherPriority.Send, new object[] {ReturnArgs});
            }
            else _SelectCommandBarsCompleted(ReturnArgs);
        }

        /// <summary>
        /// Two user-state shapes arrive. A bare explorer means the bars are complete. An array
        /// {inputArgs, explorer} means only system bars came back, so module bars are fetched
        /// synchronously for MODULE or MODULE_SEARCH_SELECT and the system bars appended after
        /// them. Bars are stored on the explorer either way but loaded into the hosts only when
        /// that explorer is still current.
        /// </summary>
        private void _SelectCommandBarsCompleted(AB_SelectModuleCommandBarsReturnArgs ReturnArgs)
        {
            AB_ModuleExplorerBase explorer;
            if (ReturnArgs.ap_UserState is AB_ModuleExplorerBase)
            {
                explorer = (AB_ModuleExplorerBase)ReturnArgs.ap_UserState;
            }
            else
            {
                var eventargs = ReturnArgs.ap_UserState as object[];
                var inputArgs = (AB_SelectModuleCommandBarsInputArgs)eventargs[0];
                explorer = (AB_ModuleExplorerBase)eventargs[1];

                List<AB_CommandBarEntity> firstBars = new List<AB_CommandBarEntity>();

                firstBars.AddRange(ReturnArgs.ap_RecordSet);
                inputArgs.ap_CommandBarLocation = ap_IsSearchAndSelect ? "MODULE_SEARCH_SELECT" : "MODULE";
                ReturnArgs =
                    _FrameworkViewModel.am_SelectModuleCommandBars(inputArgs);
                firstBars.ForEach(o => ReturnArgs.ap_RecordSet.Add(o));
            }
            explorer.ap_CommandBars = ReturnArgs.ap_RecordSet;

            if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer == explorer)
                am_LoadCommandBars(ReturnArgs.ap_RecordSet);
        }

        /// <summary>
        /// True only after an explorer reported a selection; the dialog methods read and reset it
        /// so a plain close returns no choice.
        /// </summary>
        private bool _SearchAndSelectAccepted { get; set; }

        /// <summary>
        /// Stores the choice and closes, which in search-and-select mode becomes a hide through
        /// _Browser_Closing.
        /// </summary>
        void meb_ae_EntitySelected(AB_BusinessObjectEntityBase SelectedEntity)
        {
            ap_SearchAndSelectEntity = SelectedEntity;
            _SearchAndSelectAccepted = true;
            Close();
        }

        void meb_ae_EntitiesSelected(ObservableCollection<AB_BusinessObjectEntityBase> SelectedEntities)
        {
            ap_SearchAndSelectEntities = SelectedEntities;
            _SearchAndSelectAccepted = true;
            Close();
        }

        /// <summary>
        /// Loads only a module's command bars, used when no module is on screen. It returns at once
        /// for an unknown module or one already current. If the presenter has not loaded the
        /// module, a command-bars-only explorer can be added and made current as the bars' owner
        /// and system bars are requested with it as user state; otherwise the explorer's stored
        /// bars are reloaded.
        /// </summary>
        public void am_LoadModuleCommandBarsOnly(int moduleNumber, bool changeModuleExplorer = true)
        {
            AB_ModuleEntity moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(moduleNumber);

            if (moduleEntity == null ||
                (ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity != null &&
                 ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity == moduleEntity)) return;

            if (!ap_CurrentModuleExplorerPresenter.am_IsModuleLoaded(moduleNumber, moduleEntity.ApplicationNumber))
            {
                if (changeModuleExplorer)
                {
                    AB_ModuleExplorerBase newModExp = new AB_ModuleExplorerBase
                    {
                        ap_ContentType = AB_ModuleExplorerBase.AB_ContentType.CommandBarsOnly
                    };
                    ap_CurrentModuleExplorerPresenter.ap_ModuleExplorers.Add(newModExp);
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer = newModExp;
                }
                AB_SelectModuleCommandBarsInputArgs inputArgs = new AB_SelectModuleCommandBarsInputArgs(moduleEntity,
                    AB_DataPropertyController.ap_SystemNumber, moduleEntity.ApplicationNumber,
                    moduleNumber,
                    "SYSTEM")
                {
                    ap_UserState = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer
                };
                _FrameworkViewModel.am_SelectModuleCommandBarsAsync(inputArgs);
            }
            else
            {
                am_LoadCommandBars(ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_CommandBars as ObservableCollection<AB_CommandBarEntity>);
            }
        }

        /// <summary>
        /// Set only around the am_OnSelectedModuleChanged call in _HandleSelectedTabItemChanging.
        /// </summary>
        bool tabChanging;

        /// <summary>
        /// Records a change in the presenter's history, runs the switch and notifies panes; the
        /// same entity is ignored unless a new tab is being built. Forward entries are dropped
        /// first. Example: [A, B, C, D] at index 1 changing to E removes 2 entries from index 2,
        /// giving [A, B, E] at index 2. The module also goes on the recent list, and each listening
        /// pane gets the module and selected record.
        /// </summary>
        public void am_ChangeModule(int ModuleNumber, int ApplicationNumber, AB_ModuleEntity ModEntity)
        {
            if (ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity != null &&
                ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity == ModEntity && !_CreatingNewTab)
                return;

            if (ap_CurrentModuleExplorerPresenter._HistoryIndex <
                ap_CurrentModuleExplorerPresenter._History.Count - 1)
            {
                ap_CurrentModuleExplorerPresenter._History.RemoveRange(
                    ap_CurrentModuleExplorerPresenter._HistoryIndex + 1,
                    ap_CurrentModuleExplorerPresenter._History.Count -
                    (ap_CurrentModuleExplorerPresenter._HistoryIndex + 1));
            }
            ap_CurrentModuleExplorerPresenter._History.Add(ModEntity);
            ap_CurrentModuleExplorerPresenter._HistoryIndex = ap_CurrentModuleExplorerPresenter._HistoryIndex + 1;


            am_OnSelectedModuleChanged(ModEntity);

            _FrameworkViewModel.am_AddRecentModule(ModEntity);

            foreach (var holder in _TaskPanes)
            {
                if (holder.ap_TaskPane is AB_ITaskPaneCurrentModuleListener)
                {
                    AB_ITaskPaneCurrentModuleListener taskPane = holder.ap_TaskPane as AB_ITaskPaneCurrentModuleListener;
                    taskPane.am_OnSelectedModuleChanged(new AB_SelectedModuleChangedEventArgs(ModEntity));
                    if (ap_CurrentModuleExplorerPresenter != null && ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null)
                    {
                        var contentWindow = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow;
                        if (contentWindow != null)
                        {
                            var selectedItem = contentWindow.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                            taskPane.am_OnSelectedRecordChanged(new AB_SelectedRecordChangedEventArgs(ModEntity, selectedItem));
                            contentWindow.ap_DataPresenter.ae_SelectionChanged -= ap_DataPresenter_ae_SelectionChanged;
                            contentWindow.ap_DataPresenter.ae_SelectionChanged += ap_DataPresenter_ae_SelectionChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes a navigator selection. With a tab control, a new tab opens when the selected tab
        /// is a placeholder, when the system always opens new tabs, when a pinned tab holds another
        /// module, when a detailer is showing, or when no tab is selected; otherwise the current
        /// tab changes module. Before the window has loaded the change is deferred.
        /// </summary>
        private void _navigatorControl_ae_SelectedModuleHasChanged(int ModuleNumber, int ApplicationNumber,
            AB_ModuleEntity ModEntity, HandledEventArgs e = null)
        {
            if (ap_ModuleTabControl != null)
            {
                if (ap_ModuleTabControl.SelectedItem != null)
                {
                    AB_ModuleTabItem currTab = (AB_ModuleTabItem) ap_ModuleTabControl.SelectedItem;
                    if (currTab.ap_IsNewTab)
                    {
                        am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, true);
                        // After replacing a placeholder the navigator is moved to the module
                        // without raising another change.
                        ap_NavigatorControl.am_SetAppAndModule(ApplicationNumber, ModuleNumber, false);
                        return;
                    }
                    if (AB_SystemController.ap_AlwaysOpenModuleInNewTab)
                    {
                        am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, true);
                        return;
                    }

                    if (currTab.ap_IsPinned && currTab.ap_ModuleTabEntity != null &&
                        (currTab.ap_ModuleTabEntity.ModuleNumber != ModuleNumber ||
                         currTab.ap_ModuleTabEntity.ApplicationNumber != ApplicationNumber))
                    {
                        am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, true);
                        return;
                    }

                    if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer is AB_ModuleExplorerDetailer)
                    {
                        am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, true);
                        return;
                    }
                }
                else
                {
                    am_HandleNewTabCommand(ModuleNumber, ApplicationNumber, true);
                    return;
                }
            }

            if (UIloaded)
                am_ChangeModule(ModuleNumber, ApplicationNumber, ModEntity);
            else
            {
                // DoWork only echoes its argument, and RunWorkerCompleted is raised through the UI
                // synchronization context, so am_ChangeModule runs on the UI thread after the
                // current work; arguments travel as [module number, application number, entity].
                var bgw = new BackgroundWorker();
                bgw.DoWork += Background_DoWork;
                bgw.RunWorkerCompleted += Background_RunWorkerCompleted;
                var args = new List<object>
                {
                    ModuleNumber,
                    ApplicationNumber,
                    ModEntity
                };
                bgw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Unpacks the list in the order it was packed; a null result is ignored.
        /// </summary>
        private void Background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var args = e.Result as List<Object>;
            if (args != null)
            {
                var ModuleNumber = (int)args[0];
                var ApplicationNumber = (int)args[1];
                var ModEntity = (AB_ModuleEntity)args[2];
                am_ChangeModule(ModuleNumber, ApplicationNumber, ModEntity);
            }
        }

        private void Background_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        /// <summary>
        /// Forwards the content window's selection to each listening pane; a tree list row is
        /// unwrapped to its entity, and an empty selection is sent as null.
        /// </summary>
        void ap_DataPresenter_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var holder in _TaskPanes)
            {
                AB_ITaskPaneCurrentModuleListener taskPane = holder.ap_TaskPane as AB_ITaskPaneCurrentModuleListener;
                if (taskPane != null)
                {
                    var modEntity = ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity;
                    if (e.AddedItems.Count > 0)
                    {
                        AB_BusinessObjectEntityBase selectedItem;

                        AB_TreeListEntity treeListItem = e.AddedItems[0] as AB_TreeListEntity;
                        if (treeListItem != null)
                            selectedItem = treeListItem.ap_Entity as AB_BusinessObjectEntityBase;
                        else
                            selectedItem = e.AddedItems[0] as AB_BusinessObjectEntityBase;
                       
                        taskPane.am_OnSelectedRecordChanged(new AB_SelectedRecordChangedEventArgs(modEntity, selectedItem));
                    }
                    else
                    {
                        taskPane.am_OnSelectedRecordChanged(new AB_SelectedRecordChangedEventArgs(modEntity, null));
                    }
                }
            }
        }

        /// <summary>
        /// Loads bars into the hosts and the current content window. Bars sharing number and
        /// location are reduced to the first. Example: (1, SYSTEM), (1, SYSTEM), (2, MODULE) become
        /// two bars and a debug line is logged. The set goes to the tray or ribbon at SYSTEM or
        /// SYSTEM_SEARCH_SELECT, back/forward and pane buttons are refreshed, and the content
        /// window gets MODULE-level bars and context menu items.
        /// </summary>
        protected virtual void am_LoadCommandBars(ObservableCollection<AB_CommandBarEntity> CommandBars)
        {
            var distinctCBs = CommandBars.GroupBy(x => new {x.CommandBarNumber, x.CommandBarLocation}).Select(
                g => g.First());

            ObservableCollection<AB_CommandBarEntity> newCommandBars = new ObservableCollection<AB_CommandBarEntity>();
            foreach (AB_CommandBarEntity dCb in distinctCBs)
            {
                newCommandBars.Add(dCb);
            }
            if (CommandBars.Count > newCommandBars.Count)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_Browser.am_LoadCommandBars()", string.Format("Duplicate Command Bars for Location removed."));
            }
            CommandBars = newCommandBars;
            // When the skin moves browser tool bars to the custom host, the main tray stops
            // showing tool bar command bars and the custom host loads them further down.
            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_MoveBrowserToolBarsToCustomCommandHost &&
                ap_ToolBarTray != null && ap_BrowserLocation == AB_ComponentLocation.Main)
                ap_ToolBarTray.ap_ShowToolBarCommandBars = false;

            _LoadedCommandBars = CommandBars;
            string commandBarLocation = ap_IsSearchAndSelect
                ? "SYSTEM_SEARCH_SELECT"
                : "SYSTEM";
            bool isNotCustomModule;
            // Only explorers of the Default type count as not custom for the hosts.
            if (ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ModuleExplorerType == AB_ModuleExplorerBase.AB_ContentType.Default)
                isNotCustomModule = true;
            else
                isNotCustomModule = false;
            if (ap_ToolBarTray != null)
            {
                ap_ToolBarTray.am_LoadCommandBars(CommandBars, commandBarLocation, isNotCustomModule, ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer);
                ap_ToolBarTray.IsEnabled = true;
                ap_ToolBarTray.MinHeight = 0;
            }
            if (ap_Ribbon != null)
            {
                ap_Ribbon.IsEnabled = true;
                ap_Ribbon.am_LoadCommandBars(CommandBars, commandBarLocation, isNotCustomModule, ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer);
            }
            ((FrameworkElement) ap_CurrentCommandBarHost).MinHeight = 0;
            _SetBackForwardState();
            Cursor = Cursors.Arrow;
            am_SetUpTaskPaneCommands();

            // TOOLBAR gets all three state flags true; STATUS BAR takes the status bar's
            // visibility as its second flag.
            ap_CurrentCommandBarHost.am_SetCommandVisualState(
                new AB_CommandState("TOOLBAR", true,
                    true, true));
            ap_CurrentCommandBarHost.am_SetCommandVisualState(
                new AB_CommandState("STATUS BAR", true,
                    ap_StatusBar.Visibility == Visibility.Visible, true));

            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_MoveBrowserToolBarsToCustomCommandHost &&
                ap_CustomCommandBarHost != null && ap_BrowserLocation == AB_ComponentLocation.Main)
            {
                ap_CustomCommandBarHost.am_LoadCommandBars(CommandBars, commandBarLocation, isNotCustomModule, ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer);
            }

            //Set content cmd bars
            
            if (ap_CurrentModuleExplorerPresenter.ap_CurrentModuleEntity != null)
            {
                // The content window's bars load between its before and after hooks, with
                // am_ZeroSelected called on its tray once bars and context menu are in place.
                AB_ModuleExplorerBase modExp = ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer;
                if (modExp.ap_ContentWindow != null)
                {
                    string contentWindowLocation = ap_IsSearchAndSelect
                        ? "MODULE_SEARCH_SELECT"
                        : "MODULE";
                    modExp.ap_ContentWindow.am_BeforeCommandBarsLoaded();
                    var contentWindowAbToolBarTray = modExp.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray;
                    contentWindowAbToolBarTray.am_LoadCommandBars(CommandBars, contentWindowLocation, true, modExp);
                    modExp.ap_ContentWindow.am_LoadContextMenuItems(CommandBars);
                    contentWindowAbToolBarTray.am_ZeroSelected();
                    modExp.ap_ContentWindow.am_AfterCommandBarsLoaded();
                }
            }
        }

        /// <summary>
        /// Back is enabled when the index is past the first entry, forward when entries follow it.
        /// Example: index 0 of 3 entries enables forward only; index 2 of 3 enables back only.
        /// </summary>
        private void _SetBackForwardState()
        {
            bool forward, back;
            if (ap_CurrentModuleExplorerPresenter._HistoryIndex <
                ap_CurrentModuleExplorerPresenter._History.Count - 1)
                forward = true;
            else forward = false;
            if (ap_CurrentModuleExplorerPresenter._HistoryIndex > 0 &&
                ap_CurrentModuleExplorerPresenter._History.Count > 0)
                back = true;
            else back = false;
            ap_CurrentCommandBarHost.am_SetCommandVisualState(
                new AB_CommandState("EVLA_NAV_BACK", true,
                    false, back));
            ap_CurrentCommandBarHost.am_SetCommandVisualState(
                new AB_CommandState("EVLA_NAV_FORWARD", true,
                    false, forward));
        }

        /// <summary>
        /// Default style is the tool bar; subclasses can choose the shell or ribbon style instead.
        /// </summary>
        protected virtual void am_ApplyDefaultBrowserStyle()
        {
            _CreateToolBar();
        }

        /// <summary>
        /// Lets the skin replace the status bar behaviour with its own action on the system info
        /// display; without one nothing changes.
        /// </summary>
        protected virtual void am_SetStatusBar()
        {
            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_OverrideStatusBarAction != null)
            {
                AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_OverrideStatusBarAction.Invoke(
                    ap_SystemInfoDisplay);
            }
        }

        /// <summary>
        /// Switches between tool bar and ribbon, reloads the last bars at SYSTEM into the new host,
        /// and points every explorer of every presenter at it. With neither host built nothing
        /// switches, but the reload and re-pointing still run.
        /// </summary>
        public void am_SwitchBrowserStyle()
        {
            if (ap_ToolBarTray != null)
            {
                _CreateRibbon();
            }
            else if (ap_Ribbon != null)
            {
                _CreateToolBar();
            }
            if (_LoadedCommandBars != null) ap_CurrentCommandBarHost.am_LoadCommandBars(_LoadedCommandBars,
                "SYSTEM", true, ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer);
            foreach (AB_ModuleExplorerPresenter presenter in ap_ModuleExplorerPresenters)
            {
                foreach (AB_ModuleExplorerBase modExp in presenter.ap_ModuleExplorers)
                {
                    modExp.ap_CommandBarHost = ap_CurrentCommandBarHost;
                }
            }
        }

        /// <summary>
        /// Shows this window as a modal search-and-select dialog for one module and returns the
        /// chosen entity, or null when closed without a choice. The window is sized, initialized
        /// once for its lifetime and restyled, and the module is stored for _Browser_Loaded. The
        /// result fields are cleared afterwards so the next call starts fresh.
        /// </summary>
        public new AB_BusinessObjectEntityBase am_ShowSearchAndSelectDialog(AB_ModuleEntity ModuleEntity)
        {
            this.Height = 750;
            this.Width = 990;

            if (!_DoneOnce)
            {
                am_DoInitBeforeShowing();
                _DoneOnce = true;
            }

            this.SetResourceReference(StyleProperty, "AB_BrowserToolBarDefaultStyle");

            _SearchAndSelectModEntity = ModuleEntity;
            _IsSearchAndSelectHidden = false;
            ShowDialog();
            var selectedEntity = _SearchAndSelectAccepted ? ap_SearchAndSelectEntity : null;
            _SearchAndSelectAccepted = false;
            ap_SearchAndSelectEntity = null;
            return selectedEntity;
        }

        /// <summary>
        /// Multiple-return form: given initial entities are stored for the explorer to preselect.
        /// After a choice the chosen collection is returned and the flag reset; otherwise the
        /// initial entities come back as an observable collection. ap_SearchAndSelectEntities is
        /// not cleared here.
        /// </summary>
        public ObservableCollection<AB_BusinessObjectEntityBase> am_ShowMultipleReturnSearchAndSelectDialog(AB_ModuleEntity moduleEntity, IEnumerable<AB_BusinessObjectEntityBase> initialSelectedEntities = null)
        {
            this.Height = 750;
            this.Width = 990;

            if (!_DoneOnce)
            {
                am_DoInitBeforeShowing();
                _DoneOnce = true;
            }
            if (initialSelectedEntities != null)
            {
                ap_InitialSelectedMultipleSearchAndSelectEntities = initialSelectedEntities;
            }
            
            this.SetResourceReference(StyleProperty, "AB_BrowserToolBarDefaultStyle");
            
            _SearchAndSelectModEntity = moduleEntity;
            _IsSearchAndSelectHidden = false;
            ShowDialog();
            if (_SearchAndSelectAccepted)
            {
                _SearchAndSelectAccepted = false;
                return ap_SearchAndSelectEntities;
            }
            return initialSelectedEntities.am_ToObservable();
        }

        /// <summary>
        /// Hook to edit the application list before the navigator receives it; also called in
        /// single-module mode.
        /// </summary>
        protected virtual void am_BeforeLoadAppsAndModulesInNavigator(ObservableCollection<AB_ApplicationEntity> ap_Applications)
        {
        }

        /// <summary>
        /// Removes the specified module from the collection of Modules.
        /// Applications that no longer contain any Modules are also removed.
        /// </summary>
        /// <param name="app">The Application number.</param>
        /// <param name="mod">The Module number.</param>
        public void am_RemoveModule(int app, int mod)
        {
            // SingleOrDefault throws when two applications share the number, and likewise for
            // modules below.
            var application = ap_Applications.Where(x => x.ApplicationNumber == app).SingleOrDefault();
            if (application == null)
                return;

            var module = application.Modules.Where(x => x.ModuleNumber == mod).SingleOrDefault();
            if (module == null)
                return;

            application.Modules.Remove(module);

            if (application.Modules.Count == 0)
            {
                ap_Applications.Remove(application);
            }
        }

        /// <summary>
        /// Removes the specified Application from the collection of Applications.
        /// </summary>
        /// <param name="app">The Application number.</param>
        public void am_RemoveApplication(int app)
        {
            var application = ap_Applications.FirstOrDefault(o => o.ApplicationNumber == app);
            if (application == null)
                return;

            ap_Applications.Remove(application);
        }

        /// <summary>
        /// Fills the navigator and flags advanced-query admin when its module exists, then chooses
        /// what to show: a configured start module, which throws when missing, else restored pinned
        /// tabs, the recent-modules page, or the first navigator-visible module by display
        /// sequence; with load-on-startup off only default bars load. Finally the navigator is set
        /// to the chosen module without signalling, and a failure shows a message.
        /// </summary>
        private void _doInitialBindings()
        {
            am_BeforeLoadAppsAndModulesInNavigator(ap_Applications);
            ap_NavigatorControl.am_LoadAppsAndModules(ap_Applications);
            if (AB_FrameworkViewModel.ap_AllModules.Any(
                x => x.ModuleNumber == AB_DataPropertyController.ap_AdvancedQueryModuleNumber))
            {
                AB_DataPropertyController.ap_IsAdvancedQueryAdmin = true;
            }

            AB_ModuleEntity selectedModule = null;
            if (ap_StartUpApplicationNumber != 0 && ap_StartUpModuleNumber != 0 && AB_DataPropertyController.ap_LoadModuleOnStartup)
            {
                var app = ap_Applications.FirstOrDefault(o => o.ApplicationNumber == ap_StartUpApplicationNumber);
                if (app != null)
                {
                    selectedModule = app.Modules.FirstOrDefault(o => o.ModuleNumber == ap_StartUpModuleNumber);
                }
                if (selectedModule != null)
                {
                    _navigatorControl_ae_SelectedModuleHasChanged(ap_StartUpModuleNumber, ap_StartUpApplicationNumber,
                        selectedModule);
                }
                else
                {
                    logger.am_WriteLog("Unknown", AB_LogLevel.Fatal, "AB_Browser._doInitialBindings()", string.Format("Start up module entity not found"));
                    throw new Exception("Start up module entity not found");
                }

            }
            else
            {
                // Pinned modules reopen in dictionary order, only when still visible in the
                // navigator; the first one opened is selected and activated, the rest are added
                // unselected and load when picked.
                Dictionary<int, AB_ModuleTabEntity> pinMods = AB_FrameworkViewModel.am_FetchPinnedModules();
                if (pinMods.Count > 0)
                {
                    bool isVisible = true;
                    foreach (var pinMod in pinMods.Values)
                    {
                        if (AB_FrameworkViewModel.ap_AllModules.Any(o => o.ApplicationNumber == pinMod.ApplicationNumber && o.ModuleNumber == pinMod.ModuleNumber && o.ShowInNavigatorForApp))
                        {
                            am_HandleNewTabCommand(pinMod.ModuleNumber, pinMod.ApplicationNumber, isVisible, true, pinMod);
                            if (isVisible)
                            {
                                _SetTabOptions(ap_ModuleTabControl.SelectedItem as AB_ModuleTabItem);
                                selectedModule = AB_FrameworkViewModel.am_GetModuleEntity(pinMod.ApplicationNumber, pinMod.ModuleNumber);
                            }
                            isVisible = false;
                        }
                    }
                }
                // Shows a placeholder tab, creating the tab control if needed, and returns before
                // any module or navigator selection.
                if (AB_SystemController.ap_ShowRecentModulesOnStartup)
                {
                    if (ap_ModuleTabControl == null)
                        am_CreateModuleTabControl();
                    AB_ModuleTabItem newTabItem = new AB_ModuleTabItem { ap_IsNewTab = true };
                    ap_ModuleTabControl.AddTab(newTabItem, true);
                    ap_NavigatorControl.am_UnSetAppAndModule();
                    ap_ModuleTabControl.SelectedContent = newTabItem.Content;
                    am_LoadModuleCommandBarsOnly(AB_DataPropertyController.ap_DefaultCommandBarsModuleNumber);
                    return;               

                }

                // Reached when no pinned module was selected.
                if (selectedModule == null)
                {
                    //Get the first module in the system entity
                    if (AB_DataPropertyController.ap_LoadModuleOnStartup)
                    {
                        var app =
                            ap_Applications.FirstOrDefault(
                                a => a.Modules != null && a.Modules.Any(entity => entity.ShowInNavigatorForApp == true));
                        if (app == null)
                        {
                            logger.am_WriteLog("Unknown", AB_LogLevel.Fatal, "AB_Browser._doInitialBindings()", string.Format("Start up module entity not found"));
                            throw new Exception("Start up module entity not found");
                        }
                        
                        // Lowest display sequence among the app's navigator-visible modules; app
                        // was chosen for having at least one, so this is never null.
                        selectedModule = app.Modules.OrderBy(o => o.DisplaySequence).FirstOrDefault(entity => entity.ShowInNavigatorForApp == true);
                        _navigatorControl_ae_SelectedModuleHasChanged(selectedModule.ModuleNumber,
                            selectedModule.ApplicationNumber, selectedModule);;

                    }
                    else
                    {
            
                        am_LoadModuleCommandBarsOnly(AB_DataPropertyController.ap_DefaultCommandBarsModuleNumber);
                        return;
                    }
                }
            }
            try
            {
                ap_NavigatorControl.am_SetAppAndModule(selectedModule.ApplicationNumber, selectedModule.ModuleNumber, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to set current AppAndModule in Nav. Num Apps: " + ap_Applications.Count.ToString() + ex.ToString());
            }
        }

        /// <summary>
        /// Set these before am_LoadSystem; single-module mode sets them from the command line.
        /// </summary>
        public int ap_StartUpApplicationNumber
        {
            get { return _startUpApplicationNumber; }
            set { _startUpApplicationNumber = value; }
        }

        public int ap_StartUpModuleNumber
        {
            get { return _startUpModuleNumber; }
            set { _startUpModuleNumber = value; }
        }

        /// <summary>
        /// One-time set-up shared by the main browser and the search-and-select dialog. The
        /// presenter and task pane manager must exist before the content binding, the location
        /// before anything fetches command bars, the view model before its events and the
        /// application fetch, and the manager before pane enrollment. The search-and-select path
        /// applies its style here because it does not go through am_LoadSystem.
        /// </summary>
        protected virtual void am_DoInitBeforeShowing()
        {
            ap_SystemInfoDisplay = new AB_SystemInfoDisplay();
            ap_MessageConsole = new AB_MessageConsole();
            ap_CurrentModuleExplorerPresenter = new AB_ModuleExplorerPresenter();
            ap_BrowserContent = ap_CurrentModuleExplorerPresenter;
            ap_ModuleExplorerPresenters.Add(ap_CurrentModuleExplorerPresenter);
            ap_TaskPaneControl = new AB_TaskPaneManager();

            // Binding the manager's content to ap_BrowserContent lets later code swap the main
            // area by setting that property.
            Binding contentBinding = new Binding("ap_BrowserContent");
            contentBinding.Source = this;
            ap_TaskPaneManager.SetBinding(ContentControl.ContentProperty, contentBinding);
            
            if (ap_IsSearchAndSelect)
            {
                ap_BrowserLocation = AB_ComponentLocation.SearchAndSelect;
                am_ApplyDefaultBrowserStyle();
            }
            else
            {
                ap_BrowserLocation = AB_ComponentLocation.Main;
            }

            _FrameworkViewModel = new AB_FrameworkViewModel();
            _FrameworkViewModel.ae_SelectCommandBarsCompleted += _FrameworkViewModel_ae_SelectCommandBarsCompleted;
            _FrameworkViewModel.ae_SelectAllModuleInfoCompleted += _FrameworkViewModel_ae_SelectAllModuleInfoCompleted;
            system = AB_FrameworkViewModel.ap_SystemEntity;

            // Unless a cache clear was requested, cached collections are read from disk before
            // applications and modules are fetched, with progress text on the splash.
            if (!AB_FrameworkViewModel.ap_ClearCache)
            {
                AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage = DescriptionResource.ReadingCacheFromDisk;
                AB_FrameworkViewModel.am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections();
            }

            AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage = DescriptionResource.LoadingApplicationsAndModules;
            // Applications and modules are fetched synchronously; this list feeds the navigator in
            // _doInitialBindings.
            var return1 =
                _FrameworkViewModel.am_SelectApplicationAndModulesforNav(new AB_SelectAppsAndModsInputArgs(
                    AB_DataPropertyController.ap_SystemNumber));
            ap_Applications = return1.ap_RecordSet;

            if (ap_SetUpTaskPanesRightAway)
            {
                AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage = DescriptionResource.CreatingTaskPanes;
                am_SetUpTaskPanes();
                AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage = DescriptionResource.LoadingTaskPanes;
                ap_TaskPaneManager.am_LoadInitialTaskPaneData();
            }

            if (ap_BrowserLocation == AB_ComponentLocation.Main)
            {
                // Creating the skin's custom host can fail; the failure is logged as a warning and
                // the browser runs without it.
                if (ap_CustomCommandBarHost == null && AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_CustomCommandHostType != null)
                {
                    try
                    {
                        ap_CustomCommandBarHost = (AB_ICommandBarHost)Activator.CreateInstance(AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_CustomCommandHostType);
                    }
                    catch (Exception)
                    {
                        logger.am_WriteLog("Unknown", AB_LogLevel.Warn, "AB_Browser.am_DoInitBeforeShowing", string.Format("Could not instantiate type: {0}", AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_CustomCommandHostType));
                        
                    }
                }
            }
            if (ap_CustomCommandBarHost != null)
            {
                ap_CustomCommandBarHost.ae_CommandClicked += toolBarTrayOrRibbon_CommandClicked;
            }

            am_SetStatusBar();
        }

        /// <summary>
        /// Entry point for the main browser: subscribes to controller module requests, shows the
        /// splash outside single-module mode, builds the navigator pane, applies the default style,
        /// runs the one-time set-up, picks a wallpaper and the first module by mode, starts
        /// prefetching, restores window state and bounds, and shows the window. The navigator must
        /// exist before am_DoInitBeforeShowing, which enrolls its pane.
        /// </summary>
        public override void am_LoadSystem(int SystemNumber)
        {
            AB_SystemController.ae_SetAppAndModuleRequested += AB_SystemController_ae_SetAppAndModuleRequested;
            AB_SystemController.ae_SetAppAndModuleInNewTabRequested +=
                AB_SystemController_ae_SetAppAndModuleInNewTabRequested;
            AB_SystemController.ae_SetDetailerInNewTabRequested += AB_SystemController_ae_SetDetailerInNewTabRequested;



            if (!AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive) am_ShowSplash(2000, null, null);

            if (!ap_IsSearchAndSelect && !AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive)
            {
                _NavigatorTaskPane = new AB_NavigatorTaskPane();
                ap_NavigatorControl = _NavigatorTaskPane.ap_NavigatorControl;

                ap_NavigatorControl.ae_SelectedModuleHasChanged += _navigatorControl_ae_SelectedModuleHasChanged;
                ap_NavigatorControl.ap_ObjectThatSignalsPreviewMouseLeftButtonUp = this;
            }

            am_ApplyDefaultBrowserStyle();

            am_DoInitBeforeShowing();

            Title = system.SystemDescription;

            // Wallpaper sources are tried in order: the skin URL, the skin image name, then a
            // built-in file; a bad URL is logged and the next source used.
            if (ap_Wallpaper == null && AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options != null)
            {
                AB_ImageBindingConverter converter = new AB_ImageBindingConverter();
                ImageSource img = null;
                if (!string.IsNullOrEmpty(AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_WallpaperImageURL))
                {
                    Uri wallpaperImageUri = null;
                    try
                    {
                        wallpaperImageUri = new Uri(AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_WallpaperImageURL);
                        img = AB_SystemPropertyMethods.am_GetImageFromURL(wallpaperImageUri);
                    }
                    catch (Exception ex)
                    {
                        logger.am_WriteLog("Unknown", AB_LogLevel.Warn, "AB_Browser.am_LoadSystem()", string.Format("Unable to load wallpaper URL \"{0}\": {1},", AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_WallpaperImageURL, ex.ToString()));
                    }
                }
                if (img == null && !string.IsNullOrEmpty(AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_WallpaperImage))
                {
                    img =
                        converter.Convert(AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_WallpaperImage,
                            typeof (ImageSource), null,
                            Thread.CurrentThread.CurrentCulture) as ImageSource;

                }
                if (img == null)
                    img =
                        converter.Convert("AcceleratorWallpaper.png",
                            typeof (ImageSource), null,
                            Thread.CurrentThread.CurrentCulture) as ImageSource;
                ap_Wallpaper = new Image {Source = img};
            }

            if (!AB_DataPropertyController.ap_LoadModuleOnStartup)
            {

                ap_BrowserContent = ap_Wallpaper;
            }

            // Single-module mode takes the module from the /moduleNum argument; 0, an unparsable
            // value or a number with no module throws. Example: /moduleNum 42 sets the start
            // numbers from module 42's entity and opens it.
            if (AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive)
            {
                am_BeforeLoadAppsAndModulesInNavigator(ap_Applications);

                int moduleNumber = 0;
                int.TryParse(AB_SystemController.ap_SystemPropertyMethods.am_GetCommandLineArgParameterValue("/moduleNum"), out moduleNumber);
                if (moduleNumber == 0)
                {
                    throw new ArgumentNullException("Must provide a valid int value for the /moduleNum command line param when running in Single Module Test Mode");
                }

                var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(moduleNumber);
                if (moduleEntity == null)
                {
                    throw new ArgumentNullException("Cannot find module entity for module number: " + moduleNumber + " Please check the /moduleNum cmd line param");
                }
                ap_StartUpApplicationNumber = moduleEntity.ApplicationNumber;
                ap_StartUpModuleNumber = moduleEntity.ModuleNumber;
                _navigatorControl_ae_SelectedModuleHasChanged(ap_StartUpModuleNumber, ap_StartUpApplicationNumber, moduleEntity);
            }
            else if (AB_SystemController.ap_SystemPropertyMethods.ap_HideNavigatorForSingleModule)
            {
                // When the whole system holds exactly one module across all applications, the
                // navigator pane is closed and dropped from _TaskPanes, so pane commands no longer
                // match it.
                _doInitialBindings();
                //Just a check to see if there aren't lots of apps and modules
                if (AB_FrameworkViewModel.ap_SystemEntity.Applications.Where(o => o.Modules != null).SelectMany(app => app.Modules).Count() == 1)
                {
                    ap_TaskPaneManager.am_CloseTaskPane("NAVIGATOR", Dock.Left);
                    AB_TaskPaneHolder navHolder = _TaskPanes.FirstOrDefault(o => o.ap_CommandID == "NAVIGATOR");
                    if (navHolder != null) _TaskPanes.Remove(navHolder);
                }
            }
            else
            {
                _doInitialBindings();
            }

            am_PerformCustomTaskDuringLoadSystem();

            Topmost = false;
            _FrameworkViewModel.am_PrefetchModulesAsync();
            AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage = DescriptionResource.Rendering;

            StateChanged += OnStateChanged;
            WindowState = AB_SystemController.ap_WindowState;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Saved bounds apply only to a normal window when the system asks for the last known
            // state. On a visible screen the window is placed manually at the saved corner; off
            // every screen only the size is kept and the window stays centred. A zero width or
            // height is skipped.
            if (WindowState == System.Windows.WindowState.Normal && AB_SystemController.ap_UseLastKnownWindowState)
            {
                var savedRect = Properties.Settings.Default.WindowPosition;
                if (savedRect != Rectangle.Empty)
                {
                    if (_IsVisibleOnAnyScreen(savedRect))
                    {
                        WindowStartupLocation = WindowStartupLocation.Manual;
                        Top = Settings.Default.WindowPosition.Top;
                        Left = Settings.Default.WindowPosition.Left;
                        if (Settings.Default.WindowPosition.Width > 0)
                        {
                            Width = Settings.Default.WindowPosition.Width;
                        }
                        if (Settings.Default.WindowPosition.Height > 0)
                        {
                            Height = Settings.Default.WindowPosition.Height;
                        }
                    }
                    else
                    {
                        if (Settings.Default.WindowPosition.Width > 0)
                        {
                            Width = Settings.Default.WindowPosition.Width;
                        }
                        if (Settings.Default.WindowPosition.Height > 0)
                        {
                            Height = Settings.Default.WindowPosition.Height;
                        }
                    }
                }

            }

            Show();
        }

        /// <summary>
        /// True when the rectangle overlaps the working area of at least one screen, so a position
        /// saved on a monitor that is gone is not reused.
        /// </summary>
        private bool _IsVisibleOnAnyScreen(Rectangle rect)
        {
            return System.Windows.Forms.Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(rect));
        }

        /// <summary>
        /// Only normal and maximized states are saved, so a minimized state is never written.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs eventArgs)
        {
            if (WindowState == System.Windows.WindowState.Normal || WindowState == System.Windows.WindowState.Maximized)
            {
                Properties.Settings.Default.WindowState = WindowState;
                Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// Hook run after the first module is chosen and before the window shows; empty here.
        /// </summary>
        public virtual void am_PerformCustomTaskDuringLoadSystem()
        {

        }

        public virtual void am_ShowSystemOptions()
        {
            AB_OptionDialog dialog =
                new AB_OptionDialog(AB_DataPropertyController.ap_SystemNumber);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Opens options for the current explorer's module, which needs a current explorer with a
        /// module entity.
        /// </summary>
        public virtual void am_ShowModuleOptions()
        {
            AB_OptionDialog dialog =
                new AB_OptionDialog(AB_DataPropertyController.ap_SystemNumber,
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ModNumber,
                    ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ModuleEntity.ModuleName);
            dialog.ShowDialog();
        }

        public virtual void am_ShowChangePasswordDialog()
        {
            AB_ChangePasswordDialog changePasswordDialog = new AB_ChangePasswordDialog();
            changePasswordDialog.ShowDialog();
        }

        /// <summary>
        /// Closes the splash once the window has rendered its content.
        /// </summary>
        private void AB_Browser_ContentRendered(object sender, EventArgs e)
        {
            am_CloseSplash();
        }

        #endregion

        #region IDisposable

        private bool _Disposed = false;

        /// <summary>
        /// Guarded so a repeat call skips the release step; managed members are released only from
        /// an explicit dispose, while the finalizer passes false and reaches just the base. The
        /// tool bar tray is disposed and cleared, window bindings removed, then the info display
        /// and every presenter disposed.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (Disposing)
                {
                    if (ap_ToolBarTray != null) ap_ToolBarTray.Dispose();
                    ap_ToolBarTray = null;
                    BindingOperations.ClearAllBindings(this);
                    if (ap_SystemInfoDisplay != null) ap_SystemInfoDisplay.Dispose();
                    if (ap_ModuleExplorerPresenters != null)
                    {
                        foreach (AB_ModuleExplorerPresenter presenter in ap_ModuleExplorerPresenters)
                        {
                            presenter.Dispose();
                        }
                    }
                }
            }
            base.Dispose(Disposing);
        }

        ~AB_Browser()
        {
            Dispose(false);
        }

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty ap_WallpaperProperty =
            DependencyProperty.Register("ap_Wallpaper", typeof (Image), typeof (AB_Browser),
                new PropertyMetadata());

        /// <summary>
        /// Change callback: a non-empty new name is converted to an image with layout rounding and
        /// assigned to ap_Wallpaper; a null or empty name gives an empty Image.
        /// </summary>
        public static readonly DependencyProperty ap_WallpaperImageNameProperty =
            DependencyProperty.Register("ap_WallpaperImageName", typeof(string), typeof(AB_Browser), new PropertyMetadata(string.Empty,
                            (o, args) =>
                            {
                                var browser = (AB_Browser)o;
                                var converter = new AB_ImageBindingConverter();
                                if (args.NewValue != null && !string.IsNullOrEmpty(args.NewValue.ToString()))
                                    browser.ap_Wallpaper = new Image() { Source = converter.Convert(args.NewValue, typeof(string), null, Thread.CurrentThread.CurrentCulture) as ImageSource, UseLayoutRounding = true };
                                else
                                    browser.ap_Wallpaper = new Image();;
                            }));
        /// <summary>
        /// Exposes the navigator
        /// </summary>

        public static readonly DependencyProperty ap_NavigatorControlProperty = DependencyProperty.Register(
            "ap_NavigatorControl", typeof (AB_Navigator), typeof (AB_Browser));

        /// <summary>
        /// Shown by the task pane manager through the binding set in am_DoInitBeforeShowing.
        /// </summary>
        public static readonly DependencyProperty ap_BrowserContentProperty = DependencyProperty.Register(
            "ap_BrowserContent", typeof (UIElement), typeof (AB_Browser));

        public static readonly DependencyProperty ap_TaskPaneControlProperty = DependencyProperty.Register(
            "ap_TaskPaneControl", typeof (UIElement), typeof (AB_Browser));

        /// <summary>
        /// Info display that appears on the bottom left hand corner of the form containing information such as Status
        /// </summary>
        public static readonly DependencyProperty ap_SystemInfoDisplayProperty =
            DependencyProperty.Register("ap_SystemInfoDisplay", typeof (AB_SystemInfoDisplay), typeof (AB_Browser), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ap_CurrentCommandBarHostProperty =
            DependencyProperty.Register("ap_CurrentCommandBarHost", typeof (AB_ICommandBarHost), typeof (AB_Browser), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ap_CustomCommandBarHostProperty =
            DependencyProperty.Register("ap_CustomCommandBarHost", typeof(AB_ICommandBarHost), typeof(AB_Browser), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ap_BrowserHeaderProperty =
            DependencyProperty.Register("ap_BrowserHeader", typeof (object), typeof (AB_Browser), new UIPropertyMetadata(null));

        #endregion
    }
}
