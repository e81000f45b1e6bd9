/*
 * Hosts one module's explorer: a WPF control that builds an explorer bar and a content window for
 * the module, wires their events, and relays commands, paging state, search spinner, refresh timer
 * and favorite status between them and the command bar host. A creation method sets up the header
 * and then either builds the children at once or shows a loading popup until
 * am_ModuleInfoLoadingComplete. am_CreateChildren resolves both child types by name, falling back
 * to the base classes, and am_InitializeContentWindowAndExplorerbar links them. Commands that
 * arrive before any content window exists are queued and replayed when it loads. Dispose unhooks
 * everything, including static favorites events.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.Controls;

#endregion

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Most state is held in dependency properties that the control template binds to; the few
    /// plain properties (ap_PreviousRecords, ap_MoreRecords, ap_MaxCount, ap_ModuleInfoIsVisible)
    /// notify bindings through PropertyChanged instead.
    /// </summary>
    public class AB_ModuleExplorerBase : ContentControl, IDisposable, AB_INextPrevManager,INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Command ID intercepted by am_ProcessCommand: its ap_InputParam is handed to the explorer
        /// bar as the new search entity and the search restarts, so this command never reaches the
        /// content window.
        /// </summary>
        public const string ap_Cmd_SetEsbSearchEntity = "OBMERA_INTERNAL_SET_ESB_SEARCH_ENTITY";

        /// <summary>
        /// Chooses how much of the explorer is built. Default gets the default style, the header,
        /// the optional loading popup and the child components. HeaderBarOnly gets the override
        /// style and the header, and its search bar is closed in OnApplyTemplate. None and
        /// CommandBarsOnly match no case in the switches below, so neither gets a style, a header
        /// or children.
        /// </summary>
        public enum AB_ContentType
        {
            Default = 0,
            HeaderBarOnly = 1,
            None = 2,
            CommandBarsOnly = 3,
        }

        #endregion

        #region Fields

        /// <summary>
        /// Receives an error entry when a child component cannot be created, and the creation time
        /// measured in am_CreateChildren.
        /// </summary>
        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        private bool _LoadCommandBarsWhenSubBrowser = true;
        private bool _PreviousRecords;
        private bool _MoreRecords;
        private string _ContentWindowSelectionState = "Not Initialized";
        /// <summary>
        /// Activation args that arrived while no content window existed;
        /// am_InitializeContentWindowAndExplorerbar replays them once into an AB_ContentWindowBase
        /// and then clears the field. Only the most recent activation is kept.
        /// </summary>
        private AB_ModuleChangedEventArgs _FirstTimeModuleActivatedArgs;
        /// <summary>
        /// Set true when either child type fails to resolve or construct. While it is true, no
        /// views are loaded into the explorer bar and queued commands are not replayed.
        /// </summary>
        private bool _CwOrEsbNotCreated = false;
        /// <summary>
        /// True after am_SetMaxCount: the ap_MaxCount setter stops raising PropertyChanged and view
        /// changes stop overriding the count, until am_SetMaxCountNonUser clears it.
        /// </summary>
        private bool _UserSetMaxCount = false;
        private int _AppNumber;
        private int _ModNumber;
        protected AB_ComponentRole ap_ModExpRole;
        protected AB_ComponentLocation ap_ModExpLocation;
        protected AB_ComponentLocation ap_SubBrowserParentComponentLocation;
        private AB_ICommandBarHost _CommandBarHost;
        private List<AB_KeyValueHolder> _SearchParentKeys;
        protected AB_FrameworkViewModel FrameworkViewModel;
        private bool isLoaded = false;
        /// <summary>
        /// Width the search bar column gets when it is opened. Closing the bar overwrites this with
        /// the width in use, so reopening restores the last size rather than 235.
        /// </summary>
        protected GridLength ap_ExplorerSearchBarDefaultColumnWidth = new GridLength(235, GridUnitType.Pixel);
        private Grid _ContentGrid;
        private AB_LoadingModInfoPopupContent2 _ModuleInfoLoadingControl;
        /// <summary>
        /// Cached page size. It is pushed into the content window when the two are linked, and
        /// after that the getter refreshes it from the content window.
        /// </summary>
        private int _MaxCount = 25;
        private AB_ContentType _createDefaultContent = AB_ModuleExplorerBase.AB_ContentType.Default;
        /// <summary>
        /// Commands received before any content window existed. Each entry holds the AB_Command at
        /// index 0 and its RoutedEventArgs at index 1, which is the order _ContentWindow_Loaded
        /// reads them back in.
        /// </summary>
        private List<object[]> _CommandsToProcess;
        /// <summary>
        /// True between am_StartSpinner and am_StopSpinner; a timer interval that is set during
        /// that span leaves the refresh timer hidden.
        /// </summary>
        public bool spinnerActive = false;

        public AB_TimerAnimation ap_TimerAnimation
        {
            get { return (AB_TimerAnimation) GetValue(ap_TimerAnimationProperty); }
            set { SetValue(ap_TimerAnimationProperty, value); }
        }

        /// <summary>
        /// Refresh countdown animation, created in the constructor with 20 slices. That slice count
        /// is copied to the content window as ap_AutoRefreshSlices, and the window's tick indexes
        /// are fed back through am_UpdateAnimation.
        /// </summary>
        public static readonly DependencyProperty ap_TimerAnimationProperty =
            DependencyProperty.Register("ap_TimerAnimation", typeof (AB_TimerAnimation), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(null));

        public string ap_LastRefreshTime
        {
            get { return (string) GetValue(ap_LastRefreshTimeProperty); }
            set { SetValue(ap_LastRefreshTimeProperty, value); }
        }

        /// <summary>
        /// Filled by AB_contentWindow_AB_SearchFinished with the local time at which a search
        /// completed.
        /// </summary>
        public static readonly DependencyProperty ap_LastRefreshTimeProperty =
            DependencyProperty.Register("ap_LastRefreshTime", typeof (string), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(""));

        public Visibility ap_TimerVisibility
        {
            get { return (Visibility) GetValue(ap_TimerVisibilityProperty); }
            set { SetValue(ap_TimerVisibilityProperty, value); }
        }

        /// <summary>
        /// Starts collapsed. It is shown when a timer interval above zero is set while no spinner
        /// runs, or when the spinner stops and the content window has auto-refresh enabled.
        /// </summary>
        public static readonly DependencyProperty ap_TimerVisibilityProperty =
            DependencyProperty.Register("ap_TimerVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(Visibility.Collapsed)
                );

        public Visibility ap_RecordsLoadedVisibility
        {
            get { return (Visibility) GetValue(ap_RecordsLoadedVisibilityProperty); }
            set { SetValue(ap_RecordsLoadedVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_RecordsLoadedVisibilityProperty =
            DependencyProperty.Register("ap_RecordsLoadedVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(Visibility.Visible));

        public Visibility ap_MaxCountTextBoxVisibility
        {
            get { return (Visibility) GetValue(ap_MaxCountTextBoxVisibilityProperty); }
            set { SetValue(ap_MaxCountTextBoxVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_MaxCountTextBoxVisibilityProperty =
            DependencyProperty.Register("ap_MaxCountTextBoxVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(Visibility.Visible));

        public Visibility ap_NextPrevToolbarVisibility
        {
            get { return (Visibility) GetValue(ap_NextPrevToolbarVisibilityProperty); }
            set { SetValue(ap_NextPrevToolbarVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_NextPrevToolbarVisibilityProperty =
            DependencyProperty.Register("ap_NextPrevToolbarVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(Visibility.Visible));

        public Visibility ap_StopSearchButtonVisibility
        {
            get { return (Visibility) GetValue(ap_StopSearchButtonVisibilityProperty); }
            set { SetValue(ap_StopSearchButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// Starts hidden; am_StartSpinner shows the stop button and am_StopSpinner collapses it.
        /// </summary>
        public static readonly DependencyProperty ap_StopSearchButtonVisibilityProperty =
            DependencyProperty.Register("ap_StopSearchButtonVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(Visibility.Hidden));

        public Visibility ap_ButtonExportToExcelVisibility
        {
            get { return (Visibility) GetValue(ap_ButtonExportToExcelVisibilityProperty); }
            set { SetValue(ap_ButtonExportToExcelVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_ButtonExportToExcelVisibilityProperty =
            DependencyProperty.Register("ap_ButtonExportToExcelVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(Visibility.Visible));

        public bool ap_ButtonExportToExcelIsEnabled
        {
            get { return (bool) GetValue(ap_ButtonExportToExcelIsEnabledProperty); }
            set { SetValue(ap_ButtonExportToExcelIsEnabledProperty, value); }
        }

        public static readonly DependencyProperty ap_ButtonExportToExcelIsEnabledProperty =
            DependencyProperty.Register("ap_ButtonExportToExcelIsEnabled", typeof (bool), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(true));

        public string ap_NumRecordsText
        {
            get { return (string) GetValue(ap_NumRecordsTextProperty); }
            set { SetValue(ap_NumRecordsTextProperty, value); }
        }

        public static readonly DependencyProperty ap_NumRecordsTextProperty =
            DependencyProperty.Register("ap_NumRecordsText", typeof (string), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata("0"));

        public AB_ExplorerBarBase ap_ExplorerBar
        {
            get { return (AB_ExplorerBarBase) GetValue(ap_ExplorerBarProperty); }
            set { SetValue(ap_ExplorerBarProperty, value); }
        }

        public static readonly DependencyProperty ap_ExplorerBarProperty =
            DependencyProperty.Register("ap_ExplorerBar", typeof (AB_ExplorerBarBase), typeof (AB_ModuleExplorerBase));

        public AB_ContentWindowBase ap_ContentWindow
        {
            get { return (AB_ContentWindowBase) GetValue(ap_ContentWindowProperty); }
            set { SetValue(ap_ContentWindowProperty, value); }
        }

        public static readonly DependencyProperty ap_ContentWindowProperty =
            DependencyProperty.Register("ap_ContentWindow", typeof (AB_ContentWindowBase), typeof (AB_ModuleExplorerBase));

        public string ap_CurrentModuleText
        {
            get { return (string) GetValue(ap_CurrentModuleTextProperty); }
            set { SetValue(ap_CurrentModuleTextProperty, value); }
        }

        public static readonly DependencyProperty ap_CurrentModuleTextProperty =
            DependencyProperty.Register("ap_CurrentModuleText", typeof (string), typeof (AB_ModuleExplorerBase));

        public ImageSource ap_ExplorerImage
        {
            get { return (ImageSource) GetValue(ap_ExplorerImageProperty); }
            set { SetValue(ap_ExplorerImageProperty, value); }
        }

        public static readonly DependencyProperty ap_ExplorerImageProperty =
            DependencyProperty.Register("ap_ExplorerImage", typeof (ImageSource), typeof (AB_ModuleExplorerBase));

        public string ap_ExplorerImageSize
        {
            get { return (string) GetValue(ap_ExplorerImageSizeProperty); }
            set { SetValue(ap_ExplorerImageSizeProperty, value); }
        }

        /// <summary>
        /// Passed as the converter parameter in am_SetupHeader to pick which size of the module
        /// image is used.
        /// </summary>
        public static readonly DependencyProperty ap_ExplorerImageSizeProperty =
            DependencyProperty.Register("ap_ExplorerImageSize", typeof (string), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata("32PixelImage"));

        public Visibility ap_ModuleInfoDockPanelVisibility
        {
            get { return (Visibility) GetValue(ap_ModuleInfoDockPanelVisibilityProperty); }
            set { SetValue(ap_ModuleInfoDockPanelVisibilityProperty, value); }
        }

        /// <summary>
        /// The change callback raises PropertyChanged for ap_ModuleInfoIsVisible, a plain property
        /// derived from this value, so its bindings update whenever the visibility changes.
        /// </summary>
        public static readonly DependencyProperty ap_ModuleInfoDockPanelVisibilityProperty =
            DependencyProperty.Register("ap_ModuleInfoDockPanelVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new UIPropertyMetadata(Visibility.Visible, ModuleInfoDockPanelVisibility_PropertyChanged));

        /// <summary>
        /// Static because dependency property callbacks are static. The instance arrives as sender
        /// and is type-checked before the notification for ap_ModuleInfoIsVisible is raised.
        /// </summary>
        private static void ModuleInfoDockPanelVisibility_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_ModuleExplorerBase senderAsME = sender as AB_ModuleExplorerBase;
            if (senderAsME != null)
                senderAsME.am_FirePropertyChanged("ap_ModuleInfoIsVisible");
        }

        public GridLength ap_ExplorerBarColumnWidth
        {
            get { return (GridLength) GetValue(ap_ExplorerBarColumnWidthProperty); }
            set { SetValue(ap_ExplorerBarColumnWidthProperty, value); }
        }

        /// <summary>
        /// A width of zero means the search bar is closed, so the bar starts closed;
        /// ap_ExplorerSearchBarIsVisible reads and writes this value.
        /// </summary>
        public static readonly DependencyProperty ap_ExplorerBarColumnWidthProperty =
            DependencyProperty.Register("ap_ExplorerBarColumnWidth", typeof (GridLength), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(
                    new GridLength(0, GridUnitType.Pixel)));

        public AB_Spinner ap_SearchingAnimation
        {
            get { return (AB_Spinner) GetValue(ap_SearchingAnimationProperty); }
            set { SetValue(ap_SearchingAnimationProperty, value); }
        }

        public static readonly DependencyProperty ap_SearchingAnimationProperty =
            DependencyProperty.Register("ap_SearchingAnimation", typeof (AB_Spinner), typeof (AB_ModuleExplorerBase));

        public object ap_TitleBarContent
        {
            get { return GetValue(ap_TitleBarContentProperty); }
            set { SetValue(ap_TitleBarContentProperty, value); }
        }

        public static readonly DependencyProperty ap_TitleBarContentProperty =
            DependencyProperty.Register("ap_TitleBarContent", typeof (object), typeof (AB_ModuleExplorerBase));

        public bool ap_IsSubBrowser
        {
            get { return (bool) GetValue(ap_IsSubBrowserProperty); }
            set { SetValue(ap_IsSubBrowserProperty, value); }
        }

        /// <summary>
        /// Set in OnApplyTemplate from whether the initialization args carry the SubBrowser role.
        /// </summary>
        public static readonly DependencyProperty ap_IsSubBrowserProperty =
            DependencyProperty.Register("ap_IsSubBrowser", typeof (bool), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(false));

        public Visibility ap_HeaderVisibility
        {
            get { return (Visibility) GetValue(ap_HeaderVisibilityProperty); }
            set { SetValue(ap_HeaderVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_HeaderVisibilityProperty =
            DependencyProperty.Register("ap_HeaderVisibility", typeof (Visibility), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(Visibility.Hidden));

        public bool ap_IsBusy
        {
            get { return (bool) GetValue(ap_IsBusyProperty); }
            set { SetValue(ap_IsBusyProperty, value); }
        }

        public static readonly DependencyProperty ap_IsBusyProperty =
            DependencyProperty.Register("ap_IsBusy", typeof (bool), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(false));

        public string ap_BusyMessage
        {
            get { return (string) GetValue(ap_BusyMessageProperty); }
            set { SetValue(ap_BusyMessageProperty, value); }
        }

        public static readonly DependencyProperty ap_BusyMessageProperty =
            DependencyProperty.Register("ap_BusyMessage", typeof (string), typeof (AB_ModuleExplorerBase),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Mirrors whether earlier pages exist, as reported by the content window. The equality
        /// check means bindings are notified only on a real change.
        /// </summary>
        public bool ap_PreviousRecords
        {
            get { return _PreviousRecords; }
            set
            {
                if (_PreviousRecords == value) return;
                _PreviousRecords = value;
                am_FirePropertyChanged();
            }
        }

        public bool ap_MoreRecords
        {
            get { return _MoreRecords; }
            set
            {
                if (_MoreRecords == value) return;
                _MoreRecords = value;
                am_FirePropertyChanged();
            }
        }
        /// <summary>
        /// The linked content window, seen through its interface. am_ProcessCommand falls back to
        /// it when ap_ContentWindow is null, and Dispose unhooks and disposes the window through
        /// it.
        /// </summary>
        private AB_IContentWindow _IContentWindow { get; set; }

        /// <summary>
        /// CallerMemberName lets property setters call this with no argument and still report their
        /// own name. Callers outside a setter, such as the visibility callback, pass the name
        /// explicitly.
        /// </summary>
        protected virtual void am_FirePropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public IList ap_CommandBars { get; set; }

        public bool ap_LoadCommandBarsWhenSubBrowser
        {
            get { return _LoadCommandBarsWhenSubBrowser; }
            set { _LoadCommandBarsWhenSubBrowser = value; }
        }

        /// <summary>
        /// A command bar host which may or may not be used by this ModuleExplorer
        /// </summary>
        public AB_ICommandBarHost ap_EmbeddedCommandBarHost
        {
            get { return (AB_ICommandBarHost)GetValue(ap_EmbeddedCommandBarHostProperty); }
            // Forces any FrameworkElement host to a height of 24 before storing it. A binding or a
            // direct SetValue bypasses this wrapper, so the height is forced only for assignments
            // made through the property.
            set
            {
                if(value is FrameworkElement )((FrameworkElement) value).Height = 24;
                SetValue(ap_EmbeddedCommandBarHostProperty, value); }
        }

        public static readonly DependencyProperty ap_EmbeddedCommandBarHostProperty =
            DependencyProperty.Register("ap_EmbeddedCommandBarHost", typeof(AB_ICommandBarHost), typeof(AB_ModuleExplorerBase));

        public AB_ModuleExplorerFavoriteButton ap_FavoritesImageButton
        {
            get { return (AB_ModuleExplorerFavoriteButton)GetValue(ap_FavoritesImageButtonProperty); }
            set { SetValue(ap_FavoritesImageButtonProperty, value); }
        }

        public static readonly DependencyProperty ap_FavoritesImageButtonProperty =
            DependencyProperty.Register("ap_FavoritesImageButton", typeof(AB_ModuleExplorerFavoriteButton), typeof(AB_ModuleExplorerBase), new PropertyMetadata(null));

        /// <summary>
        /// Returns true if this modExp has a ContentWindow and an ExplorerBar ( or the new lookys )
        /// </summary>
        public bool ap_ComponentsLoaded
        {
            // Decides by the explorer component name on the module's first explorer entry. For the
            // base explorer, both children must exist; AB_DrabeVikExplorer always counts as
            // loaded; any other name counts as not loaded. ap_ModuleEntity must be set and have at
            // least one explorer entry.
            get
            {
                if (ap_ModuleEntity.ModuleExplorers[0].ExplorerComponent == "AB_ModuleExplorerBase")
                    return ap_ContentWindow != null && ap_ExplorerBar != null;
                else if (ap_ModuleEntity.ModuleExplorers[0].ExplorerComponent == "AB_DrabeVikExplorer")
                    return true;
                else return false;
            }
        }

        /// <summary>
        /// Determines if the module explorer search bar is open and visible
        /// </summary>
        public bool ap_ExplorerSearchBarIsVisible
        {
            get
            {
                // Visibility is derived from the column width alone, not from the explorer bar's
                // own Visibility.
                if (ap_ExplorerBarColumnWidth.Value > 0)
                    return true;
                return false;
            }
            set
            {
                // Without this guard, hiding a bar that is already hidden would save the current
                // width of zero as the default, and the next open would restore a zero-width
                // column. Example: open at 235, drag to 300, hide (300 is saved), then show again
                // at 300.
                if (value == ap_ExplorerSearchBarIsVisible) return;
                if (value)
                {
                    ap_ExplorerBarColumnWidth = ap_ExplorerSearchBarDefaultColumnWidth;
                    if (ap_ExplorerBar != null)
                    {
                        ap_ExplorerBar.Visibility = Visibility.Visible;
                        // The explorer bar is told it is being shown only after its column has its
                        // width back.
                        ap_ExplorerBar.am_ExplorerBarBeingShown();
                    }

                }
                else
                {
                    if (ap_ExplorerBar != null)
                        ap_ExplorerBar.Visibility = Visibility.Collapsed;

                    ap_ExplorerSearchBarDefaultColumnWidth = ap_ExplorerBarColumnWidth; // keep track of our last non zero value for when we reopen it
                    ap_ExplorerBarColumnWidth = new GridLength(0, GridUnitType.Pixel);
                }
                // The SEARCH command's visual state follows the new value, so the command bar
                // stays consistent whether the bar was toggled from the command bar or from the
                // explorer bar's own hide event.
                if (ap_CommandBarHost != null)
                    ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("SEARCH", true, value, true), null);
            }
        }

        /// <summary>
        /// Determines if the module explorer module info body is open and visible
        /// </summary>
        public bool ap_ModuleInfoIsVisible
        {
            get
            {
                // Only Visible counts as shown. Hidden and Collapsed both read as false, and the
                // setter always uses Collapsed for false.
                if (ap_ModuleInfoDockPanelVisibility == Visibility.Visible)
                    return true;
                return false;
            }
            set
            {
                if (value)
                    ap_ModuleInfoDockPanelVisibility = Visibility.Visible;
                else
                    ap_ModuleInfoDockPanelVisibility = Visibility.Collapsed;
            }
        }

        public string ap_ContentWindowSelectionState
        {
            get { return _ContentWindowSelectionState; }
        }

        /// <summary>
        /// Source of the application and module numbers, module description, name, image and
        /// assembly name used throughout; it is set by the initializing constructor or by callers.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity { get; set; }
        public AB_ModuleExplorerEntity ap_ModuleExplorerEntity { get; set; }
        protected AB_Browser ap_ParentBrowser { get; set; }

        public delegate void ad_EntitySelectedDelegate(AB_BusinessObjectEntityBase SelectedEntity);

        /// <summary>
        /// Relayed from the content window's single-selection event once the two are linked.
        /// </summary>
        public event ad_EntitySelectedDelegate ae_EntitySelected;

        public delegate void ad_EntitiesSelectedDelegate(System.Collections.ObjectModel.ObservableCollection<AB_BusinessObjectEntityBase> SelectedEntity);

        /// <summary>
        /// Relayed from the content window's multi-selection event.
        /// </summary>
        public event ad_EntitiesSelectedDelegate ae_EntitiesSelected;

        public int ap_MaxCount
        {
            // Once a content window exists it owns the page size, so the getter copies the
            // window's value into the cache before returning it.
            get
            {
                if (ap_ContentWindow != null)
                {
                    _MaxCount = ap_ContentWindow.ap_MaxCount;
                }
                return _MaxCount;
            }
            set
            {
                // Compares against the cache rather than the getter, then pushes the new value
                // into the content window. PropertyChanged is raised only for non-user changes.
                // Example: am_SetMaxCountNonUser(50) notifies bindings, while am_SetMaxCount(50)
                // sets 50 silently.
                if (_MaxCount == value) return;
                _MaxCount = value;
                if (ap_ContentWindow != null)
                {
                    ap_ContentWindow.ap_MaxCount = value;
                }
                if (!_UserSetMaxCount)
                    am_FirePropertyChanged();
            }
        }

        /// <summary>
        /// Marks the page size as user-chosen, so later view changes in
        /// _ExplorerBar_ae_CurrentViewChanged keep it. The flag is set before the assignment so
        /// that the setter skips its notification.
        /// </summary>
        public void am_SetMaxCount(int Value)
        {
            _UserSetMaxCount = true;
            ap_MaxCount = Value;
        }

        /// <summary>
        /// Clears the user-chosen mark before assigning, so this change notifies bindings and later
        /// view changes may override the size again.
        /// </summary>
        public void am_SetMaxCountNonUser(int value)
        {
            _UserSetMaxCount = false;
            ap_MaxCount = value;
        }

        public int ap_AppNumber
        {
            // Both numbers fall back to -1 while no module entity is set.
            get { return ap_ModuleEntity != null ? ap_ModuleEntity.ApplicationNumber : -1; }
        }

        public int ap_ModNumber
        {
            get { return ap_ModuleEntity != null ? ap_ModuleEntity.ModuleNumber : -1; }
        }

        /// <summary>
        /// ap_ContentType and ap_ModuleExplorerType share one field, and only this property can
        /// write it. The base am_SetStyle runs during construction, while the field still holds
        /// Default, so a later assignment affects later setup steps but not the style.
        /// </summary>
        public AB_ContentType ap_ContentType
        {
            get { return _createDefaultContent; }
            set { _createDefaultContent = value; }
        }

        public AB_ContentType ap_ModuleExplorerType
        {
            get { return _createDefaultContent; }
        }

        /// <summary>
        /// Assigning a new host also updates the content window and the initialization args, so all
        /// three refer to the same host. Assigning the same host again does nothing.
        /// </summary>
        public AB_ICommandBarHost ap_CommandBarHost
        {
            get { return _CommandBarHost; }
            set
            {
                if (_CommandBarHost != value)
                {
                    _CommandBarHost = value;
                    if (ap_ContentWindow != null) ap_ContentWindow._CommandBarHost = value;
                    if (ap_InitializationArgs != null) ap_InitializationArgs.ap_CommandBarHost = value;
                }
            }
        }

        /// <summary>
        /// Null when the control is built with the parameterless constructor; am_CreateChildren
        /// then builds a set from the role, location, host, browser and module fields.
        /// </summary>
        protected AB_VisualComponentInitializationArgs ap_InitializationArgs { get; set; }


        public AB_VisualComponentInitializationArgs ap_CurrentInitializationArgs
        {
            get {
                return ap_InitializationArgs;
            }
        }

        protected List<AB_KeyValueHolder> ap_SearchParentKeys
        {
            get { return _SearchParentKeys; }
            set { _SearchParentKeys = value; }
        }

        protected List<AB_KeyValueHolder> ap_ParentKeys { get; set; }
        public Button ap_StopSearchButton { get; private set; }
        public Button ap_ResetTimerButton { get; private set; }
        protected DockPanel ap_LayoutRoot { get; private set; }
        protected Border ap_HeaderRoot { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The chained parameterless constructor runs first, so _DoInit, am_SetParentProperties and
        /// am_SetStyle execute before any field here is assigned. With null args, only
        /// ap_InitializationArgs is set, and it is set to null.
        /// </summary>
        public AB_ModuleExplorerBase(AB_VisualComponentInitializationArgs InitializationArgs)
            : this()
        {
            ap_InitializationArgs = InitializationArgs;
            if (InitializationArgs == null) return;
            // Assigned through the property so that the initialization args receive the same host;
            // no content window exists yet to update.
            ap_CommandBarHost = InitializationArgs.ap_CommandBarHost;
            ap_ModExpRole = InitializationArgs.ap_ComponentRole;
            ap_ModExpLocation = InitializationArgs.ap_ComponentLocation;
            ap_ParentBrowser = InitializationArgs.ap_Browser;
            ap_ModuleEntity = InitializationArgs.ap_ModuleEntity;
            ap_SubBrowserParentComponentLocation = InitializationArgs.ap_SubBrowserParentComponentLocation;
          
        }

        /// <summary>
        /// Subscribes to static AB_FrameworkViewModel events. A static event keeps every subscriber
        /// reachable, so this instance stays alive until Dispose unsubscribes it.
        /// </summary>
        public AB_ModuleExplorerBase()
        {
            ap_SearchingAnimation = new AB_Spinner() { ap_HideOnStop = true };
            ap_TimerAnimation = new AB_TimerAnimation() { ap_Diameter = 18, ap_Slices = 20 };
            FrameworkViewModel = new AB_FrameworkViewModel();
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted += _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded += _NavigatorFavoritesChanged;
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted += _NavigatorFavoritesChanged;
            _DoInit();
        }

        /// <summary>
        /// Runs when the favorites list has been fetched: the button is checked if any favorite
        /// matches both this module's application and module numbers. The lock excludes other code
        /// that locks the same list while it is scanned. The resulting Checked or Unchecked event
        /// finds the favorite state already matching and sends no request.
        /// </summary>
        private void _SelectNavigatorFavoritesCompleted(object sender, AB_SelectCompletedEventArgs abSelectCompletedEventArgs)
        {
            lock (AB_FrameworkViewModel.ap_NavigatorFavorites)
            {
                if (ap_FavoritesImageButton != null && ap_ModuleEntity != null)
                    ap_FavoritesImageButton.IsChecked =
                        AB_FrameworkViewModel.ap_NavigatorFavorites.Any(
                            o =>
                                o.ap_ApplicationNumber == ap_ModuleEntity.ApplicationNumber &&
                                o.ap_ModuleNumber == ap_ModuleEntity.ModuleNumber);
            }
        }

        /// <summary>
        /// Recomputes the button state after any favorite is added or deleted. The added or deleted
        /// item itself is not inspected; the whole list is scanned again.
        /// </summary>
        private void _NavigatorFavoritesChanged(AB_NavigatorItemEntity favorite)
        {
            if (ap_FavoritesImageButton != null && ap_ModuleEntity != null)
                ap_FavoritesImageButton.IsChecked = AB_FrameworkViewModel.ap_NavigatorFavorites.Any(
                    o => o.ap_ApplicationNumber == ap_ModuleEntity.ApplicationNumber && o.ap_ModuleNumber == ap_ModuleEntity.ModuleNumber);
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Stops the refresh countdown display before forwarding; the content window is optional
        /// here.
        /// </summary>
        public virtual void am_BeforeModuleDeactivated(AB_BeforeModuleChangedEventArgs Args)
        {
            ap_TimerAnimation.am_Reset();
            if (ap_ContentWindow != null)
                ap_ContentWindow.am_BeforeModuleDeactivated(Args);
        }

        public virtual void am_OnModuleDeactivated(AB_ModuleChangedEventArgs Args)
        {
            ap_TimerAnimation.am_Reset();
            if (ap_ContentWindow != null)
                ap_ContentWindow.am_OnModuleDeactivated(Args);
        }

        public virtual void am_BeforeModuleActivated(AB_BeforeModuleChangedEventArgs Args)
        {
            if (ap_ContentWindow != null)
                ap_ContentWindow.am_BeforeModuleActivated(Args);
        }

        /// <summary>
        /// If the module is activated before its content window is created, the args are parked and
        /// replayed once the window is linked.
        /// </summary>
        public virtual void am_OnModuleActivated(AB_ModuleChangedEventArgs Args)
        {

            if (ap_ContentWindow != null)
                ap_ContentWindow.am_OnModuleActivated(Args);
            else
                _FirstTimeModuleActivatedArgs = Args;
        }

        public virtual void am_ParentDetailClosing()
        {
        }

        /// <summary>
        /// Stores both key lists for later use and passes them on to the content window if one
        /// exists.
        /// </summary>
        public virtual void am_SetParentKeys(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys)
        {
            ap_SearchParentKeys = searchParentKeys;
            ap_ParentKeys = parentKeys;
            am_SetContentWindowParentKeys(searchParentKeys, parentKeys);
        }

        public void am_SetContentWindowParentKeys(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys)
        {
            if (ap_ContentWindow != null)
            {
                ap_ContentWindow.am_SetSearchParentKeys(searchParentKeys);
                ap_ContentWindow.am_SetParentKeys(parentKeys);
            }
        }

        /// <summary>
        /// Always throws, pointing callers to ap_CommandBarHost.
        /// </summary>
        protected AB_ICommandBarHost am_GetToolbarTray()
        {
            throw new NotImplementedException("Do not use am_GetToolbarTray, use the ap_CommandBarHost property instead");
        }

        #endregion

        #region Basic setup

        /// <summary>
        /// The favorites button is created before the template is applied, so OnApplyTemplate finds
        /// it non-null. Loaded is hooked last, so the template can be applied and the loading
        /// message removed once the control is in the tree.
        /// </summary>
        private void _DoInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
            ap_FavoritesImageButton = new AB_ModuleExplorerFavoriteButton();
            am_SetParentProperties();
            am_SetStyle();
            Loaded += AB_ModuleExplorerBase_Loaded;
        }


        /// <summary>
        /// The style is resolved by resource key as a dynamic reference, so it follows whatever
        /// resource dictionaries are in scope, including ones added later.
        /// </summary>
        protected virtual void am_SetStyle()
        {
            switch (ap_ContentType)
            {
                case AB_ContentType.Default:
                    SetResourceReference(StyleProperty, "AB_ModuleExplorerBaseDefaultStyle");
                    break;
                case AB_ContentType.HeaderBarOnly:
                    SetResourceReference(StyleProperty, "AB_ModuleExplorerBaseOverrideStyle");
                    break;
                case AB_ContentType.None:
                    //Nothing to do here
                    break;
            }
        }

        /// <summary>
        /// Set by the creation methods when the initialization args ask for the loading popup, and
        /// cleared by am_ModuleInfoLoadingComplete.
        /// </summary>
        private bool _ShowLoadingMessage { get; set; }
        /// <summary>
        /// Called both from OnApplyTemplate and from the creation methods, since either may run
        /// first. The popup is added by whichever call finds the flag set and the ContentGrid
        /// template part present.
        /// </summary>
        private void _AddLoadingPopupToContentGrid()
        {
            if (_ShowLoadingMessage)
            {
                _ContentGrid = Template.FindName("ContentGrid", this) as Grid;
                if (_ContentGrid != null)
                {
                    _ModuleInfoLoadingControl = new AB_LoadingModInfoPopupContent2();
                    // Maximal spans make the popup cover every row and column of the grid, centred
                    // over the content.
                    Grid.SetColumnSpan(_ModuleInfoLoadingControl, int.MaxValue);
                    Grid.SetRowSpan(_ModuleInfoLoadingControl, int.MaxValue);
                    _ModuleInfoLoadingControl.HorizontalAlignment = HorizontalAlignment.Center;
                    _ModuleInfoLoadingControl.VerticalAlignment = VerticalAlignment.Center;
                    _ContentGrid.Children.Add(_ModuleInfoLoadingControl);
                }
            }
        }


        /// <summary>
        /// All the wiring here needs initialization args; without them only the base template is
        /// applied. Any exception raised while looking up parts or wiring handlers is caught and
        /// ignored.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            try
            {
                if (ap_InitializationArgs != null)
                {
                    ap_IsSubBrowser = ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.SubBrowser;

                    ap_StopSearchButton = Template.FindName("StopSearchContent", this) as Button;
                    if (ap_StopSearchButton != null)
                    {
                        ap_StopSearchButton.Click += stopButton_Click;
                    }


                    ap_ResetTimerButton = Template.FindName("ResetTimer", this) as Button;
                    if (ap_ResetTimerButton != null)
                    {
                        ap_ResetTimerButton.Click += ap_ResetTimerButton_Click;
                    }

                    // Default tries to add the loading popup now that ContentGrid can be found.
                    // HeaderBarOnly closes the search bar; because the column starts at zero
                    // width, the setter normally returns early.
                    switch (ap_ContentType)
                    {
                        case AB_ContentType.Default:
                            _AddLoadingPopupToContentGrid();

                            break;
                        case AB_ContentType.HeaderBarOnly:
                            ap_ExplorerSearchBarIsVisible = false;
                            break;
                        case AB_ContentType.None:
                            //Nothing to do here
                            break;
                    }

                    // A primary-browser explorer gets no margin; sub-browser creation clears
                    // margins separately.
                    if (ap_ModExpLocation == AB_ComponentLocation.PrimaryBrowser)
                        Margin = new Thickness(0);
                    ap_LayoutRoot = Template.FindName("LayoutRootDockPanel", this) as DockPanel;
                    ap_HeaderRoot = Template.FindName("HeaderBorder", this) as Border;

                    // Sub-browsers hide the favorites button. Elsewhere the handlers are attached
                    // before the initial state is set, so that first set raises Checked or
                    // Unchecked, and the handler finds the stored state already matching and does
                    // nothing.
                    if (ap_FavoritesImageButton != null)
                    {
                        if (ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.SubBrowser)
                        {
                            ap_FavoritesImageButton.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            ap_FavoritesImageButton.Checked += ap_FavoritesImageButton_Checked;
                            ap_FavoritesImageButton.Unchecked += ap_FavoritesImageButton_Unchecked;
                            // Monitor locks are reentrant, so the nested lock on the same list
                            // inside _IsNavigatorFavorite does not block this thread.
                            lock (AB_FrameworkViewModel.ap_NavigatorFavorites)
                            {
                                ap_FavoritesImageButton.IsChecked = _IsNavigatorFavorite;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requires ap_ModuleEntity to be set; the favorites handlers check it before reading this
        /// property.
        /// </summary>
        private bool _IsNavigatorFavorite
        {
            get
            {
                lock (AB_FrameworkViewModel.ap_NavigatorFavorites)
                {
                    return AB_FrameworkViewModel.ap_NavigatorFavorites.Any(
                        o => o.ap_ApplicationNumber == ap_ModuleEntity.ApplicationNumber && o.ap_ModuleNumber == ap_ModuleEntity.ModuleNumber);
                }
            }
        }

        private void ap_FavoritesImageButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Deletes only when the module is currently a favorite, so an uncheck caused by
            // synchronising the button sends no request. The request carries the system number and
            // user name from AB_DataPropertyController plus this module's numbers.
            if (ap_ModuleEntity == null || !_IsNavigatorFavorite) return;
            FrameworkViewModel.am_DeleteNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs
                                                                    {
                                                                        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                                                                        ap_ApplicationNumber = ap_ModuleEntity.ApplicationNumber,
                                                                        ap_ModuleNumber = ap_ModuleEntity.ModuleNumber,
                                                                        ap_UserID = AB_DataPropertyController.ap_Username,
                                                                    });
        }

        private void ap_FavoritesImageButton_Checked(object sender, RoutedEventArgs e)
        {
           
            // Mirror of the uncheck handler: it inserts only when the module is not yet a
            // favorite, so a check made while synchronising with the stored list sends nothing.
            if (ap_ModuleEntity == null || _IsNavigatorFavorite) return;
            FrameworkViewModel.am_InsertNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs
                                                                    {
                                                                        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                                                                        ap_ApplicationNumber = ap_ModuleEntity.ApplicationNumber,
                                                                        ap_ModuleNumber = ap_ModuleEntity.ModuleNumber,
                                                                        ap_UserID = AB_DataPropertyController.ap_Username,
                                                                    });
        }

        /// <summary>
        /// Restarts both the visual countdown and the content window's own timer; a content window
        /// must exist.
        /// </summary>
        private void ap_ResetTimerButton_Click(object sender, RoutedEventArgs e)
        {
            ap_TimerAnimation.am_Reset();
            ap_ContentWindow.am_ResetTimer();
        }
        private void stopButton_Click(object sender, RoutedEventArgs e)
        {
            am_OnStopSearchButtonClicked();
        }

        /// <summary>
        /// Overridable, so a derived explorer can cancel its own work; the base version tells the
        /// content window that the search was canceled.
        /// </summary>
        protected virtual void am_OnStopSearchButtonClicked()
        {
            if (ap_ContentWindow != null)
                ap_ContentWindow.am_SearchCanceled();
        }

        /// <summary>
        /// Swaps the refresh timer for the spinner and the stop button while a search, filter or
        /// export runs.
        /// </summary>
        public void am_StartSpinner()
        {
            spinnerActive = true;
            ap_TimerVisibility = Visibility.Collapsed;
            ap_StopSearchButtonVisibility = Visibility.Visible;
            ap_SearchingAnimation.am_Go();
        }

        /// <summary>
        /// The timer comes back only when the content window has auto-refresh enabled; otherwise it
        /// stays collapsed.
        /// </summary>
        public void am_StopSpinner()
        {
            spinnerActive = false;
            ap_SearchingAnimation.am_Stop();
            ap_StopSearchButtonVisibility = Visibility.Collapsed;
            if (ap_ContentWindow != null && ap_ContentWindow.ap_IsAutoRefreshEnabled)
                ap_TimerVisibility = Visibility.Visible;
        }

        void ap_DataPresenter_ae_ExportStarted(object sender, EventArgs e)
        {
            am_StartSpinner();
        }

        void ap_DataPresenter_ae_ExportCompleted(object sender, EventArgs e)
        {
            am_StopSpinner();
        }

        /// <summary>
        /// Updates the summary and the empty-list display after a filter. Example: 120 records
        /// filtered down to 0 show 0 displayed of 120 total in Filter mode, with the filtered
        /// no-records text visible, and the sub-browser tabs collapse if the preview pane is open.
        /// Any non-zero count shows the tabs again.
        /// </summary>
        void ap_DataPresenter_ae_FilterCompleted(object sender, FilterCompleteEventArgs e)
        {
            ap_ContentWindow.ap_SummaryContent.ap_DisplayedRecordCount = e.FilteredCount.ToString();
            ap_ContentWindow.ap_SummaryContent.ap_TotalRecordCount = e.OriginalCount.ToString();
            ap_ContentWindow.ap_SummaryContent.ap_SummaryMode = e.Filtered ? AB_DataSummaryMode.Filter : AB_DataSummaryMode.Standard;
            ap_ContentWindow.ap_NoRecordsText = e.Filtered ? DescriptionResource.NoRecordsFiltered : DescriptionResource.NoRecordsFound;
            ap_ContentWindow.ap_NoRecordsTextBlockVisibility = Visibility.Collapsed;
            if (e.FilteredCount == 0)
            {
                ap_ContentWindow.ap_NoRecordsTextBlockVisibility = Visibility.Visible;
                if (ap_ContentWindow.ap_PreviewPaneIsVisible)
                {
                    ap_ContentWindow.ap_SubBrowserTabControlVisibility = Visibility.Collapsed;
                }
            }
            else
            {
                ap_ContentWindow.ap_SubBrowserTabControlVisibility = Visibility.Visible;
            }
            am_StopSpinner();
        }

        /// <summary>
        /// Only the summary mode returns to Standard; the record counts keep their last values
        /// until the next update.
        /// </summary>
        void ap_DataPresenter_ae_FilterCleared(object sender, EventArgs e)
        {
            ap_ContentWindow.ap_SummaryContent.ap_SummaryMode = AB_DataSummaryMode.Standard;
        }

        void ap_DataPresenter_ae_FilterStarted(object sender, EventArgs e)
        {
            am_StartSpinner();
        }

        private void AB_ModuleExplorerBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (VisualChildrenCount == 0) ApplyTemplate(); //the root component needs to call this explicitly, since it was not created by a data type and this can not be lazily called since we are about to do this code
            isLoaded = true; //used when setting the subbrowser module entity to determine if the AB_SetApplicationModule command should be sent

            #region Removing the module loaded message
            try
            {
                // Default explorers keep their loading message here; only other content types
                // remove it. The message is found by its stored ID, or else as the first console
                // message whose text contains the module description. Any exception in this block
                // is caught and ignored.
                if (ap_ContentType == AB_ContentType.Default) return;
                int messID = -1; //Message ID initialized to -1 since thats what we use to check if we have a messID or not
                if (ap_InitializationArgs.ap_LoadingMessageID != null) messID = ap_InitializationArgs.ap_LoadingMessageID.Value; //if we have the ID pass it in-if not search for matching text
                else
                {
                    //search for matching text
                    foreach (var mes in ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_GetMessages())
                    {
                        if (mes.Text.Contains(ap_ModuleEntity.ModuleDescription))
                        {messID = mes.MessageNumber; break;}
                    }
                }


                if (messID != -1) ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_RemoveMessage(messID);
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Hook for derived classes. It is called from the constructor before any initialization
        /// args or module entity are assigned.
        /// </summary>
        protected virtual void am_SetParentProperties()
        {
        }
        #endregion

        #region CommandBar setup

        /// <summary>
        /// Runs before routing; setting e.Handled here stops the command and skips
        /// am_AfterProcessCommand.
        /// </summary>
        protected virtual void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Runs after routing, and only when no handler marked the event as handled.
        /// </summary>
        protected virtual void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {

        }

        public void am_ProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // A null event is replaced with a Click-routed args object, so hooks and content
            // windows can always read and set Handled.
            if (e == null)e = new RoutedEventArgs(Button.ClickEvent);
            am_BeforeProcessCommand(Command, e);
            if (e.Handled)return;
            // SEARCH and the ESB search entity command are handled here. Any other command goes to
            // the content window, then to its interface reference, and is queued when neither
            // exists yet, to be replayed by _ContentWindow_Loaded.
            switch (Command.ap_CommandID)
            {
                case "SEARCH":
                    ap_ExplorerSearchBarIsVisible = !ap_ExplorerSearchBarIsVisible;
                    break;
                case ap_Cmd_SetEsbSearchEntity:
                    if (ap_ExplorerBar != null)
                    {
                        ap_ExplorerBar.am_SetSearchEntityAndRestartSearch(Command.ap_InputParam as AB_BusinessObjectEntityBase);
                    }
                    break;
                default:
                    if (ap_ContentWindow != null)
                    {
                        ap_ContentWindow.am_ProcessCommand(Command, e);
                    }
                    else
                    {
                        if (_IContentWindow != null) _IContentWindow.am_ProcessCommand(Command,e);
                        else
                        {
                            if (_CommandsToProcess == null) _CommandsToProcess = new List<object[]>();
                            _CommandsToProcess.Add(new object[]{Command,e});
                        }
                    }
                    break;
            }
            // Queued commands also reach this hook at this point, before they are actually
            // executed.
            if (!e.Handled) am_AfterProcessCommand(Command, e);
        }
        #endregion methods



        #region Processing data


        /// <summary>
        /// Keeps the sub-browser reference ID for am_ModuleInfoLoadingComplete, which may create
        /// the children later. Default content requires ap_InitializationArgs to be set when this
        /// is called.
        /// </summary>
        public virtual void am_CreateSubBrowserExplorerBarAndContentWindow(AB_ModuleExplorerEntity modExpEntity, int ModNumber, string SBInterfaceReferenceID)
        {
            ap_SBInterfaceReferenceID = SBInterfaceReferenceID;
            ap_ModuleExplorerEntity = modExpEntity;
            Margin = new Thickness(0); //clear margins set in browser
            if (ap_ModuleExplorerType == AB_ContentType.HeaderBarOnly || ap_ModuleExplorerType == AB_ContentType.Default)
                am_SetupHeader();
            if (ap_ModuleExplorerType == AB_ContentType.Default)
            {
                // When the loading popup is requested, child creation waits for
                // am_ModuleInfoLoadingComplete; otherwise the children are created and their views
                // loaded now.
                if (ap_InitializationArgs.ap_DisplayLoadingInformationPopup)
                {
                    _ShowLoadingMessage = true;
                    _AddLoadingPopupToContentGrid();
                }
                else
                {
                    am_CreateAndShowChildrenComponents(SBInterfaceReferenceID);
                }
            }
        }

        /// <summary>
        /// Kept so that deferred child creation loads the same sub-browser views as immediate
        /// creation would.
        /// </summary>
        public string ap_SBInterfaceReferenceID { get; protected set; }

        /// <summary>
        /// Creates both children, then loads views into the explorer bar: search-and-select views,
        /// sub-browser views for the SubBrowser role, or the normal views. If either child failed
        /// to create, no views are loaded. ap_InitializationArgs is non-null by now because
        /// am_CreateChildren builds it when it is missing.
        /// </summary>
        protected virtual void am_CreateAndShowChildrenComponents(string SBInterfaceReferenceID)
        {
            am_CreateChildren();
            if (!_CwOrEsbNotCreated)
            {
                if (ap_InitializationArgs != null && ap_InitializationArgs.ap_IsSearchAndSelect)
                {
                    ap_ExplorerBar.am_LoadSearchAndSelectViews(ap_ModuleExplorerEntity, ap_InitializationArgs.ap_SearchAndSelectSbInterfaceComponent);
                }
                else
                {   
                    if (ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.SubBrowser)
                    {
                        ap_ExplorerBar.am_LoadSubBrowserViews(ap_ModuleExplorerEntity, SBInterfaceReferenceID);
                    }
                    else
                        ap_ExplorerBar.am_LoadViews(ap_ModuleExplorerEntity);
                }
            }
        }

        /// <summary>
        /// Top-level counterpart of the sub-browser method; here the children are created with no
        /// sub-browser reference ID.
        /// </summary>
        public virtual void am_CreateExplorerBarAndContentWindow(AB_ModuleExplorerEntity modExpEntity, int AppNumber, int ModNumber)
        {
            ap_ModuleExplorerEntity = modExpEntity;
            if (ap_ModuleExplorerType == AB_ContentType.HeaderBarOnly || ap_ModuleExplorerType == AB_ContentType.Default)
                am_SetupHeader();

            if (ap_ModuleExplorerType == AB_ContentType.Default)
            {
                if (ap_InitializationArgs.ap_DisplayLoadingInformationPopup)
                {
                    _ShowLoadingMessage = true;
                    _AddLoadingPopupToContentGrid();
                }
                else
                {
                    am_CreateAndShowChildrenComponents(null);
                }
            }
        }

        /// <summary>
        /// Ends the loading-popup phase. Both flags are cleared so later template or creation calls
        /// add no popup, Default explorers create their children with the stored reference ID, and
        /// the popup is removed if it was added.
        /// </summary>
        public virtual void am_ModuleInfoLoadingComplete()
        {
            ap_InitializationArgs.ap_DisplayLoadingInformationPopup = false;
            _ShowLoadingMessage = false;
            if (ap_ModuleExplorerType == AB_ContentType.Default)
            {
                am_CreateAndShowChildrenComponents(ap_SBInterfaceReferenceID);
            }

            if (_ContentGrid != null && _ModuleInfoLoadingControl != null)
            {
                _ContentGrid.Children.Remove(_ModuleInfoLoadingControl);
            }
        }

        /// <summary>
        /// The header text is set first, so it appears even when the image conversion throws; such
        /// a failure is ignored and leaves the previous image in place.
        /// </summary>
        protected virtual void am_SetupHeader()
        {
            ap_CurrentModuleText = ap_ModuleEntity.ModuleDescription;
            try
            {
                AB_MultiSizeImageBindingConverter conv = new AB_MultiSizeImageBindingConverter();
                ap_ExplorerImage =
                    conv.Convert(ap_ModuleEntity.Image, typeof(ImageSource), ap_ExplorerImageSize, Thread.CurrentThread.CurrentCulture) as
                    ImageSource;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves and builds a content window without attaching it, returning null when the type
        /// name cannot be resolved; args are passed to the component's constructor.
        /// </summary>
        public static AB_ContentWindowBase am_InstantiateExpContentObject(AB_ModuleEntity moduleEntity, AB_ModuleExplorerEntity moduleExplorerEntity, object[] args)
        {
            Tuple<string, Type> data = _GetContentWindowComp(moduleEntity, moduleExplorerEntity);
            if (data.Item2 == null)
                return null;
            return _InstantiateObject<AB_ContentWindowBase>(data.Item2, args);
        }

        /// <summary>
        /// Same resolution for an explorer bar, which is built with its parameterless constructor.
        /// </summary>
        public static AB_ExplorerBarBase am_InstantiateExpBarObject(AB_ModuleEntity moduleEntity, AB_ModuleExplorerEntity moduleExplorerEntity)
        {
            Tuple<string, Type> data = _GetExpBarComp(moduleEntity, moduleExplorerEntity);
            if (data.Item2 == null)
                return null;
            return _InstantiateObject<AB_ExplorerBarBase>(data.Item2);
        }

        private static Tuple<string, Type> _GetExpBarComp(AB_ModuleEntity moduleEntity, AB_ModuleExplorerEntity moduleExplorerEntity)
        {
            // The assembly prefix is the module's assembly name, the text ExpBar, the explorer
            // description without spaces, and a trailing underscore. Example: assembly Sales and
            // description Order List give SalesExpBarOrderList_. The full type name is tried once,
            // then once more with the extra flag set. The last name tried is returned even when no
            // type was found, so error messages can show it.
            string dllName = moduleEntity.AssemblyName + "ExpBar" + moduleExplorerEntity.ModuleExplorerDescription.Replace(" ", "") + "_";
            string componentName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(moduleEntity,
                moduleExplorerEntity.ExplorerBarComponent, dllName);
            Type componentType = Type.GetType(componentName);
            if (componentType == null)
            {
                componentName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(moduleEntity,
                    moduleExplorerEntity.ExplorerBarComponent, dllName, true);
                componentType = Type.GetType(componentName);
            }
            return Tuple.Create(componentName, componentType);
        }

        private static Tuple<string, Type> _GetContentWindowComp(AB_ModuleEntity moduleEntity, AB_ModuleExplorerEntity moduleExplorerEntity)
        {
            // Same lookup for content windows, with the prefix made of the assembly name plus
            // ExpContent_. Example: Sales gives SalesExpContent_.
            string dllName = moduleEntity.AssemblyName + "ExpContent_";
            string componentName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(moduleEntity,
                moduleExplorerEntity.ContentWindowComponent, dllName);
            Type componentType = Type.GetType(componentName);
            if (componentType == null)
            {
                componentName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(moduleEntity,
                    moduleExplorerEntity.ContentWindowComponent, dllName, true);
                componentType = Type.GetType(componentName);
            }
            return Tuple.Create(componentName, componentType);
        }

        /// <summary>
        /// A created object that is not a T comes back as null because of the as cast.
        /// </summary>
        private static T _InstantiateObject<T>(Type t, object[] args = null) where T : class
        {
            if (t == null)
                return null;
            return args == null ? Activator.CreateInstance(t) as T : Activator.CreateInstance(t, args) as T;
        }

        protected virtual void am_CreateChildren()
        {
            HiPerfTimer constTimer = new HiPerfTimer();
            constTimer.Start();
            string expBarCompName = "";
            string cwCompName = "";
            string explorerBarException = null;
            string contentWindowException = null;

            #region Instantiate Content Window and Explorer Bar

            // The base explorer bar name skips type resolution. A resolved type that is not an
            // AB_ExplorerBarBase comes back as null, so the assignment after it throws and the
            // catch substitutes the base bar.
            if (ap_ModuleExplorerEntity.ExplorerBarComponent == "AB_ExplorerBarBase")
            {
                ap_ExplorerBar = new AB_ExplorerBarBase();
            }
            else
            {
                try
                {
                    Tuple<string, Type> data = _GetExpBarComp(ap_ModuleEntity, ap_ModuleExplorerEntity);
                    expBarCompName = data.Item1;
                    if (data.Item2 == null)
                    {
                        _CwOrEsbNotCreated = true;
                        ap_ExplorerBar = new AB_ExplorerBarBase();
                    }
                    else
                    {
                        ap_ExplorerBar = _InstantiateObject<AB_ExplorerBarBase>(data.Item2);
                        // ap_InitializationArgs may still be null here;
                        // am_InitializeContentWindowAndExplorerbar assigns it again after it has
                        // been built.
                        ap_ExplorerBar.ap_InitializationArgs = ap_InitializationArgs;
                    }
                }
                catch (Exception ex)
                {
                    ap_ExplorerBar = new AB_ExplorerBarBase();
                    _CwOrEsbNotCreated = true;
                    explorerBarException = ex.ToString();
                }
            }

            // Built before the content window because the window's constructor receives these
            // args, which are also marked with this explorer and its explorer entity.
            if (ap_InitializationArgs == null)
                ap_InitializationArgs = new AB_VisualComponentInitializationArgs(ap_ModExpRole, ap_ModExpLocation,
                    ap_SubBrowserParentComponentLocation, ap_CommandBarHost, ap_ParentBrowser, ap_ModuleEntity);
            AB_VisualComponentInitializationArgs initArgs = ap_InitializationArgs;
            initArgs.ap_ModuleExplorerBase = this;
            initArgs.ap_ModuleExplorerEntity = ap_ModuleExplorerEntity;
            if (ap_ModuleExplorerEntity.ContentWindowComponent == "AB_ContentWindowBase")
            {
                ap_ContentWindow = new AB_ContentWindowBase(initArgs);
            }
            else
            {
                try
                {
                    Tuple<string, Type> data = _GetContentWindowComp(ap_ModuleEntity, ap_ModuleExplorerEntity);
                    cwCompName = data.Item1;
                    if (data.Item2 == null)
                    {
                        ap_ContentWindow = new AB_ContentWindowBase(initArgs);
                        _CwOrEsbNotCreated = true;
                    }
                    else
                    {
                        ap_ContentWindow = _InstantiateObject<AB_ContentWindowBase>(data.Item2, new object[] { initArgs });
                    }
                }
                catch (Exception ex)
                {
                    ap_ContentWindow = new AB_ContentWindowBase(initArgs);
                    _CwOrEsbNotCreated = true;
                    contentWindowException = ex.ToString();
                }
            }
            // The host and the state-change request handler are attached to whichever window was
            // created, including the fallback.
            ap_ContentWindow._CommandBarHost = ap_CommandBarHost;
            ap_ContentWindow.ae_RequestCommandStateChange += ContentWindow_ae_RequestCommandStateChange;
            // On failure, the user sees a message box naming both component names that were tried,
            // plus one box per captured exception, and each message is logged. The base fallbacks
            // are still linked below.
            if (_CwOrEsbNotCreated)
            {
                MessageBox.Show("The System was unable to create one or both of the following components: \n \n" + cwCompName +
                                " \n \n or \n \n " + expBarCompName);
                logger.am_WriteLog("Unknown", NORSAVAN.Base.AB_LogLevel.Error, "AB_ModuleExplorerBase._CreateChildren", String.Format("{0}", "The System was unable to create one or both of the following components: \n \n" + cwCompName +
                                " \n \n or \n \n " + expBarCompName));
                if (contentWindowException != null)
                {
                    MessageBox.Show("Content Window Creation Exception: " + contentWindowException);
                    logger.am_WriteLog("Unknown", NORSAVAN.Base.AB_LogLevel.Error, "AB_ModuleExplorerBase._CreateChildren", String.Format("{0}", contentWindowException));
                }
                if (explorerBarException != null)
                {
                    MessageBox.Show("Explorer Bar Exception: " + explorerBarException);
                    logger.am_WriteLog("Unknown", NORSAVAN.Base.AB_LogLevel.Error, "AB_ModuleExplorerBase._CreateChildren", String.Format("{0}", explorerBarException));
                }
            }

            am_InitializeContentWindowAndExplorerbar(ap_ExplorerBar, ap_ContentWindow);
            #endregion
            // The creation time is logged at Info level whether or not creation succeeded.
            constTimer.Stop();
            logger.am_WriteLog("Unknown", NORSAVAN.Base.AB_LogLevel.Info, "AB_ModuleExplorerBase._CreateChildren", String.Format("Duration: {0}", constTimer.Duration));
        }

        /// <summary>
        /// Lets the content window change command states on the current host; requests are ignored
        /// while no host is set.
        /// </summary>
        private void ContentWindow_ae_RequestCommandStateChange(object sender, AB_ChangeCommandStateRequestEventArgs e)
        {
            if (ap_CommandBarHost != null)
                ap_CommandBarHost.am_SetCommandVisualState(e.ap_CommandState, null);
        }

        /// <summary>
        /// Links the two children and subscribes to their events. The explorer bar starts collapsed
        /// and is shown through ap_ExplorerSearchBarIsVisible. The content window gets the cached
        /// page size, and each child gets a reference to the other. Timer, selection, rotation,
        /// Loaded, filter and export events are hooked only for AB_ContentWindowBase windows, and
        /// the filter and export events also need a data presenter to exist at this moment.
        /// </summary>
        protected virtual void am_InitializeContentWindowAndExplorerbar(AB_ExplorerBarBase ExplorerBar, AB_IContentWindow ContentWindow)
        {
            _IContentWindow = ContentWindow;
            ExplorerBar.Visibility = Visibility.Collapsed;
            ExplorerBar.ap_InitializationArgs = ap_InitializationArgs;
            ExplorerBar.Loaded += _ExplorerBar_Loaded;
            ContentWindow.ap_ModuleEntity = ap_ModuleEntity;
            ContentWindow.ae_SearchStarted += AB_contentWindow_AB_SearchStarted;
            ContentWindow.ae_SearchFinished += AB_contentWindow_AB_SearchFinished;
            ContentWindow.ae_RecordCountChanged += AB_contentWindow_AB_RecordCountChanged;
            ContentWindow.ae_SearchTotalRecordCountChanged += AB_contentWindow_AB_SearchTotalRecordCountChanged;
            ContentWindow.ap_MaxCount = _MaxCount;
            ContentWindow.ae_MoreRecordsBoolChanged += AB_contentWindow_AB_MoreRecordsBoolChanged;
            ContentWindow.ae_PrevRecordsBoolChanged += AB_contentWindow_AB_PrevRecordsBoolChanged;
            ExplorerBar.ap_ContentWindow = ContentWindow;
            ContentWindow.ap_ExplorerBarComponent = ExplorerBar;
            ExplorerBar.ae_ESBVisibilityChanged += explorerBar_AB_HideESBClick;
            ExplorerBar.VerticalAlignment = VerticalAlignment.Top;
            ExplorerBar.ae_CurrentViewChanged += _ExplorerBar_ae_CurrentViewChanged;
            if (ContentWindow is AB_ContentWindowBase)
            {
                AB_ContentWindowBase cw = ContentWindow as AB_ContentWindowBase;
                cw.ae_TimerIntervalSet += _ContentWindow_ae_TimerIntervalSet;
                cw.ae_TimerTick += _ContentWindow_ae_TimerTick;
                cw.ap_AutoRefreshSlices = ap_TimerAnimation.ap_Slices;
                cw.ap_ExplorerBarComponentString = ap_ModuleExplorerEntity.ExplorerBarComponent;
                cw.ap_ModuleExplorerCommandID = ap_ModuleExplorerEntity.ModuleExplorerCommandID;
                cw.ae_EntitySelected += ap_contentWindow_ae_EntitySelected;
                cw.ae_EntitiesSelected += ap_contentWindow_ae_EntitiesSelected;
                cw.Loaded += _ContentWindow_Loaded;
                cw.ae_Rotate += ContentWindowBase_ae_Rotate;
                if (cw.ap_DataPresenter != null)
                {
                    cw.ap_DataPresenter.ae_FilterStarted += ap_DataPresenter_ae_FilterStarted;
                    cw.ap_DataPresenter.ae_FilterCompleted += ap_DataPresenter_ae_FilterCompleted;
                    cw.ap_DataPresenter.ae_FilterCleared += ap_DataPresenter_ae_FilterCleared;
                    cw.ap_DataPresenter.ae_ExportStarted += ap_DataPresenter_ae_ExportStarted;
                    cw.ap_DataPresenter.ae_ExportCompleted += ap_DataPresenter_ae_ExportCompleted;
                }
                // Replays an activation that happened before the window existed, then clears it so
                // it is not replayed again.
                if (_FirstTimeModuleActivatedArgs != null)
                {
                    cw.am_OnModuleActivated(_FirstTimeModuleActivatedArgs);
                    _FirstTimeModuleActivatedArgs = null;
                }

            }
        }

        /// <summary>
        /// Copied from the content window on each rotate event.
        /// </summary>
        protected bool ap_IsVertical { get; private set; }

        /// <summary>
        /// Moves the title into the content area unless the system setting asks for a horizontally
        /// stretched title on vertical splits.
        /// </summary>
        private void ContentWindowBase_ae_Rotate(object sender, EventArgs e)
        {
            ap_IsVertical = ap_ContentWindow.ap_IsVertical;
            if (!AB_DataPropertyController.ap_HorizontallyStretchModuleExplorerTitleOnVerticalSplit) am_MoveTitletoContent();
        }

        /// <summary>
        /// A WPF element can belong to only one parent panel, so the header is removed from
        /// wherever it sits before it is added. A vertical layout puts it in row 0 of the content
        /// window's grid; a horizontal layout puts it back as the first child of the layout
        /// DockPanel.
        /// </summary>
        internal void am_MoveTitletoContent()
        {
            if (ap_IsVertical)
            {
                if (ap_ContentWindow.ap_ContentGrid.Children.Contains(ap_HeaderRoot))
                {
                    ap_ContentWindow.ap_ContentGrid.Children.Remove(ap_HeaderRoot);
                }
                else ap_LayoutRoot.Children.Remove(ap_HeaderRoot);

                Grid.SetRow(ap_HeaderRoot, 0);
                // Covers a header held by a grid other than the content window's, which the first
                // removal did not reach.
                var grid = LogicalTreeHelper.GetParent(ap_HeaderRoot) as Grid;
                if (grid != null) grid.Children.Remove(ap_HeaderRoot);
                ap_ContentWindow.ap_ContentGrid.Children.Add(ap_HeaderRoot);
            }
            else
            {
                if (ap_LayoutRoot.Children.Contains(ap_HeaderRoot))
                {
                    ap_LayoutRoot.Children.Remove(ap_HeaderRoot);
                }
                else ap_ContentWindow.ap_ContentGrid.Children.Remove(ap_HeaderRoot);

                // Index 0 makes the header the first docked child, above the content.
                ap_LayoutRoot.Children.Insert(0, ap_HeaderRoot);
            }
        }

        private void _ContentWindow_ae_TimerTick(int index)
        {
            ap_TimerAnimation.am_UpdateAnimation(index);
        }

        /// <summary>
        /// An interval of zero or less hides the timer, and a positive interval shows it unless a
        /// spinner is running; the countdown restarts in both cases.
        /// </summary>
        private void _ContentWindow_ae_TimerIntervalSet(Int64 interval)
        {
            ap_TimerAnimation.am_Reset();
            ap_TimerVisibility = (interval > 0 && !spinnerActive) ? Visibility.Visible : Visibility.Collapsed;
        }


        /// <summary>
        /// Each view brings its own page size, which replaces the current one unless the user chose
        /// a size.
        /// </summary>
        private void _ExplorerBar_ae_CurrentViewChanged(object sender, AB_ViewChangedEventArgs e)
        {
            if(!_UserSetMaxCount)   ap_MaxCount = e.ap_ViewEntity.MaxCount;
        }


        /// <summary>
        /// Raised when one child's Loaded event arrives after the other's has already been seen.
        /// Because Loaded can fire again, it may be raised more than once.
        /// </summary>
        public event EventHandler ae_ComponentsLoaded;
        private bool _contentWindowLoaded;
        private bool _searchExplorerBarLoaded;
        private void _ExplorerBar_Loaded(object sender, RoutedEventArgs e)
        {
            _searchExplorerBarLoaded = true;
            if (_contentWindowLoaded && ae_ComponentsLoaded != null)
            {
                ae_ComponentsLoaded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Replays queued commands before marking the window as loaded. ap_ContentWindow is set by
        /// now, so am_ProcessCommand routes the commands to it instead of queueing them again, and
        /// the list is cleared afterwards. After a creation failure the queue is left untouched.
        /// </summary>
        private void _ContentWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_CwOrEsbNotCreated && _CommandsToProcess != null)
            {
                foreach (var o in _CommandsToProcess)
                {
                    am_ProcessCommand(o[0] as AB_Command, o[1] as RoutedEventArgs);
                }
                _CommandsToProcess.Clear();
            }
            _contentWindowLoaded = true;
            if (_searchExplorerBarLoaded && ae_ComponentsLoaded != null)
            {
                ae_ComponentsLoaded(this, EventArgs.Empty);
            }
        }

        private void ap_contentWindow_ae_EntitySelected(AB_BusinessObjectEntityBase SelectedEntity)
        {
            if (ae_EntitySelected != null)
                ae_EntitySelected(SelectedEntity);
        }

        private void ap_contentWindow_ae_EntitiesSelected(System.Collections.ObjectModel.ObservableCollection<AB_BusinessObjectEntityBase> SelectedEntities)
        {
            if (ae_EntitiesSelected != null)
                ae_EntitiesSelected(SelectedEntities);
        }

        /// <summary>
        /// A null count becomes an empty string, since a nullable int without a value formats as
        /// empty.
        /// </summary>
        private void AB_contentWindow_AB_RecordCountChanged(int? Num)
        {
            ap_ContentWindow.ap_SummaryContent.ap_DisplayedRecordCount = Num.ToString();
        }

        /// <summary>
        /// The search total becomes visible as soon as any total arrives.
        /// </summary>
        private void AB_contentWindow_AB_SearchTotalRecordCountChanged(int? Num)
        {
            ap_ContentWindow.ap_SummaryContent.ap_DisplayedSearchTotalRecordCount = Num.ToString();
            ap_ContentWindow.ap_SummaryContent.ap_SearchTotalRecordCountVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Formats the current local time with 12-hour hours and AM/PM, for example 02:05 PM, into
        /// the localized text, then restarts the countdown and hides the spinner.
        /// </summary>
        private void AB_contentWindow_AB_SearchFinished(AB_SelectReturnArgs SelectReturnArgs)
        {
            ap_LastRefreshTime = string.Format(DescriptionResource.LastRefreshTime, DateTime.Now.ToString("hh:mm tt"));
            ap_TimerAnimation.am_Reset();
            am_StopSpinner();
        }

        /// <summary>
        /// Restores the plain module description as the title, undoing any ap_Title suffix added by
        /// am_LoadSubBrowserChildRecords, then empties the list.
        /// </summary>
        public void am_ClearContentWindow()
        {
            ap_CurrentModuleText = ap_ModuleEntity.ModuleDescription;
            if (ap_ContentWindow != null)
                ap_ContentWindow.am_ClearList();
        }

        public event EventHandler ae_SearchStarted;

        /// <summary>
        /// Zeroes both summary counts before results arrive, then shows the spinner and notifies
        /// listeners.
        /// </summary>
        private void AB_contentWindow_AB_SearchStarted()
        {
            ap_ContentWindow.ap_SummaryContent.ap_DisplayedRecordCount = "0";
            ap_ContentWindow.ap_SummaryContent.ap_TotalRecordCount = "0";
            am_StartSpinner();
            if(ae_SearchStarted!=null)ae_SearchStarted(this, new EventArgs());
        }

        /// <summary>
        /// Loads the child records and searches, by passing doSearch as true.
        /// </summary>
        public void am_LoadSubBrowserChildRecords(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys)
        {
            am_LoadSubBrowserChildRecords(searchParentKeys, parentKeys, true);
        }

        public void am_LoadSubBrowserChildRecords(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys, bool doSearch)
        {
            // searchParentKeys must not be null. The first ap_Title key with a non-empty string
            // value is appended to the module name, for example module Orders with title 1042
            // becomes Orders 1042, but only when a title is already shown.
            foreach (AB_KeyValueHolder keyValue in searchParentKeys)
            {
                if (keyValue.ap_KeyName == "ap_Title")
                {
                    if (!string.IsNullOrEmpty(keyValue.ap_KeyValue as string))
                        if (ap_CurrentModuleText != null)
                        {
                            ap_CurrentModuleText = ap_ModuleEntity.ModuleName + " " + (string) keyValue.ap_KeyValue;
                        }
                    break;
                }
            }
            ap_SearchParentKeys = searchParentKeys;
            ap_ParentKeys = parentKeys;
            // An empty key list clears the content window and skips the explorer bar; the
            // parent-changed hook below runs in both cases.
            if (searchParentKeys.Count == 0)
            {
                if (ap_ContentWindow != null)
                    ap_ContentWindow.am_ClearList();
            }
            else
            {
                am_SetParentKeys(searchParentKeys, parentKeys);
                if (ap_ExplorerBar != null)
                    ap_ExplorerBar.am_LoadSubBrowserChildRecords(searchParentKeys, doSearch);
            }
            am_OnParentSelectedEntityChanged(parentKeys, searchParentKeys);
        }

        protected virtual void am_OnParentSelectedEntityChanged(List<AB_KeyValueHolder> parentKeys, List<AB_KeyValueHolder> searchParentKeys)
        {
        }

        /// <summary>
        /// Keeps ap_PreviousRecords and the FIRST and PREVIOUS command states in step with the
        /// content window.
        /// </summary>
        private void AB_contentWindow_AB_PrevRecordsBoolChanged(bool PrevRecordsExist)
        {
            ap_PreviousRecords = PrevRecordsExist;

            if (ap_CommandBarHost != null)
            {
                ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("FIRST", true, false, PrevRecordsExist), null);
                ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("PREVIOUS", true, false, PrevRecordsExist), null);
               
            }
         
        }

        /// <summary>
        /// Keeps ap_MoreRecords and the NEXT and LAST command states in step with the content
        /// window.
        /// </summary>
        private void AB_contentWindow_AB_MoreRecordsBoolChanged(bool MoreRecordsExist)
        {
            ap_MoreRecords = MoreRecordsExist;
         
            if (ap_CommandBarHost != null)
            {
                ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("NEXT", true, false, MoreRecordsExist), null);
                ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("LAST", true, false, MoreRecordsExist), null);
            
            }

        }

        /// <summary>
        /// Lets the explorer bar open or close its own column through the same setter the SEARCH
        /// command uses, which keeps the width and the command state consistent.
        /// </summary>
        private void explorerBar_AB_HideESBClick(object sender, bool IsVisible)
        {
            ap_ExplorerSearchBarIsVisible = IsVisible;
        }

        #endregion Processing data

        #region dispose pattern

        /// <summary>
        /// Suppressing finalization means the finalizer's Dispose(false) no longer runs after an
        /// explicit Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _Disposed = false;

        /// <summary>
        /// The flag is set first, so repeated calls do nothing. Only the managed branch does work:
        /// it unhooks the static favorites events, which would otherwise keep this control alive,
        /// unhooks every child handler, disposes the children and the initialization args, and
        /// clears the bindings on this control.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (Disposing)
                {
                    // Free other state (managed objects).
                    FrameworkViewModel = null;
                    AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted -= _SelectNavigatorFavoritesCompleted;
                    AB_FrameworkViewModel.ae_NavigatorFavoriteAdded -= _NavigatorFavoritesChanged;
                    AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted -= _NavigatorFavoritesChanged;
                    Loaded -= AB_ModuleExplorerBase_Loaded;

                    if (_IContentWindow != null)
                    {
                        _IContentWindow.ae_SearchStarted -= AB_contentWindow_AB_SearchStarted;
                        _IContentWindow.ae_SearchFinished -= AB_contentWindow_AB_SearchFinished;
                        _IContentWindow.ae_RecordCountChanged -= AB_contentWindow_AB_RecordCountChanged;
                        _IContentWindow.ae_SearchTotalRecordCountChanged -= AB_contentWindow_AB_SearchTotalRecordCountChanged;
                        _IContentWindow.ae_MoreRecordsBoolChanged -= AB_contentWindow_AB_MoreRecordsBoolChanged;
                        _IContentWindow.ae_PrevRecordsBoolChanged -= AB_contentWindow_AB_PrevRecordsBoolChanged;
                    }

                    if (ap_ContentWindow != null)
                    {
                        ap_ContentWindow.ae_TimerIntervalSet -= _ContentWindow_ae_TimerIntervalSet;
                        ap_ContentWindow.ae_TimerTick -= _ContentWindow_ae_TimerTick;
                        ap_ContentWindow.ae_EntitySelected -= ap_contentWindow_ae_EntitySelected;
                        ap_ContentWindow.ae_EntitiesSelected -= ap_contentWindow_ae_EntitiesSelected;
                        ap_ContentWindow.Loaded -= _ContentWindow_Loaded;
                        ap_ContentWindow.ae_Rotate -= ContentWindowBase_ae_Rotate;
                        ap_ContentWindow.ae_RequestCommandStateChange -= ContentWindow_ae_RequestCommandStateChange;
                        if (ap_ContentWindow.ap_DataPresenter != null)
                        {
                            ap_ContentWindow.ap_DataPresenter.ae_FilterStarted -= ap_DataPresenter_ae_FilterStarted;
                            ap_ContentWindow.ap_DataPresenter.ae_FilterCompleted -= ap_DataPresenter_ae_FilterCompleted;
                            ap_ContentWindow.ap_DataPresenter.ae_FilterCleared -= ap_DataPresenter_ae_FilterCleared;
                            ap_ContentWindow.ap_DataPresenter.ae_ExportStarted -= ap_DataPresenter_ae_ExportStarted;
                            ap_ContentWindow.ap_DataPresenter.ae_ExportCompleted -= ap_DataPresenter_ae_ExportCompleted;
                        }
                    }
                    // Prefers the interface reference when it is disposable, and otherwise uses
                    // the concrete window; when both point to one object, that object is disposed
                    // once.
                    var cwDispose = _IContentWindow as IDisposable ?? ap_ContentWindow;
                    if (cwDispose != null)
                    {
                        cwDispose.Dispose();
                    }
                    
                    _IContentWindow = null;
                    // Setting the dependency property to null drops this control's reference to
                    // the content window.
                    ap_ContentWindow = null;
                    if (ap_ExplorerBar != null)
                    {
                        ap_ExplorerBar.Loaded -= _ExplorerBar_Loaded;
                        ap_ExplorerBar.ae_ESBVisibilityChanged -= explorerBar_AB_HideESBClick;
                        ap_ExplorerBar.ae_CurrentViewChanged -= _ExplorerBar_ae_CurrentViewChanged;
                        ap_ExplorerBar.Dispose();
                        ap_ExplorerBar = null;
                    }
                    if (ap_FavoritesImageButton != null)
                    {
                        ap_FavoritesImageButton.Checked -= ap_FavoritesImageButton_Checked;
                        ap_FavoritesImageButton.Unchecked -= ap_FavoritesImageButton_Unchecked;
                    }
                    if (ap_StopSearchButton != null)
                    {
                        ap_StopSearchButton.Click -= stopButton_Click;
                        ap_StopSearchButton = null;
                    }
                    if (ap_ResetTimerButton != null)
                    {
                        ap_ResetTimerButton.Click -= ap_ResetTimerButton_Click;
                        ap_ResetTimerButton = null;
                    }
                    if (ap_InitializationArgs != null)
                    {
                        ap_InitializationArgs.Dispose();
                        ap_InitializationArgs = null;
                    }
                    // Removes every binding set on this control's own properties.
                    BindingOperations.ClearAllBindings(this);
                }
            }
        }

        //Used as a fail safe - for if some 3rd party Mod Exp fails to implement IDisposable and lets its part fail
        ~AB_ModuleExplorerBase()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }
        #endregion dispose pattern



        #region Content Window


        /// <summary>
        /// Raised only through am_FirePropertyChanged, for the plain CLR properties; dependency
        /// properties notify bindings without it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        #endregion


    }
}
