/*
 * Base WPF window for record detail screens. It binds one business entity at a time to the layout
 * root, the main tab control and any extra registered controls, and shows it in New, Open, Display
 * or Preview mode. Toolbar clicks and code-built commands both go through am_ProcessCommand, which
 * takes record locks, fetches through the view model and switches the detail mode. Command bars
 * load asynchronously, so an entity that arrives first is held until
 * _FramworkBP_ae_SelectCommandBarsCompleted replays am_PopulateFieldsAndLoadSubBrowsers.
 * Sub-browsers are built once the mode is known and are fed the current entity's parent keys after
 * a fetch. Closing prompts to save a modified record, releases the lock, and Dispose unhooks every
 * subscription and binding.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.SharedResources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Subclasses must set ap_ViewModel, ap_EntityType and ap_MainTabControl inside
    /// am_SetParentProperties, because the constructor reads them right after that hook to wire
    /// view model events and to build the foreign key setter. A detail hosted as a module tab,
    /// shown as a modal dialog, or shown as a preview pane uses this same class; the flags
    /// ap_OpenDetailInModuleTab, _ShowModal and ap_IsPreviewDetail decide which path is taken.
    /// </summary>
    public class AB_DetailBase : AB_Window, INotifyPropertyChanged
    {
        // Fields

            /// <summary>
            /// This property is needed as some logic that runs in the detail's cancel function needs to only run if the framework related closing events happened (when X is clicked) 
            /// - but not if the user is trying to close the application from a menu.  When the menu is clicked to close the application, this property is set to true, and the
            /// value is checked when the detail closing event occurs.  If this property is true, the closing event won't cancel.  This works great when telling the browser that a child 
            /// detail close information is ready to be sent.  Because when you close the application, the same detailer closed event is called.A more sequal and clean solution here 
            /// may be using window messages, but this solution works well.
            /// </summary>
        bool _CloseNoMatterWhat = false;

        /// <summary>
        /// Set by am_LoadDetailWithEntityFromDB when the loaded entity has no title yet. The
        /// history entry is then added by _ViewModel_ae_GetTitleAsyncCompleted once the title
        /// arrives, and that handler clears the flag.
        /// </summary>
        bool _AddToHistoryAfterGetTitleAsyncCompleted;

        /// <summary>
        /// Registered as a dependency property so the window template can bind to the tray. The
        /// constructor assigns a new tray to it, and Dispose sets it back to null.
        /// </summary>
        public static readonly DependencyProperty ap_ToolBarTrayProperty = DependencyProperty.Register("ap_ToolBarTray", typeof(AB_ToolBarTray), typeof(AB_DetailBase));

        /// <summary>
        /// The change callback moves the CommandClicked subscription from the old preview tray to
        /// the new one. This keeps exactly one handler on whichever preview tray is current.
        /// </summary>
        public static readonly DependencyProperty ap_PreviewToolBarTrayProperty = DependencyProperty.Register("ap_PreviewToolBarTray", typeof(AB_ToolBarTray), typeof(AB_DetailBase), new PropertyMetadata(null, OnPreviewToolBarTray_DepedencyPropertyChanged));

        /// <summary>
        /// Builds the key list that sub-browsers use to load their child records from the current
        /// entity; see am_GetParentKeysForSelectedItem.
        /// </summary>
        AB_ParentKeyGetter _ParentKeyGetter = new AB_ParentKeyGetter();

        Application _App = null;
        /// <summary>
        /// Logger for errors that are caught and swallowed. Examples are lock failures, audit
        /// read-only handling, focus problems and view-column lookups.
        /// </summary>
        AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// Lock currently held for the displayed record; null means no lock is held.
        /// am_CreateRecordLock releases any previous lock before storing a new one,
        /// am_ReleaseRecordLock clears it, and SAVE requests a lock only while this is null.
        /// </summary>
        AB_UserRecordLockEntity _RecordLock;
        /// <summary>
        /// First mode the detail was opened in. It is written only while still Uninitialized, so
        /// later commands do not change it. Record traversal reads it to reopen the next record in
        /// Display rather than Open when the detail started in Display.
        /// </summary>
        AB_DetailModes _OriginalOpenMode;

        /// <summary>
        /// Parent keys taken from the last command's input parameter; the value is null when that
        /// parameter is not a key list. When non-null, NEW and SAVE AND NEW are turned into NEWFOR
        /// so the new record inherits the parent's key values.
        /// </summary>
        List<AB_KeyValueHolder> _ParentKeys;
        /// <summary>
        /// Set when am_PopulateFieldsAndLoadSubBrowsers runs before command bars have loaded. The
        /// command bar completion handler then replays the call with _DataContextEntity and clears
        /// this flag.
        /// </summary>
        bool _CallPopulateFieldsAndLoadSubBrowsers = false;

        /// <summary>
        /// Keyed by sub-browser module number. It holds the original tab content that
        /// am_SetSubBrowserContentMessage replaced with a text block, so that content can be put
        /// back later. Adding the same module twice overwrites the saved entry.
        /// </summary>
        readonly Dictionary<int, object> _SubBrowserContentDictionary = new Dictionary<int, object>();

        /// <summary>
        /// Backing field for ap_IsRecordLockingEnabled; it is true only if both the requested value
        /// and session tracking are true.
        /// </summary>
        bool _apIsRecordLockingEnabled;

        /// <summary>
        /// Tab holding the main entity fields. Its setter keeps it in the list of tabs whose
        /// DataContext follows the current entity.
        /// </summary>
        AB_ITabItem _MainFieldsTab;
        /// <summary>
        /// Tab holding the audit stamp fields. It is hidden in New mode unless
        /// ap_ShowAuditFieldsTabForNew is set, and it may be made read-only by configuration.
        /// </summary>
        AB_ITabItem _AuditFieldsTab;

        bool _ShowAuditFieldsTabForNew = false;

        /// <summary>
        /// Filled lazily from ap_ViewModel when the view model implements AB_IVisualStateManager.
        /// It receives data-context and property-change notifications and can request toolbar state
        /// changes.
        /// </summary>
        AB_IVisualStateManager _StateManager;

        bool _IsPreviewDetail;
        /// <summary>
        /// Cached module explorer view used for traversal queries and sort order. ap_CurrentView
        /// fills it lazily, and a command carrying its own view replaces it.
        /// </summary>
        AB_ModuleExplorerViewEntity _View;

        /// <summary>
        /// Entity currently bound to the detail. It is written by
        /// am_PopulateFieldsAndLoadSubBrowsers and, on the NEWFOR path, by am_HandleNewCommand just
        /// before the parent keys are applied.
        /// </summary>
        AB_BusinessObjectEntityBase _CurrentEntity;
        AB_DetailInitializationArgs _DetailInitArgs;

        /// <summary>
        /// Makes the preview-pane lookup for the main fields tab run only once, even when the hook
        /// returns null.
        /// </summary>
        bool _AttemptedToGetMainTabItemForPreview;

        /// <summary>
        /// Title style (New, Open, Display, Copy, CopiedNew) that is passed to am_GetTitle. Each
        /// command that changes the mode sets it.
        /// </summary>
        AB_TitleMode _CurrentTitleMode;

        /// <summary>
        /// Makes the preview-pane lookup for the audit fields tab run only once, even when the hook
        /// returns null.
        /// </summary>
        bool _AttemptedToGetAuditTabItemForPreview;

        /// <summary>
        /// Sub-browser definitions returned by the framework view model. am_CreateSubBrowsers walks
        /// them in DisplaySequence order.
        /// </summary>
        protected ObservableCollection<AB_StandardBaseInterfaceEntity> ap_SBcollection;

        /// <summary>
        /// Entity type the detail edits. New records, traversal search entities and refetch
        /// entities are built from it with Activator.CreateInstance, so it needs a public
        /// parameterless constructor. It must be set by am_SetParentProperties for the foreign key
        /// setter to exist.
        /// </summary>
        protected Type ap_EntityType;

        /// <summary>
        /// Sequence number of a new, unsaved detail. It replaces "{0}" in titles, so "New Order
        /// {0}" with 3 becomes "New Order 3".
        /// </summary>
        int _NewDetailNum;

        /// <summary>
        /// Becomes true as soon as any processed command ID contains "_MODAL", and nothing in this
        /// class sets it back. While true, open/display fetches synchronously and the window is
        /// shown with ShowDialog.
        /// </summary>
        bool _ShowModal;
        /// <summary>
        /// Set once an Update has been signalled. When the user answers No to the save prompt on
        /// closing, the entity's changes are rejected only if this is true.
        /// </summary>
        bool _RecordBroadcast;

        /// <summary>
        /// Copies parent key values into a new entity for NEWFOR and for child-scoped traversal
        /// queries. It is null when ap_EntityType was unknown at construction.
        /// </summary>
        AB_ForeignKeySetter _ForeignKeySetter;
        /// <summary>
        /// Backing field for ap_DetailMode; the constructor starts it at Preview or Uninitialized.
        /// </summary>
        AB_DetailModes _DetailMode;

        /// <summary>
        /// Command bar record set from the last completed load. It is handed to the state manager
        /// in visual-model init args.
        /// </summary>
        ObservableCollection<AB_CommandBarEntity> _CommandBars;
        /// <summary>
        /// Operation identifier returned by the last asynchronous fetch. It is cleared when a fetch
        /// completes or a detail is loaded without a fetch.
        /// </summary>
        string _LastFetchOperationIdentifer;

        /// <summary>
        /// Entity held back while command bars are still loading, waiting for the deferred populate
        /// call.
        /// </summary>
        AB_BusinessObjectEntityBase _DataContextEntity;
        /// <summary>
        /// Backing field for ap_ViewModel. Its setter moves the command-state subscription to the
        /// new value.
        /// </summary>
        AB_ViewModel _ViewModel;
        
        /// <summary>
        /// False from the start of each command bar request until its completion handler runs.
        /// While false, standalone details defer populating fields.
        /// </summary>
        bool _CommandBarsLoaded;

        /// <summary>
        /// Backing field for ap_ParentModuleTabItem. Its setter moves the tab's Closing
        /// subscription.
        /// </summary>
        private AB_ModuleTabItem _ParentModuleTabItem;

        /// <summary>
        /// Used to create the history - so it knows whether an insert or an update occurred.
        /// </summary>
        protected AB_DetailIoType? ap_LastIoType;

        /// <summary>
        /// Lazily created entity of the view model's entity type. It is used only to read property
        /// attributes when building sort orders.
        /// </summary>
        AB_BusinessObjectEntityBase _infoEntityBacker;
        /// <summary>
        /// False while a fetch is in flight. am_CreateSubBrowsers loads sub-browsers immediately
        /// only when this is true; otherwise the later populate call loads them.
        /// </summary>
        bool _FetchComplete;
        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        bool _Disposed = false;

        /// <summary>
        /// Bubbling routed event for detail closing. am_HandleClosingEvent passes it as the
        /// RoutedEvent of the args it gives to the SAVE command, so those args carry a non-null
        /// RoutedEvent.
        /// </summary>
        public static readonly RoutedEvent ae_ClosingEvent = EventManager.RegisterRoutedEvent("ae_Closing",
            RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DetailBase));

        // Constructors and Destructors

        public AB_DetailBase()
            : this(null)
        {
        }

        /// <summary>
        /// The order of steps matters. Global settings come first, then the init args, then the
        /// mode, then the toolbar, and only then the subclass hook, which supplies the view model
        /// and entity type that the last steps need. Passing null init args, as the parameterless
        /// constructor does, leaves the detail non-preview, non-wizard and without a module.
        /// </summary>
        public AB_DetailBase(AB_DetailInitializationArgs DetailInitArgs)
        {
            // A resource reference rather than a fixed style, so the detail style is looked up at
            // runtime and follows resource changes.
            this.SetResourceReference(AB_DetailBase.StyleProperty, "AB_DetailerDefaultStyle");

            ap_DisplayLockedRecords = AB_DataPropertyController.ap_DisplayLockedRecords;

            // The property setter also requires ap_TrackUserSessions, so locking stays off
            // whenever user sessions are not tracked, whatever the configuration says here.
            ap_IsRecordLockingEnabled = AB_DataPropertyController.ap_EnableRecordLocking;
   
            ap_FetchRecordForPreview = AB_DataPropertyController.ap_FetchRecordForPreview;

            ap_OpenDetailInModuleTab = AB_DataPropertyController.ap_OpenDetailInModuleTab;
            ap_DetailInitArgs = DetailInitArgs;

            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            ap_AdditionalControlsToSetDataContextOn = new List<FrameworkElement>();
            ap_AdditionalTabItemsToSetDataContextOn = new List<AB_ITabItem>();

            // In the designer no framework view model is created, so ap_FrameworkViewModel stays
            // null there. The default skin is merged instead so the design surface renders.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ap_FrameworkViewModel = new AB_FrameworkViewModel();
                ap_FrameworkViewModel.ae_SelectCommandBarsCompleted += _FramworkBP_ae_SelectCommandBarsCompleted;
            }
            else
            {
                AB_SystemController.ap_SystemPropertyMethods.am_MergeDefaultSkinForDesignMode();
            }

            Loaded += AB_DetailBase_Loaded;
            Closing += _DetailBase_Closing;

            ap_LoadCommandBars = true;

            if (DetailInitArgs != null)
            {
                ap_IsWizardDetail = DetailInitArgs.ap_IsWizardDetail;
                ap_ModuleEntity = DetailInitArgs.ap_Module;
                ap_IsPreviewDetail = DetailInitArgs.ap_IsPreview;
                ap_MessageConsole = DetailInitArgs.ap_MessageConsole;
                ap_SearchParentKeys = DetailInitArgs.ap_KeysFromParent;
                ap_CurrentCommand = DetailInitArgs.ap_Command;
            }

            // Setting ap_IsPreviewDetail above has already turned off sub-browser creation for
            // preview panes.
            if (ap_IsPreviewDetail)
            {
                ap_DetailMode = AB_DetailModes.Preview;
            }
            else
            {
                ap_DetailMode = AB_DetailModes.Uninitialized;
            }

            // Preview and wizard details keep the message console passed in the init args; every
            // other detail gets its own console, which OnApplyTemplate places in the status bar.
            if (!ap_IsPreviewDetail && !ap_IsWizardDetail)
            {
                ap_MessageConsole = new AB_MessageConsole();
            }

            // A MinHeight of 51 reserves toolbar space while command bars load asynchronously; the
            // completion handler lowers it to 0.
            ap_ToolBarTray = new AB_ToolBarTray();
            ap_ToolBarTray.MinHeight = 51;
            ap_ToolBarTray.ae_CommandClicked += AB_DtlToolBarTray_CommandClicked;

            if (ap_ModuleEntity != null)
            {
                // ap_Source keeps the full module image. The window Icon is built separately by
                // asking the multi-size converter for its "16PixelImage" variant.
                ap_Source = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(ap_ModuleEntity.Image, false, false);

                AB_MultiSizeImageBindingConverter MultipSizeConverter = new AB_MultiSizeImageBindingConverter();
                Icon = MultipSizeConverter.Convert(ap_ModuleEntity.Image, typeof(ImageSource), "16PixelImage", System.Threading.Thread.CurrentThread.CurrentCulture) as ImageSource;
            }

            // Subclass hook. The view model, entity type and main tab control it sets are used by
            // the very next steps, so they must not be assigned later.
            am_SetParentProperties();

            if (ap_MainTabControl != null)
            {
                ap_MainTabControl.am_RefreshDataContext();
            }

            // The title and fetch completion handlers are attached only here. A view model
            // assigned after construction gets only the command-state subscription made by the
            // ap_ViewModel setter.
            if (ap_ViewModel != null)
            {
                ap_ViewModel.ae_GetTitleAsyncCompleted += _ViewModel_ae_GetTitleAsyncCompleted;
                ap_ViewModel.ae_FetchAsyncCompleted += _ViewModel_ae_FetchCompleted; 
            }

            _SetUpHeaderImage();

            // Without an entity type there is no foreign key setter, so NEWFOR and child-scoped
            // traversal queries cannot apply parent keys.
            if (ap_EntityType != null)
            {
                _ForeignKeySetter = new AB_ForeignKeySetter(ap_EntityType);
            }
        }

            /// <summary>
            /// Runs the subclass initialization hook once the window is loaded. If a system lockout
            /// countdown is already running, the yellow warning is shown at once.
            /// </summary>
            private void AB_DetailBase_Loaded(object sender, RoutedEventArgs e)
            {
                am_OnInitialized();

                if (AB_SystemController.ap_SecondsToLockout.HasValue)
                    am_ShowLockoutWarning();
            }

            protected virtual void am_SetParentProperties()
            {
            }

            protected virtual void am_OnInitialized()
            {
            }

            /// <summary>
            /// Finds the status bar in the template, starts the DETAIL command bar load, and fills
            /// missing explorer views. Any exception in these steps is swallowed, so a template
            /// without the expected parts still opens.
            /// </summary>
            public override void OnApplyTemplate()
            {
                base.OnApplyTemplate();

                try
                {
                    ap_StatusBar = Template.FindName("PART_DetailStatusBar", this) as StatusBar;

                    // Only standalone details show the console and shutdown notice in their own
                    // status bar; preview and wizard details report through their host's console.
                    if (ap_StatusBar != null && !ap_IsWizardDetail && !ap_IsPreviewDetail && ap_MessageConsole != null)
                    {
                        ap_StatusBar.Items.Add(ap_MessageConsole);
                        ap_StatusBar.Items.Add(new AB_ShutdownNotification());
                    }

                    if (ap_LoadCommandBars)
                        am_LoadCommandBars("DETAIL");

                    // For a module with exactly one explorer that has no views yet, the SEARCH
                    // explorer's views are fetched synchronously and appended. ap_CurrentView can
                    // then find a default view for traversal.
                    if (ap_ModuleEntity != null && ap_ModuleEntity.ModuleExplorers != null && ap_ModuleEntity.ModuleExplorers.Count == 1 && ap_ModuleEntity.ModuleExplorers[0].ModuleExplorerViews.Count == 0)
                    {
                        AB_ModuleExplorerEntity SearchExplorer = ap_ModuleEntity.ModuleExplorers.Where(x => x.ModuleExplorerCommandID == "SEARCH").SingleOrDefault();

                        AB_SelectModExpViewsInputArgs ViewsInputArgs = new AB_SelectModExpViewsInputArgs();
                        ViewsInputArgs.ap_ClientType = "WPF";
                        ViewsInputArgs.ap_SbInterfaceComponentName = ap_ModuleEntity.DetailComponentName;
                        ViewsInputArgs.ap_ExplorerBarComponentName = SearchExplorer.ExplorerBarComponent;
                        ViewsInputArgs.ap_ModuleExplorerEntity = SearchExplorer;
                        ViewsInputArgs.ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber;
                        ViewsInputArgs.ap_UserID = AB_DataPropertyController.ap_Username;

                        AB_SelectModExpViewsReturnArgs ViewsReturnArgs = ap_FrameworkViewModel.am_SelectModuleExplorerViews(ViewsInputArgs);

                        // Only an "OK" result adds views. On any other code the explorer keeps an
                        // empty view list.
                        if (ViewsReturnArgs.ap_ReturnCode == "OK")
                        {
                            foreach (AB_ModuleExplorerViewEntity View in ViewsReturnArgs.ap_RecordSet)
                            {
                                SearchExplorer.ModuleExplorerViews.Add(View);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Prepares a blank New record without showing the window and without creating
            /// sub-browsers. Focus is still set on the configured control so the detail is ready
            /// when it is shown later.
            /// </summary>
            public void am_InitializeDetailForNewModeButDoNotShow()
            {
                ap_CreateSubBrowsers = false;
                am_HandleNewCommand(AB_Command.NewCommand, false, false);

                if (ap_ControlToSetFocusToInitially != null)
                    ap_ControlToSetFocusToInitially.am_SetFocus();
            }

        // Events and Delegates
            
            public delegate void ad_UniqueKeyChanged(AB_DetailBase sender, string oldValue, string NewValue);

        // Properties with State

            public AB_ToolBarTray ap_ToolBarTray
            {
                get
                {
                    return GetValue(ap_ToolBarTrayProperty) as AB_ToolBarTray;
                }
                set
                {
                    SetValue(ap_ToolBarTrayProperty, value);
                }
            }

            public AB_ToolBarTray ap_PreviewToolBarTray
            {
                get
                {
                    return (AB_ToolBarTray)GetValue(ap_PreviewToolBarTrayProperty);
                }
                set
                {
                    SetValue(ap_PreviewToolBarTrayProperty, value);
                }
            }

            /// <summary>
            /// Static callback for the dependency property; it forwards the old and new trays to
            /// the overridable instance method.
            /// </summary>
            static void OnPreviewToolBarTray_DepedencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
            {
                AB_DetailBase detailBase = dependencyObject as AB_DetailBase;

                if (detailBase == null)
                    return;

                detailBase.am_OnPreviewToolBarTrayChanged(dependencyPropertyChangedEventArgs.NewValue as AB_ToolBarTray, dependencyPropertyChangedEventArgs.OldValue as AB_ToolBarTray);
            }

            /// <summary>
            /// Unhooks the old tray before hooking the new one, so a replaced preview tray no
            /// longer raises commands on this detail.
            /// </summary>
            protected virtual void am_OnPreviewToolBarTrayChanged(AB_ToolBarTray newToolBarTray, AB_ToolBarTray oldToolBarTray)
            {
                if (oldToolBarTray != null)
                    oldToolBarTray.ae_CommandClicked -= AB_DtlToolBarTray_CommandClicked;

                if (newToolBarTray != null)
                    newToolBarTray.ae_CommandClicked += AB_DtlToolBarTray_CommandClicked;
            }

            /// <summary>
            /// Result of the most recent lock attempt, set by OPEN, OPENWITHOUTFETCH and record
            /// traversal.
            /// </summary>
            protected internal AB_UserRecordLockStatus ap_UserRecordLockStatus { get; set; }

            public bool ap_IsRecordLockingEnabled
            {
                get
                {
                    return _apIsRecordLockingEnabled;
                }
                set
                {
                    // Example: requesting true while ap_TrackUserSessions is false stores false,
                    // so am_CreateRecordLock returns NoLockingActivitySpecified.
                    _apIsRecordLockingEnabled = value && AB_DataPropertyController.ap_TrackUserSessions;
                }
            }

            /// <summary>
            /// When true, a record locked by another user can still be opened read-only after a Yes
            /// answer; when false, the user is only told the record is locked, and the detail
            /// closes.
            /// </summary>
            public bool ap_DisplayLockedRecords { get; set; }

            /// <summary>
            /// In a preview detail, the first read asks am_GetMainFieldsTabForPreviewPane for a
            /// replacement tab, keeps the current tab if the hook returns null, and removes that
            /// tab from the main tab control. Later reads return the stored tab without repeating
            /// this.
            /// </summary>
            public AB_ITabItem ap_MainFieldsTab
            {
                get
                {
                    if(ap_IsPreviewDetail && !_AttemptedToGetMainTabItemForPreview)
                    {
                        AB_ITabItem item = am_GetMainFieldsTabForPreviewPane();

                        if (item != null)
                            _MainFieldsTab = item;

                        _AttemptedToGetMainTabItemForPreview = true;

                        if (ap_MainTabControl != null)
                            ap_MainTabControl.am_RemoveTabItem(_MainFieldsTab);
                    }

                    return _MainFieldsTab;
                }
                // Swapping the tab keeps ap_AdditionalTabItemsToSetDataContextOn in step: the old
                // tab stops following the entity and the new one starts.
                set
                {
                    if (_MainFieldsTab != null)
                        ap_AdditionalTabItemsToSetDataContextOn.Remove(_MainFieldsTab);

                    _MainFieldsTab = value;

                    if (_MainFieldsTab != null)
                        ap_AdditionalTabItemsToSetDataContextOn.Add(_MainFieldsTab);
                }
            }


            /// <summary>
            /// Same one-time preview handling as the main fields tab, using
            /// am_GetAuditFieldsTabForPreviewPane.
            /// </summary>
            public AB_ITabItem ap_AuditFieldsTab
            {
                get
                {
                    if (ap_IsPreviewDetail && !_AttemptedToGetAuditTabItemForPreview)
                    {
                        AB_ITabItem item = am_GetAuditFieldsTabForPreviewPane();

                        if (item != null)
                            _AuditFieldsTab = item;

                        _AttemptedToGetAuditTabItemForPreview = true;

                        if (ap_MainTabControl != null)
                            ap_MainTabControl.am_RemoveTabItem(_AuditFieldsTab);
                    }

                    return _AuditFieldsTab;
                }
                // Keeps the audit tab in the DataContext list the same way the main fields tab
                // setter does.
                set
                {
                    if (_AuditFieldsTab != null)
                        ap_AdditionalTabItemsToSetDataContextOn.Remove(_AuditFieldsTab);

                    _AuditFieldsTab = value;

                    if (_AuditFieldsTab != null)
                        ap_AdditionalTabItemsToSetDataContextOn.Add(_AuditFieldsTab);
                }
            }


            /// <summary>
            /// Read by am_SetAuditFieldsTabVisibility to decide whether the audit tab is visible
            /// while a new record is being entered.
            /// </summary>
            public bool ap_ShowAuditFieldsTabForNew
            {
                get
                {
                    return _ShowAuditFieldsTabForNew;
                }
                set
                {
                    _ShowAuditFieldsTabForNew = value;
                }
            }

            /// <summary>
            /// The getter is private. When the stored manager is null, it retries the cast from
            /// ap_ViewModel on each read, so a view model that does not implement the interface
            /// leaves it null.
            /// </summary>
            protected AB_IVisualStateManager ap_StateManager
            {
                private get
                {
                    if (_StateManager == null)
                    {
                        ap_StateManager = ap_ViewModel as AB_IVisualStateManager;
                    }

                    return _StateManager;
                }
                // Moving the subscription on assignment stops a replaced manager from driving
                // toolbar state. Setting null, as Dispose does, simply unhooks.
                set
                {
                    if (_StateManager != value)
                    {
                        if (_StateManager != null)
                        {
                            _StateManager.ae_RequestCommandStateChange -= _StateController_ae_RequestCommandStateChange;
                        }

                        _StateManager = value;

                        if (_StateManager != null)
                        {
                            _StateManager.ae_RequestCommandStateChange += _StateController_ae_RequestCommandStateChange;
                        }
                    }
                }
            }

            public AB_DetailModes ap_DetailMode
            {
                get
                {
                    return _DetailMode;
                }
                set
                {
                    _DetailMode = value;
                }
            }

            /// <summary>
            /// Preview and sub-browser creation are tied: true disables am_CreateSubBrowsers, and
            /// false enables it again.
            /// </summary>
            public bool ap_IsPreviewDetail
            {
                get
                {
                    return _IsPreviewDetail;
                }
                set
                {
                    _IsPreviewDetail = value;
                    ap_CreateSubBrowsers = !value;
                }
            }

            /// <summary>
            /// On first use it picks the explorer whose command ID equals the module's
            /// DefaultCommandID. Within it, the first view flagged DefaultView with a blank
            /// ReferenceExtension is cached and returned. Each missing piece throws an exception,
            /// so traversal fails when the module has no default view.
            /// </summary>
            protected AB_ModuleExplorerViewEntity ap_CurrentView
            {
                get
                {
                    if (_View != null)
                        return _View;
                    if (ap_ModuleEntity != null)
                    {

                        AB_ModuleExplorerEntity FoundModuleExplorer = null;

                        foreach (AB_ModuleExplorerEntity ModuleExplorer in ap_ModuleEntity.ModuleExplorers)
                        {
                            if (ModuleExplorer.ModuleExplorerCommandID == ap_ModuleEntity.DefaultCommandID)
                            {
                                FoundModuleExplorer = ModuleExplorer;
                                break;
                            }
                        }

                        if (FoundModuleExplorer != null)
                        {
                            foreach (AB_ModuleExplorerViewEntity View in FoundModuleExplorer.ModuleExplorerViews)
                            {
                                if (View.DefaultView && string.IsNullOrWhiteSpace(View.ReferenceExtension))
                                {
                                    _View = View;
                                    return _View;
                                }
                            }

                            throw new Exception("Could not load default view.  Module Explorer either has no views or no default view.");
                        }
                        else
                        {
                            throw new Exception("Could get current view for detail.  Could not find default module explorer");
                        }
                    }
                    else
                    {
                        throw new Exception("Module Entity in detail was null.  Could not load current view");
                    }
                }
                set
                {
                    _View = value;
                }
            }

            public AB_BusinessObjectEntityBase ap_CurrentEntity
            {
                get
                {
                    return _CurrentEntity;
                }
            }

            protected AB_DetailInitializationArgs ap_DetailInitArgs
            {
                get
                {
                    return _DetailInitArgs;
                }
                set
                {
                    _DetailInitArgs = value;
                }
            }

            /// <returns>returns null when detailer is not setup to show a preview pane</returns>
            protected virtual AB_ITabItem am_GetMainFieldsTabForPreviewPane()
            {
                return null;
            }

            protected AB_TitleMode ap_CurrentTitleMode
            {
                get
                {
                    return _CurrentTitleMode;
                }
                set
                {
                    _CurrentTitleMode = value;
                }
            }

            /// <returns>returns null when detailer is not setup to show a preview pane</returns>
            protected virtual AB_ITabItem am_GetAuditFieldsTabForPreviewPane()
            {
                return null;
            }

            /// <summary>
            /// Complete unique key of the record that was last loaded.
            /// am_LoadDetailWithEntityFromDB updates it and raises ae_UniqueKeyChanged whenever it
            /// changes, except for copies.
            /// </summary>
            public string ap_DetailUniqueKey { get; set; }

            public ImageSource ap_Source { get; set; }

            public bool ap_IsWizardDetail { get; set; }

            public AB_ModuleEntity ap_ModuleEntity { get; set; }

            /// <summary>
            /// Passed with ap_SubBrowserLoadExtension and the module to select which sub-browser
            /// definitions the detail shows.
            /// </summary>
            protected string ap_SubBrowserLoadID { get; set; }

            protected string ap_SubBrowserLoadExtension { get; set; }

            /// <summary>
            /// Defaults to true in the constructor. When false, OnApplyTemplate does not request
            /// the DETAIL command bars.
            /// </summary>
            protected bool ap_LoadCommandBars { get; set; }

            /// <summary>
            /// Mirrors whether the bound entity has unsaved changes. It is changed only through
            /// _SetRecordChanged, which also handles the title star and the save buttons.
            /// </summary>
            protected bool ap_RecordChanged { get; set; }

            /// <summary>
            /// When true, a preview fetches active, inactive or soft-deleted records from the store
            /// instead of showing a copy of the entity passed in.
            /// </summary>
            protected bool ap_FetchRecordForPreview { get; set; }

            /// <summary>
            /// Extra controls outside the layout root and tab control that are given the current
            /// entity as DataContext on each populate.
            /// </summary>
            protected List<FrameworkElement> ap_AdditionalControlsToSetDataContextOn { get; set; }

            /// <summary>
            /// Extra tabs that are given the current entity as DataContext on each populate. The
            /// tab setters and am_AddTabToPreview keep it up to date.
            /// </summary>
            protected List<AB_ITabItem> ap_AdditionalTabItemsToSetDataContextOn { get; set; }

            /// <summary>
            /// Tab host for field and sub-browser tabs. Saving, sub-browser handling and focus
            /// setting use it without a null check.
            /// </summary>
            protected AB_ITabHost ap_MainTabControl { get; set; }

            protected AB_FrameworkViewModel ap_FrameworkViewModel { get; set; }

            /// <summary>
            /// When set, this control gets focus after showing; otherwise the first enabled,
            /// editable input control found in the tabs does.
            /// </summary>
            protected AB_IDataInputControl ap_ControlToSetFocusToInitially { get; set; }

            /// <summary>
            /// Deep copy of the entity as it was loaded in Open mode. am_Save passes it to the
            /// update as the original entity. It is filled by a BackgroundWorker after each load.
            /// </summary>
            protected AB_BusinessObjectEntityBase ap_CopyOfEntityFetchedFromDB { get; set; }

            protected StatusBar ap_StatusBar { get; set; }

            /// <summary>
            /// Last command processed. Sub-browser creation and am_LoadDetailWithEntityFromDB read
            /// its command ID, so it must be set before those run.
            /// </summary>
            protected AB_Command ap_CurrentCommand { get; set; }

            /// <summary>
            /// Contains the root element of the detail that was loaded in from the XAML file's Grid Control
            /// </summary>
            public FrameworkElement ap_LayoutRoot { get; set; }

            /// <summary>
            /// Sub-browsers created for this detail, either as tabs or embedded in content
            /// presenters, in DisplaySequence order.
            /// </summary>
            protected List<AB_SubBrowser> ap_SubBrowsers { get; set; }

            /// <summary>
            /// Contains only the parameters needed to retrieve the available entity. Primary Keys, or Unique Keys are the only required Parameters
            /// Other parameters are used for tracking purposes only, and are not required
            /// </summary>
            protected AB_BusinessObjectEntityBase ap_InitialSearchEntity { get; set; }

            /// <summary>
            /// Command that started the current new record. It supplies the new detail number for
            /// titles and, after an insert, the drop-down to update; am_FetchAndSignal clears it
            /// after an insert.
            /// </summary>
            AB_Command ap_LastNewCommand { get; set; }

            /// <summary>
            /// Contains a List of ParentKeys that are set on Child Details Only
            /// </summary>
            public List<AB_KeyValueHolder> ap_SearchParentKeys { get; set; }

        // Methods

            protected void am_FireUniqueKeyChanged(string oldVal, string newVal)
            {
                // Passes the detail with the old and new keys to every subscriber; nothing happens
                // when there are none.
                if (ae_UniqueKeyChanged != null)
                    ae_UniqueKeyChanged(this, oldVal, newVal);
            }
        
        // Event Handling

            private void _DataContextEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Each property edit updates the changed flag first, which may add the title star,
                // then tells the state manager which property changed so it can adjust command
                // states.
                _SetRecordChanged(ap_CurrentEntity.ap_IsModified, false);

                if (ap_StateManager != null)
                    ap_StateManager.am_CallCurrentEntityPropertyChanged(new AB_VisualModelInitArgs(AB_ComponentRole.Container, AB_ComponentLocation.Detail, AB_SystemController.ap_SystemPropertyMethods.am_ConvertDetailModeToRecordMode(ap_DetailMode), _CommandBars), e.PropertyName, ap_CurrentEntity);
            }

            /// <summary>
            /// Swaps the old number for the new one in the current title. For example, with
            /// _NewDetailNum 3, "New Order 3" becomes "New Order 5" for DetailNum 5. Replace
            /// changes every occurrence of the old digits in the title.
            /// </summary>
            public void am_UpdateNewDetailNumber(int DetailNum)
            {
                if (Title != null)
                {
                    Title = Title.Replace(_NewDetailNum.ToString(), DetailNum.ToString());
                }
                _NewDetailNum = DetailNum;
            }

            /// <summary>
            /// Applies the requested command state to both the main and the preview tray, whichever
            /// exist.
            /// </summary>
            void _StateController_ae_RequestCommandStateChange(object sender, AB_ChangeCommandStateRequestEventArgs e)
            {
                if(ap_ToolBarTray != null)
                    ap_ToolBarTray.am_SetCommandVisualState(e.ap_CommandState);
                if(ap_PreviewToolBarTray != null)
                    ap_PreviewToolBarTray.am_SetCommandVisualState(e.ap_CommandState);
            }

            /// <summary>
            /// Shows or hides every sub-browser whose ReferenceExtension matches. Tab-hosted ones
            /// only toggle the tab's visibility. Embedded ones also have their presenter content
            /// removed when hidden and set back to the sub-browser when shown.
            /// </summary>
            protected void am_SetSubBrowserVisibleState(string referenceExtension, bool visible)
            {
                if(ap_SubBrowsers == null) return;
                
                List<AB_SubBrowser> sbList = ap_SubBrowsers.Where(x=> x.ap_SBInterfaceEntity != null && x.ap_SBInterfaceEntity.ReferenceExtension == referenceExtension).ToList();

                foreach(AB_SubBrowser subBrowser in sbList)
                {
                    if(string.IsNullOrWhiteSpace(subBrowser.ap_SBInterfaceEntity.ParentComponent))
                    {
                        foreach(AB_ITabItem ti in ap_MainTabControl.ap_TabItems)
                        {
                            AB_ISubBrowserTabItem sbTi = ti as AB_ISubBrowserTabItem;
                            if(sbTi != null )
                            {
                                if(!string.IsNullOrWhiteSpace(sbTi.ap_SubBrowser.ap_SBInterfaceEntity.ReferenceExtension))
                                {
                                    if(sbTi.ap_SubBrowser.ap_SBInterfaceEntity.ReferenceExtension == subBrowser.ap_SBInterfaceEntity.ReferenceExtension)
                                    {
                                        if(!visible)
                                        {
                                            sbTi.Visibility = Visibility.Collapsed;
                                        }
                                        else
                                        {
                                            sbTi.Visibility = Visibility.Visible;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(ap_SubBrowserContentPresenters.ContainsKey(subBrowser.ap_SBInterfaceEntity.ParentComponent))
                    {
                        if(!visible)
                        {
                            ap_SubBrowserContentPresenters[subBrowser.ap_SBInterfaceEntity.ParentComponent].Content = null;
                            ap_SubBrowserContentPresenters[subBrowser.ap_SBInterfaceEntity.ParentComponent].Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            ap_SubBrowserContentPresenters[subBrowser.ap_SBInterfaceEntity.ParentComponent].Content = subBrowser;
                            ap_SubBrowserContentPresenters[subBrowser.ap_SBInterfaceEntity.ParentComponent].Visibility = Visibility.Visible;
                        }
                    }
                }
            }

            /// <summary>
            /// Set to false for preview details and for am_InitializeDetailForNewModeButDoNotShow,
            /// which stops am_CreateSubBrowsers from running.
            /// </summary>
            protected bool ap_CreateSubBrowsers = true;

            /// <summary>
            /// Becomes true after the first successful creation, so sub-browsers are built only
            /// once per detail.
            /// </summary>
            protected bool ap_SubBrowsersCreated = false;

            /// <summary>
            /// Presenters registered by subclasses under a parent component name. A sub-browser
            /// whose ParentComponent matches a key is embedded there instead of getting its own
            /// tab.
            /// </summary>
            protected Dictionary<string, ContentPresenter> ap_SubBrowserContentPresenters = new Dictionary<string, ContentPresenter>();

            /// <summary>
            /// Does nothing once created, when creation is disabled, or in New mode, since a new
            /// record has no children yet. Definitions whose module number is missing from the
            /// system module collection are skipped.
            /// </summary>
            protected virtual void am_CreateSubBrowsers()
            {
                if (ap_SubBrowsersCreated || !ap_CreateSubBrowsers || ap_DetailMode == AB_DetailModes.New)
                    return;

                // Get an SB collection from the FrameworkBP.
                AB_SelectSbInterfaceReturnArgs SBArgs = ap_FrameworkViewModel.am_SelectStandardBaseInterface(new AB_SelectSbInterfaceInputArgs(ap_SubBrowserLoadID, ap_SubBrowserLoadExtension, ap_ModuleEntity));
                ap_SBcollection = SBArgs.ap_RecordSet;

                // Sub-browsers allow opening child records only when the detail was reached by one
                // of these commands; in any other case opening is disabled.
                bool AllowOpenMode = ap_CurrentCommand.ap_CommandID == "OPEN" || ap_CurrentCommand.ap_CommandID == "OPEN_MODAL" || ap_CurrentCommand.ap_CommandID == "OPENWITHOUTFETCH" || ap_CurrentCommand.ap_CommandID == "SAVE";
                ObservableCollection<AB_ModuleEntity> Modules = AB_FrameworkViewModel.ap_SystemEntity.ModuleCollection;

                ap_SubBrowsers = new List<AB_SubBrowser>();

                foreach (AB_StandardBaseInterfaceEntity sbe in ap_SBcollection.OrderBy(o => o.DisplaySequence))
                {
                    if (!Modules.Any(o => o.ModuleNumber == sbe.ModuleNumber))
                        continue;

                    AB_SubBrowser newSB = null;

                    if(!string.IsNullOrEmpty(sbe.ParentComponent))
                    {
                        if(ap_SubBrowserContentPresenters.ContainsKey(sbe.ParentComponent))
                        {
                            ContentPresenter cp = ap_SubBrowserContentPresenters[sbe.ParentComponent];
                            
                            // The definition goes into Tag so cp_Loaded can pass it to
                            // am_LoadSubBrowser when the presenter loads.
                            cp.Tag = sbe;

                            newSB = new AB_SubBrowser(ap_MessageConsole);
                            newSB.ap_AllowOpen = AllowOpenMode;
                            newSB.HorizontalAlignment = HorizontalAlignment.Stretch;
                            newSB.VerticalAlignment = VerticalAlignment.Stretch;
                            // NaN width and height leave the size automatic, so the embedded
                            // sub-browser stretches to fill the presenter.
                            newSB.Width = double.NaN;
                            newSB.Height = double.NaN;
                            newSB.ap_SBInterfaceEntity = sbe;
                            cp.Content = newSB;
                            
                            // An already loaded presenter will not raise Loaded again, so the
                            // handler is called directly to load the sub-browser now.
                            if(!cp.IsLoaded)
                                cp.Loaded += cp_Loaded;
                            else
                                cp_Loaded(cp, null);

                            newSB.ap_EmbedToolBarTrayInModuleExplorer = true;
                            newSB.ap_ModuleExplorerInfoAreaIsVisible = false;
                        }
                    }

                    // A definition whose ParentComponent is empty or not registered falls back to
                    // a tab in the main tab control.
                    if (newSB == null)
                    {
                        AB_ISubBrowserTabItem TabItem = am_CreateSubBrowserTab(AllowOpenMode, sbe);
                        newSB = TabItem.ap_SubBrowser;
                        newSB.ap_SBInterfaceEntity = sbe;

                        // A tab shows its record count when its own module number, or 0, appears
                        // in the configured list. A 0 entry therefore turns counts on for every
                        // sub-browser tab.
                        if (AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(sbe.ModuleNumber) || AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(0))
                            TabItem.ap_ShowRecordCount = true;

                        // Inserting at the audit tab's index places each new sub-browser tab
                        // before the audit tab, so the audit tab stays after them.
                        if (ap_MainTabControl.ap_TabItems.Contains(ap_AuditFieldsTab))
                        {
                            ap_MainTabControl.am_InsertTabItem(ap_MainTabControl.ap_TabItems.IndexOf(ap_AuditFieldsTab), TabItem);
                        }
                        else
                            ap_MainTabControl.am_AddTabItem(TabItem);
                    }

                    newSB.ae_AfterSubBrowserProcessCommand += ap_SubBrowser_ae_AfterSubBrowserProcessCommand;
                    newSB.ae_BeforeSubBrowserProcessCommand += ap_SubBrowser_ae_BeforeSubBrowserProcessCommand;

                    ap_SubBrowsers.Add(newSB);
                }


                // When the record has already been fetched, the new sub-browsers are loaded with
                // its keys now. Otherwise the populate call that follows the fetch loads them.
                if (_FetchComplete)
                    am_LoadSubBrowsers();

                ap_SubBrowsersCreated = true;
            }

            /// <summary>
            /// Docking tab hosts need the docking tab item type; any other host gets the plain
            /// sub-browser tab item.
            /// </summary>
            protected virtual AB_ISubBrowserTabItem am_CreateSubBrowserTab(bool _allowOpenMode, AB_StandardBaseInterfaceEntity sbe)
            {
                if (ap_MainTabControl is AB_DockingTabControl)
                    return new AB_DockingSubBrowserTabItem(sbe, ap_MessageConsole, _allowOpenMode);
                else
                    return new AB_SubBrowserTabItem(sbe, ap_MessageConsole, _allowOpenMode);
            }

            /// <summary>
            /// Builds two key sets from the current entity: keys that are always passed and keys
            /// passed only when set. It returns early when there is no current entity. Each
            /// sub-browser then loads its child records, and a tab with record counts enabled
            /// refreshes its count.
            /// </summary>
            protected virtual void am_LoadSubBrowsers()
            {
                // Get parent keys that have been validated for SubBrowsers.
                List<AB_KeyValueHolder> ValidatedParentKeys = am_GetParentKeysForSelectedItem(AB_DataShouldBePassed.SubBrowser);
                List<AB_KeyValueHolder> IsSetParentKeys = am_GetParentKeysForSelectedItem(AB_DataShouldBePassed.SubBrowserWhenIsSet);


                // Receive a null if there are no valid parent keys.
                if (ValidatedParentKeys == null)
                    return;

                foreach (AB_SubBrowser browser in ap_SubBrowsers)
                {
                    browser.ap_SubBrowserParentComponentLocation = AB_ComponentLocation.Detail;
                    // Fetch data for the Sub browser
                    browser.am_LoadChildRecords(ValidatedParentKeys, IsSetParentKeys, false);

                    // The tab is matched to the browser by unique ID, so a browser embedded in a
                    // presenter finds no tab here and gets no count refresh.
                    foreach (AB_ITabItem tab in ap_MainTabControl.ap_TabItems)
                    {
                        AB_ISubBrowserTabItem SBTab = tab as AB_ISubBrowserTabItem;

                        if (SBTab != null && SBTab.ap_UniqueId == browser.ap_UniqueId)
                        {
                            if (SBTab.ap_ShowRecordCount)
                            {
                                SBTab.am_GetRecordCount();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Only collapses the sub-browser tabs; embedded sub-browsers and ap_SubBrowsersCreated
            /// are left as they are. A later am_CreateSubBrowsers call therefore returns early and
            /// does not rebuild them.
            /// </summary>
            protected virtual void am_RemoveSubBrowsers()
            {
                if(ap_SubBrowsers == null) return;

                foreach(AB_ISubBrowserTabItem TabItem in ap_SubBrowsers.SelectMany(sb => ap_MainTabControl.ap_TabItems.OfType<AB_ISubBrowserTabItem>().Where(sbTi => sbTi != null && sbTi.ap_UniqueId == sb.ap_UniqueId)))
                {
                    TabItem.Visibility = Visibility.Collapsed;
                }
            }

            /// <summary>
            /// Passes a sub-browser's completed command to the overridable hook for subclasses.
            /// </summary>
            void ap_SubBrowser_ae_AfterSubBrowserProcessCommand(AB_SubBrowser sender, AB_Command Command, RoutedEventArgs e)
            {
                am_AfterSubBrowserCommandProcessed(Command, e);
                if (e.Handled)
                    return;

                string CommandId = Command.ap_CommandID;
            }

            /// <summary>
            /// Passes a sub-browser's command to the overridable hook before it runs, so subclasses
            /// can inspect it or mark it handled.
            /// </summary>
            void ap_SubBrowser_ae_BeforeSubBrowserProcessCommand(AB_SubBrowser sender, AB_Command Command, RoutedEventArgs e)
            {
                am_BeforeSubBrowserCommandProcessed(Command, e);
                if (e.Handled)
                    return;

                string CommandId = Command.ap_CommandID;
            }

            /// <summary>
            /// Central binding step used by new, fetched, copied and preview records alike. A
            /// standalone detail whose command bars have not arrived stores the entity and returns;
            /// the command bar completion handler replays the call later, because the state manager
            /// needs the bars.
            /// </summary>
            protected virtual void am_PopulateFieldsAndLoadSubBrowsers(AB_BusinessObjectEntityBase DataContextEntity)
            {
                if (!_CommandBarsLoaded && !ap_IsPreviewDetail && !ap_IsWizardDetail)
                {
                    _DataContextEntity = DataContextEntity;
                    _CallPopulateFieldsAndLoadSubBrowsers = true;
                }
                else
                {
                    // The record mode derived from the detail mode is written onto the entity
                    // before the state manager sets up the visual model from that mode and the
                    // command bars.
                    AB_RecordMode RecordMode = AB_SystemController.ap_SystemPropertyMethods.am_ConvertDetailModeToRecordMode(ap_DetailMode);
                    DataContextEntity.ap_RecordMode = RecordMode;
                    ap_StateManager.am_CallSetUpVisualModelForFetch(new AB_VisualModelInitArgs(AB_ComponentRole.Container, AB_ComponentLocation.Detail,
                            RecordMode, _CommandBars) { ap_Command = ap_CurrentCommand, ap_ParentKeys = _ParentKeys }, DataContextEntity);

                    _CurrentEntity = DataContextEntity;

                    // The changed flag is reset without touching the title, because the title is
                    // rebuilt further down.
                    _SetRecordChanged(false, true);

                    // The handler is attached on each call, so every entity bound here reports
                    // edits to _DataContextEntity_PropertyChanged.
                    DataContextEntity.PropertyChanged += _DataContextEntity_PropertyChanged;

                    // A preview does not bind the layout root or the main tab control; its visible
                    // tabs follow the entity through the additional tab list.
                    if (ap_DetailMode != AB_DetailModes.Preview)
                    {
                        if (ap_LayoutRoot != null)
                            ap_LayoutRoot.DataContext = DataContextEntity;

                        if (ap_MainTabControl != null)
                            ap_MainTabControl.DataContext = DataContextEntity;
                    }

                    try
                    {
                        // Text that does not parse as a boolean counts as false. "True" makes the
                        // audit fields read-only, while "yes" or a missing value leaves them
                        // editable.
                        string AuditReadOnlyConfigValue = AB_DataPropertyController.am_GetConfigurationValue("Module.AuditStampReadOnly");

                        bool IsReadOnly;

                        if(!bool.TryParse(AuditReadOnlyConfigValue, out IsReadOnly))
                            IsReadOnly = false;

                    
                        // Only the direct visual children of the audit tab's inner content are
                        // checked. Each labelled input control found there has its property model
                        // marked read-only on this entity.
                        if(IsReadOnly && ap_AuditFieldsTab != null)
                        {
                            ContentControl Content = ap_AuditFieldsTab.Content as ContentControl;
                            if(Content != null)
                            {
                                UIElement Uie = Content.Content as UIElement;
                                if(Uie != null)
                                {
                                    FrameworkElement Fe = Uie as FrameworkElement;
                                    int iChildCount = VisualTreeHelper.GetChildrenCount(Fe);
                                    for(int i=0;i<iChildCount;i++)
                                    {
                                        AB_InputControlWithLabel Cwl = VisualTreeHelper.GetChild(Fe, i) as AB_InputControlWithLabel;
                                        if(Cwl != null)
                                        {
                                            if(Cwl.ap_PropertyMetaData != null)
                                            {
                                                AB_PropertyModel DataEntity = DataContextEntity.am_GetPropertyModelObject(Cwl.ap_PropertyMetaData.ap_PropertyName);
                                                DataEntity.ap_IsReadOnly = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                    // Failures in the audit read-only step are logged and do not stop the rest of
                    // the binding.
                    _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "am_PopulateFieldsAndLoadSubBrowsers", ex.ToString());
                    }

                    foreach (FrameworkElement AdditionalControl in ap_AdditionalControlsToSetDataContextOn)
                    {
                        if (AdditionalControl != null)
                        {
                            AdditionalControl.DataContext = DataContextEntity;
                        }
                    }

                    foreach (AB_ITabItem AdditionalTabItem in ap_AdditionalTabItemsToSetDataContextOn)
                    {
                        if (AdditionalTabItem != null)
                        {
                            AdditionalTabItem.DataContext = DataContextEntity;
                        }
                    }

                    // Tells the state manager that the new entity is now bound, after every
                    // DataContext has been assigned.
                    ap_StateManager.am_SignalNewDataContext(DataContextEntity);
                    
                    am_SetAuditFieldsTabVisibility();

                    // Sub-browsers that already exist are reloaded with the new entity's keys; a
                    // preview never has them.
                    if (ap_SubBrowsersCreated && !ap_IsPreviewDetail)
                        am_LoadSubBrowsers();

                    if (!ap_IsPreviewDetail && !ap_IsWizardDetail)
                    {
                        // If the entity cannot build its own title, the title is requested
                        // asynchronously. Otherwise "{0}" is replaced with the new detail number,
                        // so "New Invoice {0}" with number 2 becomes "New Invoice 2".
                        if (string.IsNullOrEmpty(ap_CurrentEntity.am_GetTitle(_CurrentTitleMode, ap_ModuleEntity.ModuleName)))
                        {
                            am_GetRecordTitleAsync();
                        }
                        else
                        {
                            Title = ap_CurrentEntity.am_GetTitle(_CurrentTitleMode, ap_ModuleEntity.ModuleName).Replace("{0}", _NewDetailNum.ToString());
                        }
                    }

                    // Subclass hook that runs after binding, the sub-browser load and the title
                    // are done.
                    am_OnDataLoaded();
                }
            }


            /// <summary>
            /// The tab is made visible first, and only New mode may hide it again. Every other mode
            /// leaves it visible.
            /// </summary>
            protected virtual void am_SetAuditFieldsTabVisibility()
            {
                if (ap_AuditFieldsTab != null)
                {
                    ap_AuditFieldsTab.Visibility = Visibility.Visible;

                    switch (ap_DetailMode)
                    {
                        case AB_DetailModes.New:

                            ap_AuditFieldsTab.Visibility = ap_ShowAuditFieldsTabForNew ? Visibility.Visible : Visibility.Collapsed;

                            break;
                        case AB_DetailModes.Uninitialized:
                        case AB_DetailModes.Open:
                        case AB_DetailModes.Display:
                        case AB_DetailModes.Preview:
                        default:
                            break;
                    }
                }
            }

            protected virtual void am_OnDataLoaded()
            {
            }
        
            /// <summary>
            /// Loads an embedded sub-browser once its presenter is loaded, using the definition
            /// stored in the presenter's Tag by am_CreateSubBrowsers.
            /// </summary>
            private void cp_Loaded(object sender, RoutedEventArgs e)
            {
                if(sender is ContentPresenter)
                {
                    ContentPresenter cp = sender as ContentPresenter;

                    if(cp.Content != null && cp.Content is AB_SubBrowser)
                    {
                        ((AB_SubBrowser)cp.Content).am_LoadSubBrowser(cp.Tag as AB_StandardBaseInterfaceEntity);
                    }
                }
            }

            /// <summary>
            /// Returns null when no entity is bound, and am_LoadSubBrowsers treats that as "do not
            /// load". Otherwise the keys from the parent key getter get two extra entries: the
            /// module description and the value of am_GetDaltavoBxName.
            /// </summary>
            protected virtual List<AB_KeyValueHolder> am_GetParentKeysForSelectedItem(AB_DataShouldBePassed WhenDataShouldBePassedFlags)
            {
                if(ap_CurrentEntity != null)
                {
                    List<AB_KeyValueHolder> parentKeys = _ParentKeyGetter.am_GetParentKeys(ap_CurrentEntity, WhenDataShouldBePassedFlags, _CurrentTitleMode, ap_ModuleEntity.ModuleName);
                    parentKeys.Add(new AB_KeyValueHolder("OBMERA_ParentModuleDescription", ap_ModuleEntity.ModuleDescription));
                    parentKeys.Add(new AB_KeyValueHolder("OBMERA_ParentDaltavoBxName", ap_CurrentEntity.am_GetDaltavoBxName()));
                    return parentKeys;
                }
                else
                    return null;
            }

            /// <summary>
            /// Replaces the sub-browser tab of the given module with a centred text message, or
            /// puts the saved content back when showMessage is false. Nothing happens before
            /// sub-browsers exist.
            /// </summary>
            public void am_SetSubBrowserContentMessage(int subBrowserModuleNumber, string message, bool showMessage)
            {
                if(ap_SubBrowsers != null)
                {
                    foreach(var tabItem in ap_MainTabControl.ap_TabItems)
                    {
                        AB_ISubBrowserTabItem subBrowserTabItem = tabItem as AB_ISubBrowserTabItem;

                        if(subBrowserTabItem == null)
                            continue;

                        if(subBrowserTabItem.ap_SubBrowserModule != null) {
                            if(subBrowserTabItem.ap_SubBrowserModule.ModuleNumber == subBrowserModuleNumber)
                            {
                                if(showMessage)
                                {
                                    if(subBrowserTabItem.Content is AB_SubBrowser)
                                    {
                                        // The original content is saved only while it is still a
                                        // sub-browser, so showing a second message keeps the first
                                        // saved sub-browser.
                                        if(!_SubBrowserContentDictionary.ContainsKey(subBrowserModuleNumber))
                                        {
                                            _SubBrowserContentDictionary.Add(subBrowserModuleNumber, subBrowserTabItem.Content);
                                        }
                                        else
                                        {
                                            _SubBrowserContentDictionary[subBrowserModuleNumber] = subBrowserTabItem.Content;
                                        }
                                    }

                                    // A blank or whitespace message falls back to the resource
                                    // text NoContentAvailable.
                                    TextBlock message2 = new TextBlock{ VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, Text = String.IsNullOrWhiteSpace(message) ? Properties.DescriptionResource.NoContentAvailable : message};

                                    subBrowserTabItem.Content = message2;
                                }
                                else {
                                    // Restores only when a message is currently shown and an
                                    // original was saved; calling it again has no further effect.
                                    if(!(subBrowserTabItem.Content is AB_SubBrowser) && _SubBrowserContentDictionary.ContainsKey(subBrowserModuleNumber))
                                    {
                                        subBrowserTabItem.Content = _SubBrowserContentDictionary[subBrowserModuleNumber];
                                    }            
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Override to act on a sub-browser command before it runs; setting e.Handled is passed
            /// back to the sub-browser through the same args.
            /// </summary>
            public virtual void am_BeforeSubBrowserCommandProcessed(AB_Command Command, RoutedEventArgs e)
            {
            }

            public virtual void am_AfterSubBrowserCommandProcessed(AB_Command Command, RoutedEventArgs e)
            {
                
            }

            /// <summary>
            /// The setter moves the command-state subscription and gives the new view model the
            /// module entity. ap_ModuleEntity therefore has to be set before the view model is
            /// assigned, as the constructor does.
            /// </summary>
            protected AB_ViewModel ap_ViewModel
            {
                get
                {
                    return _ViewModel;
                }
                set
                {
                    if(_ViewModel != null)
                    {
                        _ViewModel.ae_RequestCommandStateChange -= _StateController_ae_RequestCommandStateChange;
                    }

                    _ViewModel = value;
                    
                    if(_ViewModel != null)
                    {
                        _ViewModel.ae_RequestCommandStateChange += _StateController_ae_RequestCommandStateChange;
                        _ViewModel.ap_ModuleEntity = ap_ModuleEntity;
                    }
                }
            }

            /// <summary>
            /// Clears _CommandBarsLoaded before the request, so populate calls are deferred until
            /// the asynchronous result arrives. ap_ModuleEntity must not be null here.
            /// </summary>
            protected void am_LoadCommandBars(string commandBarLocation = "DETAIL")
            {
                _CommandBarsLoaded = false;
                ap_FrameworkViewModel.am_SelectModuleCommandBarsAsync(new AB_SelectModuleCommandBarsInputArgs(ap_ModuleEntity, AB_DataPropertyController.ap_SystemNumber, ap_ModuleEntity.ModuleNumber, commandBarLocation));
            }

            /// <summary>
            /// The result may arrive off the UI thread, so the handler re-invokes itself on the
            /// dispatcher with Send priority before touching any controls.
            /// </summary>
            private void _FramworkBP_ae_SelectCommandBarsCompleted(AB_SelectModuleCommandBarsReturnArgs ReturnArgs)
            {
                if (!Dispatcher.CheckAccess())
                    Dispatcher.Invoke(new AB_FrameworkViewModel.ad_CommandBarsDelegate(_FramworkBP_ae_SelectCommandBarsCompleted), DispatcherPriority.Send, ReturnArgs);
                else
                {
                    // Old bars are cleared and the default button states for the current mode are
                    // set before the new record set is stored.
                    ap_ToolBarTray.am_RemoveAllCmdBars();

                    _SetCommandStateBasedOnDetailMode();
                    
                    _CommandBars = ReturnArgs.ap_RecordSet;
                    _CommandBarsLoaded = true;

                    // A deferred populate runs here, after the bars are stored and before they are
                    // loaded into the trays.
                    if (_CallPopulateFieldsAndLoadSubBrowsers)
                    {
                        _CallPopulateFieldsAndLoadSubBrowsers = false;
                        am_PopulateFieldsAndLoadSubBrowsers(_DataContextEntity);
                    }

                    ap_ToolBarTray.am_LoadCommandBars(ReturnArgs.ap_RecordSet, "DETAIL", true);
                    // MinHeight drops to 0 once real bars exist, releasing the space reserved in
                    // the constructor.
                    ap_ToolBarTray.MinHeight = 0;

                    if (ap_PreviewToolBarTray != null)
                    {
                        ap_PreviewToolBarTray.am_LoadCommandBars(ReturnArgs.ap_RecordSet, "PREVIEW", true);
                        ap_PreviewToolBarTray.MinHeight = 0;
                    }
                }
            }

            /// <summary>
            /// This function fires just before sending commands to the server for processing
            /// </summary>
            /// <param name="Command">Command containing all information for the command that will be processed</param>
            /// <param name="e">OriginalSource can be used to find the FrameworkElement that actually fired the command</param>
            protected virtual void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
            {
            }

            /// <summary>
            /// This function fires directly after returning from an operation call, can modify result by setting command to handled
            /// </summary>
            /// <param name="Command">Command containing all information for the command that was processed</param>
            /// <param name="e">OriginalSource can be used to find the FrameworkElement that actually fired the command</param>
            protected virtual void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
            {
            }

            /// <summary>
            /// Entity the current command acts on. It is the last entity passed to
            /// am_ProcessCommand, after any unique-key holder has been turned into a real entity.
            /// </summary>
            protected AB_BusinessObjectEntityBase ap_EntityToPerformCommandOn { get; set; }

            /// <summary>
            /// This function can be used to send in a command you create in code instead of being defined in the farmework
            /// Command ID is required to be non null and non empty.  Used as the key when firing all of the before/after events
            /// OriginalSource being null is perfectly fine for code created commands, but only works if you fire the commands directly.
            /// </summary>
            /// <param name="detailCommand">Command containing all information for the command that will be processed</param>
            /// <param name="entityToPerformCommandOn">Entity to perform the even to.  When creating a new record this can be an empty class or existing entity.  A ForeignKeySetter is used to overwrite the key fields in this entity.  Additionally, for new, you can pass the RecordID the new  </param>
            /// <param name="e">Can be used to stop the base commands from running.  Can be null</param>
            public virtual void am_ProcessCommand(AB_Command detailCommand, AB_BusinessObjectEntityBase entityToPerformCommandOn, RoutedEventArgs e)
            {
                // A unique-key holder is replaced by a new entity of ap_EntityType that carries
                // only its unique key and name, so later steps get the expected entity type.
                if (entityToPerformCommandOn is AB_UniqueKeyHolder)
                {
                    AB_UniqueKeyHolder holder = entityToPerformCommandOn as AB_UniqueKeyHolder;
                    entityToPerformCommandOn = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
                    entityToPerformCommandOn.ap_UniqueKey = holder.ap_UniqueKey;
                    entityToPerformCommandOn.ap_UniqueName = holder.ap_UniqueName;
                }

                ap_EntityToPerformCommandOn = entityToPerformCommandOn;
                ap_CurrentCommand = detailCommand;
                // Overwritten on each command. A command whose input parameter is not a key list
                // clears the parent keys.
                _ParentKeys = ap_CurrentCommand.ap_InputParam as List<AB_KeyValueHolder>;

                if (detailCommand.ap_View != null)
                    ap_CurrentView = detailCommand.ap_View;

                // Code-created commands may pass null. ButtonBase.ClickEvent args are created so
                // later steps can read and set Handled.
                if (e == null)
                    e = new RoutedEventArgs(ButtonBase.ClickEvent);

                AB_CommandBarElementEntity CommandBarElement = detailCommand.ap_CommandBarElement;

                if (CommandBarElement == null)
                {
                    if (_CommandBars != null)
                    {
                        foreach (AB_CommandBarEntity CommandBar in _CommandBars)
                        {
                            if (CommandBar.CommandBarLocation == "DETAIL")
                            {
                                foreach (AB_CommandBarElementEntity Cbe in CommandBar.CommandBarElements)
                                {
                                    if (detailCommand.ap_CommandID == Cbe.Command.CommandID)
                                    {
                                        CommandBarElement = Cbe;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The subclass hook runs first. It can stop processing either by setting the
                // return parameter to "ER" or by marking the args handled.
                am_BeforeProcessCommand(detailCommand, e);

                // Handled stops processing only when the args carry a RoutedEvent; args created
                // without one are not stopped by Handled at this point.
                if ((detailCommand.ap_ReturnParam != null && detailCommand.ap_ReturnParam.ToString() == "ER") ||
                    (e.RoutedEvent != null && e.Handled))
                    return;

                if (ap_ViewModel != null)
                    ap_ViewModel.am_BeforeProcessCommandForDetail(detailCommand, e);

                bool ShowModal = false;

                // A "_MODAL" suffix is removed and the modal flag is set. For example "OPEN_MODAL"
                // is processed as "OPEN" and the detail is later shown with ShowDialog. Modal
                // commands also get no progress message.
                if(detailCommand.ap_CommandID.Contains("_MODAL"))
                {
                    _ShowModal = true;
                    ShowModal = true;

                    detailCommand.ap_CommandID = detailCommand.ap_CommandID.Replace("_MODAL", "");
                }

                string CommandID = detailCommand.ap_CommandID;

                // The base window processes the command next; if it marks the command handled, the
                // detail skips its own switch and both after-hooks.
                base.am_ProcessCommand(detailCommand, e);

                if (e.Handled)
                {
                    return;
                }

                int MessageNum = -1;

                // Shows "Performing ..." with underscores removed from the description, so
                // "Save_And_Close" reads "SaveAndClose". The returned number is used in the
                // finally block to remove the message.
                if(!ShowModal)
                    MessageNum = ap_MessageConsole.am_AddMessage("Performing " + detailCommand.ap_CommandDescription.Replace("_", "") + "...", true);

                try
                {
                    switch (CommandID.ToUpper())
                    {
                        // Opens the entity it was given as already loaded, without a fetch, after
                        // taking a record lock.
                        case "OPENWITHOUTFETCH":

                            // The first opening command records the original mode; later commands
                            // leave it unchanged.
                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.Open;
                            

                            ap_UserRecordLockStatus = am_CreateRecordLock(entityToPerformCommandOn);

                            switch(ap_UserRecordLockStatus)
                            {
                                case AB_UserRecordLockStatus.Successful:
                                case AB_UserRecordLockStatus.NoLockingActivitySpecified:

                                    ap_DetailMode = AB_DetailModes.Open;
                                    _CurrentTitleMode = AB_TitleMode.Open;
                
                                    am_LoadDetailWithoutFetch(entityToPerformCommandOn);

                                    break;
                            
                                // LockedByCurrentUser here means the user chose to view a record
                                // locked elsewhere, so it opens read-only in Display mode.
                                case AB_UserRecordLockStatus.LockedByCurrentUser:

                                    ap_DetailMode = AB_DetailModes.Display;
                                    _CurrentTitleMode = AB_TitleMode.Display;
                                
                                    am_LoadDetailWithoutFetch(entityToPerformCommandOn);
                                
                                    break;

                                // The detail closes without the save prompt; the closing handler
                                // then only releases any lock this detail still holds.
                                case AB_UserRecordLockStatus.LockedByOtherUser:

                                    _CloseNoMatterWhat = true;
                                    am_Close();

                                    break;

                            }

                            break;

                        case "DISPLAYWITHOUTFETCH":

                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.Display;
                            
                            ap_DetailMode = AB_DetailModes.Display;
                            _CurrentTitleMode = AB_TitleMode.Display;

                            am_LoadDetailWithoutFetch(entityToPerformCommandOn);

                            break;

                        // Opening the same record again in an already open detail only brings that
                        // detail forward. Marking it handled skips the after-hooks.
                        case "OPEN":

                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.Open;

                            if (_CompareToCurrentMode(AB_DetailModes.Open))
                            {
                                e.Handled = true;
                                am_Activate();
                                break;
                            }

                            // Open mode takes a lock before fetching; the lock result then decides
                            // between Open, Display or closing.
                            ap_UserRecordLockStatus = am_CreateRecordLock(entityToPerformCommandOn);

                            switch(ap_UserRecordLockStatus)
                            {
                                case AB_UserRecordLockStatus.Successful:
                                case AB_UserRecordLockStatus.NoLockingActivitySpecified:
                            
                                    ap_DetailMode = AB_DetailModes.Open;
                                    _CurrentTitleMode = AB_TitleMode.Open;
                                
                                    am_HandleOpenOrDisplayCommand(entityToPerformCommandOn);

                                    break;
                            
                                case AB_UserRecordLockStatus.LockedByCurrentUser:

                                    ap_DetailMode = AB_DetailModes.Display;
                                    _CurrentTitleMode = AB_TitleMode.Display;
                                
                                    am_HandleOpenOrDisplayCommand(entityToPerformCommandOn);

                                    break;

                                case AB_UserRecordLockStatus.LockedByOtherUser:

                                    _CloseNoMatterWhat = true;
                                    am_Close();

                                    break;

                            }

                            break;

                        // Display mode takes no lock, because the record is not edited.
                        case "DISPLAY":

                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.Display;

                            if (_CompareToCurrentMode(AB_DetailModes.Display))
                            {
                                e.Handled = true;
                                am_Activate();
                                break;
                            }

                            ap_DetailMode = AB_DetailModes.Display;
                            _CurrentTitleMode = AB_TitleMode.Display;

                            am_HandleOpenOrDisplayCommand(entityToPerformCommandOn);

                            break;

                        // The save result ("OK", "ER" or a server code) goes into the return
                        // parameter for callers such as the closing prompt. After a first
                        // successful save from New mode no lock is held yet, so one is requested
                        // here.
                        case "SAVE":

                            string SaveResult = am_Save();
                            detailCommand.ap_ReturnParam = SaveResult;

                            if (SaveResult == "OK" && _RecordLock == null)
                                am_CreateRecordLock(ap_CurrentEntity);

                            break;

                        // The detail closes only after a successful save; on failure it stays open
                        // with the messages shown.
                        case "SAVE AND CLOSE":

                            string SaveAndCloseResult = am_Save();

                            if (SaveAndCloseResult == "OK")
                                am_Close();

                            detailCommand.ap_ReturnParam = SaveAndCloseResult;

                            break;

                        case "SAVE AND NEW":

                            // Save off the current position of the entity.
                            double SaveAndNewTop = Top;

                            double SaveAndNewLeft = Left;

                            double SaveAndNewHeight = this.ActualHeight;

                            double SaveAndNewWidth = this.ActualWidth;              
                            
                            string SaveAndNewResult = am_Save();


                            // After a successful save the lock on the saved record is released,
                            // the detail switches to New, sub-browser tabs are hidden and the
                            // buttons are reset. With parent keys the command becomes NEWFOR so
                            // the new record inherits them. The window is already visible, so it
                            // is not shown again.
                            if (SaveAndNewResult == "OK")
                            {
                                am_ReleaseRecordLock();
                                
                                ap_DetailMode = AB_DetailModes.New;
                                _CurrentTitleMode = AB_TitleMode.New;

                                am_RemoveSubBrowsers();

                                _SetCommandStateBasedOnDetailMode();

                                if (_ParentKeys != null)
                                {
                                    detailCommand.ap_InputParam = _ParentKeys;
                                    detailCommand.ap_CommandID = "NEWFOR";
                                    am_HandleNewCommand(detailCommand, true, false);
                                }
                                else
                                {
                                    am_HandleNewCommand(detailCommand, false, false);
                                }

                                detailCommand.ap_ReturnParam = SaveAndNewResult;
                            }

                            break;

                        case "REFRESH":

                            am_RefreshDetail();

                            break;

                        // A detail that already shows a record passes the new record to a separate
                        // detail of the same type through AB_DetailController. Only a fresh,
                        // Uninitialized detail creates the record in place.
                        case "NEW":

                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.New;

                            if (_ParentKeys != null)
                            {
                                detailCommand.ap_InputParam = _ParentKeys;
                                detailCommand.ap_CommandID = "NEWFOR";
                            }

                            if (!_CompareToCurrentMode(AB_DetailModes.Uninitialized))
                            {
                                AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(ap_ModuleEntity),  this.GetType(), null, detailCommand);
                                e.Handled = true;
                                break;
                            }
                            
                            // A fresh detail has no lock to give up, but the release keeps New
                            // from ever holding a lock on an earlier record.
                            am_ReleaseRecordLock();

                            _CurrentTitleMode = AB_TitleMode.New;
                            am_HandleNewCommand(detailCommand, false);

                            break;

                        case "FIRST_RECORD":

                            am_HandleFirstRecordCommand();

                            break;

                        case "PREVIOUS_RECORD":

                            am_HandlePreviousRecordCommand();

                            break;

                        case "NEXT_RECORD":

                            am_HandleNextRecordCommand();

                            break;

                        case "LAST_RECORD":

                            am_HandleLastRecordCommand();

                            break;
                        
                        // Creates a new record pre-filled with the parent keys from the command's
                        // input parameter. A detail already in New mode ignores the request and
                        // marks it handled.
                        case "NEWFOR":

                            if (_OriginalOpenMode == AB_DetailModes.Uninitialized)
                                _OriginalOpenMode = AB_DetailModes.New;

                            if (_CompareToCurrentMode(AB_DetailModes.New))
                            {
                                e.Handled = true;
                                break;
                            }

                            am_ReleaseRecordLock();

                            ap_DetailMode = AB_DetailModes.New;
                            _CurrentTitleMode = AB_TitleMode.CopiedNew;

                            am_HandleNewCommand(detailCommand, true);

                            break;

                        case "REMOVE":

                            bool AskForPermission = true;

                            // A boolean input parameter overrides the confirmation prompt; false
                            // removes without asking.
                            if (detailCommand.ap_InputParam != null)
                            {
                                if (detailCommand.ap_InputParam is bool)
                                    AskForPermission = (bool)detailCommand.ap_InputParam;
                            }

                            // The return parameter first receives the result string ("OK", "ER",
                            // "Canceled" or a server code). It is then replaced by the full return
                            // args whenever an operation actually ran.
                            detailCommand.ap_ReturnParam = am_HandleRemoveCommand(entityToPerformCommandOn, AskForPermission, true, out var returnparam);
                            if (returnparam != null)
                                detailCommand.ap_ReturnParam = returnparam;
                            break;

                        // DELETE sends the record to the recycle bin through a soft delete;
                        // PERMDELETE deletes it permanently.
                        case "DELETE":
                        case "PERMDELETE":

                            bool AskForPermission2 = true;

                            if (detailCommand.ap_InputParam != null)
                            {
                                if (detailCommand.ap_InputParam is bool)
                                    AskForPermission2 = (bool)detailCommand.ap_InputParam;
                            }

                            AB_ReturnArgsBase returnparam2;

                            if(CommandID == "PERMDELETE" || CommandID == "REMOVE")
                                detailCommand.ap_ReturnParam = am_HandleDeleteCommand(entityToPerformCommandOn, AskForPermission2, true, out returnparam2);
                            else
                                detailCommand.ap_ReturnParam = am_HandleDeleteCommand(entityToPerformCommandOn, AskForPermission2, false, out returnparam2);

                            if (returnparam2 != null)
                                detailCommand.ap_ReturnParam = returnparam2;

                            break;

                        case "RESTORE":

                            // On success or failure the full return args replace the string
                            // result, so callers can read the server messages.
                            detailCommand.ap_ReturnParam = am_HandleRestoreCommand(entityToPerformCommandOn, out var returnparam3);
                            if (returnparam3 != null)
                                detailCommand.ap_ReturnParam = returnparam3;

                            break;

                        // A detail that already shows a record opens the copy in a separate
                        // detail, passing the current entity as the source. A fresh detail loads
                        // the source into New mode itself, and am_LoadDetailWithEntityFromDB
                        // clears the no-copy properties because the command ID is "COPY".
                        case "COPY":

                            if (!_CompareToCurrentMode(AB_DetailModes.Uninitialized))
                            {
                                AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(ap_ModuleEntity), this.GetType(), ap_CurrentEntity, detailCommand);
                                break;
                            }

                            am_ReleaseRecordLock();

                            _CurrentTitleMode = AB_TitleMode.Copy;
                            ap_DetailMode = AB_DetailModes.New;
                            am_HandleCopyCommand(detailCommand, entityToPerformCommandOn);

                            break;
                        
                        // Nothing happens if a hook already marked the command handled.
                        case "CLOSE":

                            if(!e.Handled)
                                am_Close();

                            break;

                        // Any other command ID is sent to the view model as a generic process
                        // request for the entity. A non-null input parameter goes along as text,
                        // and the returned messages go to the console. Without a view model the
                        // command does nothing here.
                        default:

                            if(ap_ViewModel != null)
                            {
                                AB_ProcessRequestInputArgs processInput = AB_ProcessRequestInputArgs.am_CreateGenericProcessInputRequestArgs(detailCommand.ap_CommandID, entityToPerformCommandOn, false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber, ap_EntityType);
                                if(detailCommand.ap_InputParam != null)
                                     processInput.ap_MiscellaneousInput = detailCommand.ap_InputParam.ToString();
                                AB_ProcessRequestReturnArgs returnargs = ap_ViewModel.am_ProcessRequest(processInput);
                                
                                detailCommand.ap_ReturnParam = returnargs;

                                am_ShowMessages(returnargs.ap_Messages);
                            }
                            break;
                    }

                    // The subclass hook runs first and can stop the view model's after-hook by
                    // marking the args handled.
                    if(!e.Handled)
                        am_AfterProcessCommand(detailCommand, e);

                    if (!e.Handled && ap_ViewModel != null)
                        ap_ViewModel.am_AfterProcessCommandForDetail(detailCommand, e);
                }
                catch(Exception ex)
                {
                    // Any failure inside the switch shows a short message and is reported; the
                    // progress message is still removed by the finally block.
                    MessageBox.Show("Handling of command: " + detailCommand.ap_CommandDescription.Replace("_", "") + " failed");
                    AB_DataPropertyController.am_ReportError(GetType().Name, "Catch of Process Command", ex.ToString());
                }
                finally
                {
                    // Modal commands never added a progress message, so there is nothing to remove
                    // for them.
                    if (!ShowModal && ap_MessageConsole != null)
                        ap_MessageConsole.am_RemoveMessage(MessageNum);
                }
            }
        
            /// <summary>
            /// A detail hosted in a module tab uses the tab's message console. Closing that tab
            /// runs the same save prompt as closing the window.
            /// </summary>
            public virtual void am_SetupDetailerForModuleTab(AB_ModuleTabItem moduleTabItem, AB_MessageConsole messageConsole)
            {
                ap_MessageConsole = messageConsole;
                ap_ParentModuleTabItem = moduleTabItem;
            }

            public AB_ModuleTabItem ap_ParentModuleTabItem
            {
                get
                {
                    return _ParentModuleTabItem;
                }
                // Moving the subscription means only the current parent tab's Closing event can
                // trigger the save prompt.
                set
                {
                    if (_ParentModuleTabItem != null)
                    {
                        _ParentModuleTabItem.ae_Closing -= _ParentTabItem_ae_Closing;
                    }

                    _ParentModuleTabItem = value;

                    if (_ParentModuleTabItem != null)
                    {
                        _ParentModuleTabItem.ae_Closing += _ParentTabItem_ae_Closing;
                    }
                }
            }

            /// <summary>
            /// The tab's cancel args go straight to the save prompt, so choosing Cancel there keeps
            /// the tab open.
            /// </summary>
            private void _ParentTabItem_ae_Closing(object sender, CancelEventArgs e)
            {
                am_HandleClosingEvent(e, false);
            }

            /// <summary>
            /// A detail hosted in a module tab brings that tab forward; otherwise the window itself
            /// is activated.
            /// </summary>
            public virtual void am_Activate()
            {
                if (ap_OpenDetailInModuleTab)
                {
                    if(ap_ParentModuleTabItem != null)
                        ap_ParentModuleTabItem.am_SelectTab();
                }
                else
                    Activate();
            }

            /// <param name="EntityToLock"></param>
            /// <returns>If user chooses to go directly to display mode, returns DisplayModeLock</returns>
            protected virtual AB_UserRecordLockStatus am_CreateRecordLock(AB_BusinessObjectEntityBase EntityToLock)
            {
                // Returns NoLockingActivitySpecified without contacting the server when locking is
                // off or for a preview; callers treat that like a successful lock.
                if(!ap_IsRecordLockingEnabled || ap_IsPreviewDetail)
                    return AB_UserRecordLockStatus.NoLockingActivitySpecified;

                try
                {
                    AB_UserRecordLockReturnArgs ReturnArgs = ap_FrameworkViewModel.am_CreateRecordLock(new AB_UserRecordLockInputArgs {ap_EntityUniqueKey = EntityToLock.ap_UniqueKey, ap_EntityUniqueName = EntityToLock.ap_UniqueName} );

                    if(ReturnArgs.ap_ReturnCode == "OK")
                    {

                        // For a record locked by someone else, the user is asked whether to view
                        // it anyway when ap_DisplayLockedRecords allows it. Yes gives
                        // LockedByCurrentUser, which callers open in Display mode, and No gives
                        // LockedByOtherUser, which callers answer by closing. Without permission
                        // the user is told about the lock and the detail closes.
                        if(ReturnArgs.ap_LockedByOtherUser)
                        {
                            AB_UserRecordLockEntity CurrentRecordLock = ReturnArgs.ap_RecordSet[0];

                            if(ap_DisplayLockedRecords)
                            {

                                // The message shows the lock holder's user name and sign-on date
                                // and time; a missing date is shown as the default DateTime value.
                                if(MessageBox.Show(string.Format(Properties.DescriptionResource.RecordLockedMessage, CurrentRecordLock.UserName, CurrentRecordLock.SignOnDate3.GetValueOrDefault().ToShortDateString(), CurrentRecordLock.SignOnDate3.GetValueOrDefault().ToShortTimeString()), Properties.DescriptionResource.RecordLockedTitle, MessageBoxButton.YesNo) == MessageBoxResult.No)
                                {
                                    return AB_UserRecordLockStatus.LockedByOtherUser;
                                }
                                else
                                {
                                    return AB_UserRecordLockStatus.LockedByCurrentUser;
                                }
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Properties.DescriptionResource.RecordLockedNoDisplay, CurrentRecordLock.UserName, CurrentRecordLock.SignOnDate3.GetValueOrDefault().ToShortDateString(), CurrentRecordLock.SignOnDate3.GetValueOrDefault().ToShortTimeString()), Properties.DescriptionResource.RecordLockedTitle, MessageBoxButton.OK);
                                return AB_UserRecordLockStatus.LockedByOtherUser;
                            }
                        }
                        else
                        {
                            // Any lock this detail already holds is released before the new one is
                            // stored, so the detail never holds more than one lock.
                            if(_RecordLock != null)
                                am_ReleaseRecordLock();
                            _RecordLock = ReturnArgs.ap_RecordSet[0];
                        }
                    }
                    else {
                        // On a non-OK return code the server messages are logged and the user
                        // chooses: Yes continues read-only in Display mode, and No closes the
                        // detail.
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append("Failed to create record lock.");
                        if(ReturnArgs.ap_Messages != null) {
                            foreach(AB_Message message in ReturnArgs.ap_Messages)
                                sb.Append("Server message: ").Append(message.Text);
                        }
                        _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "am_CreateRecordLock", sb.ToString());

                        if(MessageBox.Show(string.Format(Properties.DescriptionResource.RecordLockedErrorMessage), Properties.DescriptionResource.RecordLockedTitle, MessageBoxButton.YesNo) == MessageBoxResult.No)
                        {
                            return AB_UserRecordLockStatus.LockedByOtherUser;
                        }
                        else {
                            return AB_UserRecordLockStatus.LockedByCurrentUser;
                        }
                    }
                }catch (Exception e)
                {
                    // A failed lock call is logged and leads to the same read-only-or-close choice
                    // as a non-OK return code.
                    _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "am_CreateRecordLock", e.ToString());

                    if(MessageBox.Show(string.Format(Properties.DescriptionResource.RecordLockedErrorMessage), Properties.DescriptionResource.RecordLockedTitle, MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return AB_UserRecordLockStatus.LockedByOtherUser;

                    return AB_UserRecordLockStatus.LockedByCurrentUser;
                }

                // Reached only when a new lock was obtained and stored in _RecordLock.
                return AB_UserRecordLockStatus.Successful;
            }


            protected virtual void am_ReleaseRecordLock()
            {
                // Does nothing when locking is off or no lock is held, so it can be called before
                // every mode change without checking first.
                if(!ap_IsRecordLockingEnabled || _RecordLock == null)
                    return;

                try
                {
                    AB_UserRecordLockReturnArgs ReturnArgs = ap_FrameworkViewModel.am_ReleaseRecordLock(new AB_UserRecordLockInputArgs { ap_UserRecordLockEntity = _RecordLock });

                }catch (Exception e)                     {
                    _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "am_ReleaseRecordLock", e.ToString());
                }

                // The field is cleared even if the release call failed, so the next lock attempt
                // does not try to release this lock again.
                _RecordLock = null;
            }
            
            /// <summary>
            /// Convenience overload that also shows the detail after the new record is bound.
            /// </summary>
            void am_HandleNewCommand(AB_Command DetailCommand, bool DoNewFor)
            {
                am_HandleNewCommand(DetailCommand, DoNewFor, true);
            }

            /// <summary>
            /// Entity created by the last new command. Subclasses can adjust it in
            /// am_BeforeNewEntityDataContextAssigned before it is bound.
            /// </summary>
            public AB_BusinessObjectEntityBase ap_NewlyCreatedEntity { get; set; }

            /// <summary>
            /// Switches to New mode and records the command and its detail number. It then builds
            /// the new entity, lets the subclass veto binding, binds it and optionally shows the
            /// window.
            /// </summary>
            protected virtual void am_HandleNewCommand(AB_Command DetailCommand, bool DoNewFor, bool ShowDetail)
            {
                ap_DetailMode = AB_DetailModes.New;
                ap_LastNewCommand = DetailCommand;
                _NewDetailNum = DetailCommand.ap_NewDetailNum;

                AB_BusinessObjectEntityBase NewEntity;

                if (DoNewFor)
                {
                    // The blank entity becomes the current entity before the parent keys are
                    // applied, because am_SetParentKeys is given the current entity to fill.
                    _CurrentEntity = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
                    NewEntity = _ForeignKeySetter.am_SetParentKeys(DetailCommand.ap_InputParam as List<AB_KeyValueHolder>, ap_CurrentEntity);
                    am_AfterParentKeysLoaded(DetailCommand.ap_InputParam as List<AB_KeyValueHolder>, NewEntity);
                    // Accepting changes turns the copied parent key values into the baseline, so
                    // they alone do not mark the new record as modified or trigger a save prompt.
                    NewEntity.am_AcceptChanges();
                }
                else {

                    NewEntity = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
                }

                ap_NewlyCreatedEntity = NewEntity;

                // Returning false from the hook leaves the entity unbound and the window unshown.
                if (!am_BeforeNewEntityDataContextAssigned())
                    return; 

                am_PopulateFieldsAndLoadSubBrowsers(ap_NewlyCreatedEntity);

                // The title is left alone here; the flag reflects whether the new entity already
                // counts as modified.
                _SetRecordChanged(ap_NewlyCreatedEntity.ap_IsModified, true);

                if (ShowDetail)
                    _ShowDetail();
            }

            /// <summary>
            /// The entity is kept as the initial search entity. A modal detail fetches
            /// synchronously before ShowDialog blocks; a normal window is shown first and then
            /// fetches asynchronously, so it appears while the data loads.
            /// </summary>
            public virtual void am_HandleOpenOrDisplayCommand(AB_BusinessObjectEntityBase entityToOpen)
            {
                ap_InitialSearchEntity = entityToOpen;

                if(_ShowModal)
                {
                    am_PerformFetchAndLoadDetail(entityToOpen);
                    _ShowDetail();
                }
                else {
                    _ShowDetail();
                    am_PerformFetchAndLoadDetailAsync(entityToOpen);
                }
            }

            protected virtual string am_Save()
            {
                // Moving focus to the tab control lets a binding that updates on lost focus push
                // the value being edited into the entity before validation.
                ap_MainTabControl.am_Focus();

                // An entity that fails validation produces a beep and "ER" without any server
                // call; the validation messages have already gone to the console.
                if (!am_ValidateCurrentEntity())
                {
                    System.Media.SystemSounds.Beep.Play();
                    return "ER";
                }
                
                AB_ReturnArgsBase args;

                switch (ap_DetailMode)
                {
                    // Open mode records every changed property and sends an update along with the
                    // copy taken at load time as the original entity. New mode sends an insert.
                    // Any other mode produces an "ER" result.
                    case AB_DetailModes.Open:
                        ap_LastIoType = AB_DetailIoType.Update;
                        // Set the changed records on the entity to save changed records up to the framework.
                        ap_CurrentEntity.am_RecordAllChangedProperties();

                        AB_UpdateInputArgs UpdateArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(ap_CurrentEntity, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
                        UpdateArgs.am_SetOriginalEntity(ap_CopyOfEntityFetchedFromDB);

                        try
                        {
                            args = ap_ViewModel.am_Update(UpdateArgs);
                        }
                        catch (Exception e)
                        {
                            args = new AB_ReturnArgsBase("ER", null);
                            MessageBox.Show("Could not insert: " + e.ToString());
                        }
                        break;
                    case AB_DetailModes.New:
                        try
                        {
                            ap_LastIoType = AB_DetailIoType.Insert;
                            args = ap_ViewModel.am_Insert(AB_InsertInputArgs.am_CreateGenericInsertInputArgs(ap_CurrentEntity, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber));
                        }
                        catch (Exception e)
                        {
                            args = new AB_ReturnArgsBase("ER", null);
                            MessageBox.Show("Could not insert: " + e.ToString());
                        }
                        break;
                    default:
                        args = new AB_ReturnArgsBase("ER", null);
                        break;
                }
                return am_OnWriteIoComplete(args);
            }




            /// <summary>
            /// Clears the console, then shows the server messages and attaches them to the entity
            /// as field errors. On "OK" a new record switches to Open and the record is refetched,
            /// so the detail shows the stored values. The return code is passed back to
            /// am_ProcessCommand.
            /// </summary>
            protected virtual string am_OnWriteIoComplete(AB_ReturnArgsBase ReturnArgs)
            {
                am_IOPerformed();
                am_ShowMessages(ReturnArgs.ap_Messages);
                ap_CurrentEntity.am_SetErrors(ReturnArgs.ap_Messages);

                if (ReturnArgs.ap_ReturnCode != "OK")
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                else
                {
                    AB_BusinessObjectEntityBase DataToSignal;

                    // After an insert, the output entity is used because it carries the stored
                    // record's keys; after an update, the current entity already has them.
                    if (ap_DetailMode == AB_DetailModes.New)
                    {
                        DataToSignal = ReturnArgs.ap_OutputEntity;
                    }
                    else
                    {
                        DataToSignal = ap_CurrentEntity;
                    }

                    if (ap_DetailMode == AB_DetailModes.New)
                    {
                        ap_DetailMode = AB_DetailModes.Open;
                        _CurrentTitleMode = AB_TitleMode.Open;
                    }

                    am_FetchAndSignal(DataToSignal);

                    _SetCommandStateBasedOnDetailMode();
                }
                return ReturnArgs.ap_ReturnCode;
            }
            
            /// <summary>
            /// Builds a fresh search entity with the same data layer type, unique key and primary
            /// key values, copied by reflection. It then fetches and reloads synchronously and
            /// signals the IO to listeners. ap_LastIoType must already be set, as am_Save does,
            /// because its Value is read at the end.
            /// </summary>
            public virtual void am_FetchAndSignal(AB_BusinessObjectEntityBase EntityWithSearchParams)
            {
                string oldTitle = null;
                // The title before an update is kept so a changed title can be pushed to the task
                // pane afterwards.
                if (ap_LastIoType == AB_DetailIoType.Update)
                {
                    if (ap_CurrentEntity != null)
                    {
                        oldTitle = ap_CurrentEntity.am_GetTitle(_CurrentTitleMode, ap_ModuleEntity.ModuleName);
                    }
                }

                AB_BusinessObjectEntityBase entity = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
                entity.ap_DalTypeThatCreatedThisEntity = EntityWithSearchParams.ap_DalTypeThatCreatedThisEntity;
                entity.ap_UniqueKey = EntityWithSearchParams.ap_UniqueKey;

                foreach (AB_PropertyInfoHolder PrimaryKeyHolder in entity.am_GetPrimaryKeys())
                {
                    PrimaryKeyHolder.ap_PropertyInfo.SetValue(entity, PrimaryKeyHolder.ap_PropertyInfo.GetValue(EntityWithSearchParams, null), null);
                }

                am_PerformFetchAndLoadDetail(entity);

                if (ap_LastIoType == AB_DetailIoType.Insert)
                {
                    // When the new record was started from a drop-down, that drop-down is told to
                    // select the record just inserted.
                    if (ap_LastNewCommand != null && ap_LastNewCommand.ap_InputParam != null && ap_LastNewCommand.ap_InputParam is AB_DropDownBase)
                    {
                        ((AB_DropDownBase)ap_LastNewCommand.ap_InputParam).am_SetNewlySelectedRecord(ap_CurrentEntity);
                    }
                    ap_LastNewCommand = null;
                }

                string newTitle = ap_CurrentEntity.am_GetTitle(_CurrentTitleMode, ap_ModuleEntity.ModuleName);

                // Only an update that changed the record's title refreshes the task pane entry.
                // For example, a title going from "Order 12" to "Order 12A" triggers it.
                if (!string.IsNullOrEmpty(oldTitle) && oldTitle != newTitle)
                {
                    ap_FrameworkViewModel.am_UpdateTaskPaneFilesAsync(new AB_UpdateTaskPaneInputArgs(ap_CurrentEntity.ap_UniqueName, ap_CurrentEntity.ap_UniqueKey, newTitle));
                }

                am_SignalRecordIo(ap_LastIoType.Value, ap_CurrentEntity, null);
            }

            /// <summary>
            /// Maps the detail mode to the default button states on both trays. Preview uses the
            /// OPEN states, and Uninitialized changes nothing.
            /// </summary>
            void _SetCommandStateBasedOnDetailMode()
            {
                if (ap_ToolBarTray != null)
                {
                    if (ap_DetailMode == AB_DetailModes.New)
                        ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("NEW");
                    else if (ap_DetailMode == AB_DetailModes.Open)
                        ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("OPEN");
                    else if (ap_DetailMode == AB_DetailModes.Display)
                        ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("DISPLAY");
                    else if (ap_DetailMode == AB_DetailModes.Preview)
                        ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("OPEN");
                }

                if (ap_PreviewToolBarTray != null)
                {
                    if (ap_DetailMode == AB_DetailModes.New)
                        ap_PreviewToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("NEW");
                    else if (ap_DetailMode == AB_DetailModes.Open)
                        ap_PreviewToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("OPEN");
                    else if (ap_DetailMode == AB_DetailModes.Display)
                        ap_PreviewToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("DISPLAY");
                    else if (ap_DetailMode == AB_DetailModes.Preview)
                        ap_PreviewToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("OPEN");
                }
            }

            /// <summary>
            /// A new record has nothing stored to reload, so refresh only refetches records in the
            /// other modes.
            /// </summary>
            protected virtual void am_RefreshDetail()
            {
                if (ap_DetailMode == AB_DetailModes.New)
                    return;

                am_PerformFetchAndLoadDetail(ap_CurrentEntity);
            }



            /// <summary>
            /// Asks for confirmation when required, then removes the record. A permanent removal
            /// deletes it; otherwise the entity's deleted-flag property is set and an update is
            /// sent. On success the lock is released and a Delete IO is signalled.
            /// </summary>
            string am_HandleRemoveCommand (AB_BusinessObjectEntityBase EntityToRemove, bool AskFirst, bool DoPermDelete, out AB_ReturnArgsBase ReturnArgs)
            {
                if (ap_DetailMode == AB_DetailModes.Open || ap_DetailMode == AB_DetailModes.Display)
                    am_Activate();

                AB_ReturnArgsBase innerArgs;
                if (AskFirst)
                {
                    string msgstr;

                    if (DoPermDelete)
                    {
                        if (string.IsNullOrEmpty(EntityToRemove.ap_MessageField))
                        {
                            msgstr = "Are you sure you want to remove the current record?";
                        }
                        else
                        {
                            msgstr = "Are you sure you want to remove the record: " + EntityToRemove.am_GetMessage(ap_ModuleEntity.ModuleName) + "?";
                        }
                    }
                    else {
                        if (string.IsNullOrEmpty(EntityToRemove.ap_MessageField))
                        {
                            msgstr = "Are you sure you want to send the current record  to the Recycle Bin?";
                        }
                        else
                        {
                            msgstr = "Are you sure you want to send the record: " + EntityToRemove.am_GetMessage(ap_ModuleEntity.ModuleName) + " to the Recycle Bin?";
                        }
                    }

                    // Both No and a dismissed box count as canceled; nothing is sent and the out
                    // args stay null.
                    switch (MessageBox.Show(msgstr, "Remove?", MessageBoxButton.YesNo))
                    {
                        case MessageBoxResult.None:
                        case MessageBoxResult.No:
                            ReturnArgs = null;
                            return "Canceled";
                        case MessageBoxResult.Yes:
                            break;
                    }
                }


                innerArgs = null;
                if (DoPermDelete)
                {
                    innerArgs = ap_ViewModel.am_Delete(AB_PermDeleteInputArgs.am_CreateGenericPermDeleteInputArgs(EntityToRemove, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber)); 
                }
                else
                {
                    // A soft removal needs a deleted-flag property carrying an AB_DeleteFlag
                    // attribute. Without one no request is sent, innerArgs stays null, and the
                    // method returns "ER".
                    if (EntityToRemove != null && EntityToRemove.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag != null)
                    {
                        object[] attrsOfField = EntityToRemove.ap_EntityInfo.ap_AttributesForProperties[EntityToRemove.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.Name];

                        foreach (object obj in attrsOfField)
                        {
                            if (obj is AB_DeleteFlag)
                            {
                                AB_DeleteFlag _dfIn = obj as AB_DeleteFlag;

                                // When the attribute has no deleted value, the flag property keeps
                                // its current value, but the update is still sent.
                                if (_dfIn.ap_DeletedValue != null)
                                {
                                    EntityToRemove.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.SetValue(EntityToRemove, _dfIn.ap_DeletedValue, null);
                                }
                                EntityToRemove.am_RecordAllChangedProperties();

                                AB_UpdateInputArgs UpdateForSoftDeleteInputArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(EntityToRemove, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
                                innerArgs = ap_ViewModel.am_Update(UpdateForSoftDeleteInputArgs);
                                break;
                            }
                        }
                    }
                }

                ReturnArgs = innerArgs;

                if (innerArgs == null)
                    return "ER";

                if (innerArgs.ap_Messages.Any())
                    ap_MessageConsole.am_AddMessages(innerArgs.ap_Messages, false);

                if (innerArgs.ap_ReturnCode != "OK")
                {
                    MessageBox.Show("Error Removing Record.  Please check messages");
                }
                else
                {
                    am_ReleaseRecordLock();
                    am_SignalRecordIo(AB_DetailIoType.Delete, EntityToRemove, null);
                }

                // An Open or Display detail closes after the attempt whether it succeeded or not,
                // and so does a detail that was never shown.
                if (ap_DetailMode == AB_DetailModes.Display || ap_DetailMode == AB_DetailModes.Open || !ap_Shown)
                    am_Close();

                return innerArgs.ap_ReturnCode;
            }
        
            /// <summary>
            /// Same confirm, send, signal and close sequence as removal, but the recycle-bin case
            /// uses the view model's soft delete operation instead of an update. The confirmation
            /// text comes from the overridable am_DeleteMessageBox.
            /// </summary>
            protected virtual string am_HandleDeleteCommand (AB_BusinessObjectEntityBase EntityToDelete, bool AskFirst, bool DoPermDelete, out AB_ReturnArgsBase ReturnArgs)
            {
                if (ap_DetailMode == AB_DetailModes.Open || ap_DetailMode == AB_DetailModes.Display)
                    am_Activate();

                if (AskFirst)
                {
                    switch (am_DeleteMessageBox(EntityToDelete, DoPermDelete))
                    {
                        case MessageBoxResult.None:
                        case MessageBoxResult.No:
                            ReturnArgs = null;
                            return "Canceled";
                        case MessageBoxResult.Yes:
                            break;
                    }
                }


                AB_ReturnArgsBase innerArgs = null;
                if (DoPermDelete)
                {
                    innerArgs = ap_ViewModel.am_Delete(AB_PermDeleteInputArgs.am_CreateGenericPermDeleteInputArgs(EntityToDelete, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber));
                }
                else
                {
                    innerArgs = ap_ViewModel.am_SoftDelete(AB_SoftDeleteInputArgs.am_CreateGenericSoftDeleteInputArgs(EntityToDelete, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber));
                }

                ReturnArgs = innerArgs;

                // A null result from the view model gives "ER" without messages, signalling or
                // closing.
                if (innerArgs == null)
                    return "ER";

                if (innerArgs.ap_Messages.Any())
                    ap_MessageConsole.am_AddMessages(innerArgs.ap_Messages, false);

                if (innerArgs.ap_ReturnCode != "OK")
                {
                    MessageBox.Show("Error Deleting Record.  Please check messages");
                }
                else
                {
                    am_ReleaseRecordLock();
                    am_SignalRecordIo(AB_DetailIoType.Delete, EntityToDelete, null);
                }

                if (ap_DetailMode == AB_DetailModes.Display || ap_DetailMode == AB_DetailModes.Open || !ap_Shown)
                {
                    am_Close();
                }

                return innerArgs.ap_ReturnCode;
            }

            /// <summary>
            /// Permanent deletion and recycle-bin wording differ. When the entity has a message
            /// field, its message text names the record in the question.
            /// </summary>
            protected virtual MessageBoxResult am_DeleteMessageBox (AB_BusinessObjectEntityBase EntityToDelete, bool DoPermDelete)
            {
                string title;

                if (DoPermDelete)
                {
                    if (string.IsNullOrEmpty(EntityToDelete.ap_MessageField))
                    {
                        title = "Are you sure you want to delete the current record?";
                    }
                    else
                    {
                        title = "Are you sure you want to delete the record: " + EntityToDelete.am_GetMessage(ap_ModuleEntity.ModuleName) + "?";
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(EntityToDelete.ap_MessageField))
                    {
                        title = "Are you sure you want to send the current record  to the Recycle Bin?";
                    }
                    else
                    {
                        title = "Are you sure you want to send the record: " + EntityToDelete.am_GetMessage(ap_ModuleEntity.ModuleName) + " to the Recycle Bin?";
                    }
                }
                MessageBoxResult result = MessageBox.Show(title, "Delete?", MessageBoxButton.YesNo);
                return result;
            }


            /// <summary>
            /// Restores a soft-deleted record and shows any server messages. A failure shows an
            /// error and returns "ER", while the out args still carry the server result. Success
            /// signals the IO as a Delete type, and a detail that was never shown closes.
            /// </summary>
            protected virtual string am_HandleRestoreCommand(AB_BusinessObjectEntityBase EntityToRestore, out AB_ReturnArgsBase ReturnArgs)
            {
                ReturnArgs = ap_ViewModel.am_RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs.am_CreateGenericRestoreSoftDeleteInputArgs(EntityToRestore, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber));

                if(ReturnArgs != null && ReturnArgs.ap_Messages.Any())
                    ap_MessageConsole.am_AddMessages(ReturnArgs.ap_Messages, false);

                if (ReturnArgs == null || ReturnArgs.ap_ReturnCode != "OK")
                {
                    MessageBox.Show("Error Restoring Record.");
                    return "ER";
                }
                else
                {
                    am_SignalRecordIo(AB_DetailIoType.Delete, EntityToRestore, null);
                }

                if (!ap_Shown)
                    am_Close();

                return ReturnArgs.ap_ReturnCode;
            }

            /// <summary>
            /// The caller has already set New mode and the Copy title. Opening the source entity
            /// then loads it as a new record, with its no-copy properties cleared during loading.
            /// </summary>
            public void am_HandleCopyCommand(AB_Command DetailCommand, AB_BusinessObjectEntityBase EntityToCopy)
            {
                am_HandleOpenOrDisplayCommand(EntityToCopy);
            }

            /// <summary>
            /// Clears the console before each server operation so only messages from that operation
            /// remain.
            /// </summary>
            protected virtual void am_IOPerformed()
            {
                ap_MessageConsole.am_ClearMessages();
            }

            /// <summary>
            /// Called after the foreign key setter fills the parent keys of a new record and before
            /// the changes are accepted. Values set here therefore also become part of the
            /// baseline.
            /// </summary>
            protected virtual void am_AfterParentKeysLoaded(List<AB_KeyValueHolder> parentKeys, AB_BusinessObjectEntityBase currentEntity)
            {
            }
        
        // Event Handling

            void AB_DtlToolBarTray_CommandClicked(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, string CommandID)
            {
                // Every toolbar click becomes a command for the current entity, built from the
                // clicked command bar element.
                am_ProcessCommand(new AB_Command(CommandBarElement), ap_CurrentEntity, e);
            }

            public event AB_DetailEventDelegates.ad_RecordIoDelegate ae_RecordIo;

            /// <summary>
            /// An Update marks the record as broadcast, which the closing prompt checks before
            /// rejecting changes. Listeners receive the result of am_CreateDeepCopy instead of the
            /// bound entity, so ChangedEntity must not be null.
            /// </summary>
            protected virtual void am_SignalRecordIo(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, object[] AdditionalParms)
            {
                if (IoType == AB_DetailIoType.Update)
                {

                    _RecordBroadcast = true;
                }

                if (ae_RecordIo != null)
                {
                    ae_RecordIo(IoType, ChangedEntity.am_CreateDeepCopy(), this, AdditionalParms);
                }
            }
        
            public event AB_DetailEventDelegates.ad_ActiveDetailerChangedDelegate ae_ActiveDetailerChanged;
        
        // Misc Housekeeping
            
            protected bool _CompareToCurrentMode(AB_DetailModes Mode)
            {
                // True only when the given mode equals the current detail mode.
                if (Mode == ap_DetailMode)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Acts only when the flag really changes. Becoming changed appends a star, so "Order
            /// 12" becomes "Order 12*". Becoming clean rebuilds the title from the entity. The save
            /// commands are enabled or disabled to match.
            /// </summary>
            private void _SetRecordChanged(bool IsChanged, bool DoNotSetTitle)
            {
                if (IsChanged != ap_RecordChanged)
                {
                    ap_RecordChanged = IsChanged;

                    // Initial loads pass DoNotSetTitle, because the title is set separately once
                    // binding is done.
                    if (!DoNotSetTitle)
                    {
                        if (IsChanged)
                        {
                            Title += "*";
                        }
                        else
                        {
                            Title = ap_CurrentEntity.am_GetTitle(_CurrentTitleMode, ap_ModuleEntity.ModuleName);
                        }
                    }

                    am_SetSaveCommandsEnabledState(IsChanged, ap_SaveCommandsToManage);
                }
            }

            /// <summary>
            /// Commands whose toolbar state follows the changed flag. Subclasses add more through
            /// am_EnrollSaveCommandToBeManaged, and a command added twice is simply updated twice.
            /// </summary>
            protected List<string> ap_SaveCommandsToManage = new List<string> { "SAVE", "SAVE AND CLOSE", "SAVE AND NEW", "SAVE AND COPY" };

            protected void am_EnrollSaveCommandToBeManaged(string CommandID)
            {
                ap_SaveCommandsToManage.Add(CommandID);
            }

            protected virtual void am_SetSaveCommandsEnabledState(bool IsRecordChanged, List<string> SaveCommandsToManage)
            {
                // Each managed command gets a fresh state built from the changed flag on the main
                // tray, which must exist, and on the preview tray when there is one.
                foreach (string CommandKey in SaveCommandsToManage)
                {
                    ap_ToolBarTray.am_SetCommandVisualState(new AB_CommandState(CommandKey, true, false, IsRecordChanged));
                    if(ap_PreviewToolBarTray != null)
                        ap_PreviewToolBarTray.am_SetCommandVisualState(new AB_CommandState(CommandKey, true, false, IsRecordChanged));
                }
            }

        /// <summary>
        /// Tabs moved out of the main tab control for display in the preview pane.
        /// </summary>
        internal List<AB_ITabItem> ap_TabsToAddToPreview
        {
            get { return _TabsToAddToPreview; }
            set { _TabsToAddToPreview = value; }
        }

            List<AB_ITabItem> _TabsToAddToPreview = new List<AB_ITabItem>();

            /// <summary>
            /// Does nothing outside a preview. Each tab leaves the main tab control, is recorded
            /// for the preview and is added to the DataContext list so it still follows the entity.
            /// </summary>
            protected virtual void am_AddTabToPreview(params AB_ITabItem[] tabItems)
            {
                if (!ap_IsPreviewDetail)
                    return;

                foreach(AB_ITabItem tabItem in tabItems)
                {
                    ap_MainTabControl.am_RemoveTabItem(tabItem);
                    ap_TabsToAddToPreview.Add(tabItem);
                    ap_AdditionalTabItemsToSetDataContextOn.Add(tabItem);
                }
            }

            /// <summary>
            /// A null entity binds a blank one. Otherwise the detail switches to Preview, loads
            /// PREVIEW command bars when a preview tray exists, and either fetches the record or
            /// shows a copy of the entity it was given.
            /// </summary>
            public virtual void am_LoadDetailForPreview(AB_BusinessObjectEntityBase EntityToDisplay)
            {
                ap_FrameworkViewModel.am_SelectStandardBaseInterface(
                    new AB_SelectSbInterfaceInputArgs(ap_SubBrowserLoadID, ap_SubBrowserLoadExtension, ap_ModuleEntity));
                
                if(EntityToDisplay == null)
                {
                    am_PopulateFieldsAndLoadSubBrowsers(_CreateBlankEntity());
                }
                else
                {
                    ap_DetailMode = AB_DetailModes.Preview;
                    ap_IsPreviewDetail = true;

                    if (ap_PreviewToolBarTray != null)
                    {
                        am_LoadCommandBars("PREVIEW");
                    }

                    if(ap_FetchRecordForPreview)
                    {
                        // A blank entity is bound first so the pane does not keep showing the
                        // previous record while the fetch runs.
                        am_PopulateFieldsAndLoadSubBrowsers(_CreateBlankEntity());

                        // The condition holds when the record mode is InactiveSoftDelete, Inactive
                        // or Active. Those records are fetched; a record in any other mode, such
                        // as Modified, is shown from a copy instead.
                        if(!(EntityToDisplay.ap_RecordMode != AB_RecordMode.InactiveSoftDelete && EntityToDisplay.ap_RecordMode != AB_RecordMode.Inactive) || EntityToDisplay.ap_RecordMode == AB_RecordMode.Active)
                        {
                            AB_FetchInputArgs FetchArgs = am_CreateFetchInputArgs(EntityToDisplay, true);
    
                            // The asynchronous result comes back through
                            // _ViewModel_ae_FetchCompleted. Because the detail is a preview,
                            // am_OnFetchCompleted binds it directly without the usual load steps.
                            _LastFetchOperationIdentifer = ap_ViewModel.am_FetchAsync(FetchArgs);
                        }
                        else
                        {
                            am_PopulateFieldsAndLoadSubBrowsers(am_CreateEntityCopyForPreview(EntityToDisplay));
                        }
                    }
                    else
                    {
                        am_PopulateFieldsAndLoadSubBrowsers(am_CreateEntityCopyForPreview(EntityToDisplay));
                    }

                    am_OnDataReady();
                }
            }

            /// <summary>
            /// Override to control what a preview shows when the record is not fetched.
            /// </summary>
            protected virtual AB_BusinessObjectEntityBase am_CreateEntityCopyForPreview(AB_BusinessObjectEntityBase entityToCopy)
            {
                return entityToCopy.am_CreateDeepCopy();
            }

            /// <summary>
            /// Return false to stop a new entity from being bound and shown.
            /// </summary>
            protected virtual bool am_BeforeNewEntityDataContextAssigned()
            {
                return true;
            }


            /// <summary>
            /// The blank entity passed here is not null, so it takes the full preview path, and its
            /// own record mode decides whether a fetch is attempted.
            /// </summary>
            public virtual void am_ClearPreviewDetail()
            {
                am_LoadDetailForPreview(_CreateBlankEntity());
            }

            /// <summary>
            /// Uses the view model's entity type, not ap_EntityType, so ap_ViewModel must be set.
            /// </summary>
            private AB_BusinessObjectEntityBase _CreateBlankEntity()
            {
                AB_BusinessObjectEntityBase EntityToDisplay = Activator.CreateInstance(ap_ViewModel.ap_EntityType) as AB_BusinessObjectEntityBase;
                return EntityToDisplay;
            }

            ////////// Record Traversal ////////////

                protected virtual void am_HandlePreviousRecordCommand()
                {
                    // Requests one record with key values less than the current ones and uses
                    // position 0.
                    am_PerformTraversalOfRecordSet(1, 0, AB_SearchMethods.LessThanPrimaryKeyValues, "You are currently viewing the first record in this set", ap_CurrentEntity);
                }

                protected virtual void am_HandleLastRecordCommand()
                {
                    // Requests two records with the Last method from a blank search entity and
                    // uses the one at position 1.
                    am_PerformTraversalOfRecordSet(2, 1, AB_SearchMethods.Last, "You are currently viewing the last record in this set", Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase);
                }

                protected virtual void am_HandleNextRecordCommand()
                {
                    // Requests one record with key values greater than the current ones and uses
                    // position 0.
                    am_PerformTraversalOfRecordSet(1, 0, AB_SearchMethods.GreaterThanPrimaryKeyValues,"You are currently viewing the last record in this set", ap_CurrentEntity);
                }

                protected virtual void am_HandleFirstRecordCommand()
                {
                    // Requests two records with the First method from a blank search entity and
                    // uses the one at position 0.
                    am_PerformTraversalOfRecordSet(2, 0, AB_SearchMethods.First,"You are currently viewing the first record in this set", Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase);
                }

                /// <summary>
                /// Works only in Open or Display mode. A modified record is offered for saving
                /// first, and Cancel stays on it.
                /// </summary>
                protected virtual void am_PerformTraversalOfRecordSet(int NumToGet, int PositionOfReturnedRecord, AB_SearchMethods SelectionMethod, string MessageForNoRecords, AB_BusinessObjectEntityBase SearchEntity)
                {
                    if (!_CanDetailNextPrevCmdsExecute())
                        return;

                    CancelEventArgs closingArgs = new CancelEventArgs();

                    // Ask if save is needed, so that we can navigate away
                    am_HandleClosingEvent(closingArgs, false, true);
                    // delayReleaseLock keeps the current lock through the save prompt; it is
                    // released explicitly just before the target record is locked.
                    if (closingArgs.Cancel)
                    {
                        return;
                    }

                    AB_SelectInputArgs Args = am_GetSelectInputArgsForTraversal(NumToGet, SelectionMethod, SearchEntity);

                    AB_SelectReturnArgs returnArgs = ap_ViewModel.am_Select(Args);

                    IList tempOut = returnArgs.ap_OutputRecords;
                    am_IOPerformed();

                    // The result must contain exactly NumToGet records and the chosen one must
                    // differ from the current record. For example, Previous on the first record
                    // returns zero records, so the no-records message is shown. First or Last on a
                    // set of one record returns one record instead of two, which also shows the
                    // message.
                    if (tempOut != null && tempOut.Count == NumToGet &&
                        ((AB_BusinessObjectEntityBase)tempOut[PositionOfReturnedRecord]).ap_CompleteUniqueKey != ap_CurrentEntity.ap_CompleteUniqueKey)
                    {

                    // If another detail of this type already shows the target record, that detail
                    // is activated and this one stays where it is.
                    if (!AB_DetailController.am_ActivateIfOpen(((AB_BusinessObjectEntityBase)tempOut[PositionOfReturnedRecord]).ap_CompleteUniqueKey, GetType()))
                        {
                            AB_BusinessObjectEntityBase EntityToOpen = tempOut[PositionOfReturnedRecord] as AB_BusinessObjectEntityBase;

                            am_ReleaseRecordLock();

                            ap_UserRecordLockStatus = am_CreateRecordLock(EntityToOpen);

                            switch(ap_UserRecordLockStatus)
                            {
                                case AB_UserRecordLockStatus.Successful:
                                case AB_UserRecordLockStatus.NoLockingActivitySpecified:
                                    // After a successful lock the detail returns to the mode it
                                    // was first opened in, so a detail started in Display keeps
                                    // browsing read-only.
                                    if (_OriginalOpenMode == AB_DetailModes.Display)
                                    {
                                        ap_DetailMode = AB_DetailModes.Display;
                                        _CurrentTitleMode = AB_TitleMode.Display;
                                    }
                                    else
                                    {
                                        ap_DetailMode = AB_DetailModes.Open;
                                        _CurrentTitleMode = AB_TitleMode.Open;
                                    }
                                    break;
                                case AB_UserRecordLockStatus.LockedByCurrentUser:
                                    ap_DetailMode = AB_DetailModes.Display;
                                    _CurrentTitleMode = AB_TitleMode.Display;
                                    break;
                                case AB_UserRecordLockStatus.LockedByOtherUser:
                                    _CloseNoMatterWhat = true;
                                    am_Close();
                                    break;
                            }

                            // The selected record is loaded directly from the select result,
                            // without a separate fetch, unless the detail is closing.
                            if (ap_UserRecordLockStatus != AB_UserRecordLockStatus.LockedByOtherUser)
                            {
                                _SetCommandStateBasedOnDetailMode();
                                am_LoadDetailWithEntityFromDB(EntityToOpen);
                            }
                        }
                    }
                        else
                        {
                        MessageBox.Show(MessageForNoRecords);
                    }
                }

                /// <summary>
                /// Builds a select on the current view's name with titles and messages added. For a
                /// child detail the query is built from a blank entity carrying the parent keys, so
                /// traversal stays within that parent's children. Sort order comes from the view
                /// columns.
                /// </summary>
                protected virtual AB_SelectInputArgs am_GetSelectInputArgsForTraversal(int NumToGet, AB_SearchMethods SelectionMethod, AB_BusinessObjectEntityBase SearchEntity)
                {
                    AB_SelectInputArgs args = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView.ViewName, SelectionMethod, SearchEntity, NumToGet, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);

                    args.ap_AddTitle = true;
                    args.ap_AddMessage = true;
                    args.ap_ModuleDescription = ap_ModuleEntity.ModuleDescription;
                    args.ap_ModuleName = ap_ModuleEntity.ModuleName;
                    args.ap_ModuleNumber = args.ap_ModuleNumber;
                    args.ap_ApplicationNumber = args.ap_ApplicationNumber;

                    args.ap_Query = new AB_Query();

                    if (ap_SearchParentKeys != null && ap_SearchParentKeys.Count > 0)
                    {
                        if (_ForeignKeySetter != null)
                        {
                            Type SearchType = SearchEntity.GetType();
                            AB_BusinessObjectEntityBase TempObject = Activator.CreateInstance(SearchType) as AB_BusinessObjectEntityBase;
                            AB_BusinessObjectEntityBase NewEntity = _ForeignKeySetter.am_SetParentKeys(ap_SearchParentKeys, TempObject);
                            args.ap_Query = NewEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeNonModifiableRecords);
                        }
                    }

                    args.ap_Query.ap_OrderBys = am_CreateOrderBysFromView(ap_CurrentView);
                    return args;
                }

                /// <summary>
                /// Created on first use and then reused, so attribute lookups during sort building
                /// do not create a new entity for each column. It stays null while there is no view
                /// model.
                /// </summary>
                private AB_BusinessObjectEntityBase _InfoEntity
                {
                    get
                    {
                        if (_infoEntityBacker == null && ap_ViewModel != null)
                            _infoEntityBacker = Activator.CreateInstance(ap_ViewModel.ap_EntityType) as AB_BusinessObjectEntityBase;
                        return _infoEntityBacker;
                    }
                }

                /// <summary>
                /// Builds the ORDER BY list from view columns that have a sort direction and a
                /// positive sort position, ordered by position. For example, A at position 2
                /// ascending and B at position 1 "DESCENDING" give [B Desc, A Asc]. Null columns
                /// are logged and give an empty list.
                /// </summary>
                public virtual List<AB_QueryOrderBy> am_CreateOrderBysFromView(AB_ModuleExplorerViewEntity View)
                {
                    List<AB_QueryOrderBy> OrderBys = new List<AB_QueryOrderBy>();
                    if (View.ViewColumns == null)
                    {
                        _Logger.am_WriteLog(ap_ModuleEntity.ap_UniqueName, AB_LogLevel.Error, "AB_DetailBase.am_CreateOrderBysFromView", "View Columns are null");
                        return OrderBys;
                    }

                    IOrderedEnumerable<AB_ViewColumnEntity> SortedCols = from col in View.ViewColumns
                                                                     where
                                                                         col.SortDirection != null &&
                                                                         col.SortPosition > 0
                                                                     orderby col.SortPosition ascending  
                                                                     select col;

                    foreach (AB_ViewColumnEntity ord in SortedCols)
                    {
                        Sequence Dir = Sequence.Asc;
                        ListSortDirection LSOrd = ListSortDirection.Ascending;
                        // Only the exact text "DESCENDING" sorts descending; any other direction
                        // value sorts ascending.
                        if (ord.SortDirection == "DESCENDING")
                        {
                            Dir = Sequence.Desc;
                            LSOrd = ListSortDirection.Descending;
                        }

                        AB_VirtualMember virtualProperty = null;

                        // A column backed by a virtual member is expanded into its referenced
                        // properties; if the attribute lookup fails, the column is sorted as a
                        // plain field.
                        try
                        {
                            if(_InfoEntity.ap_EntityInfo != null && _InfoEntity.ap_EntityInfo.ap_AttributesForProperties.ContainsKey(ord.ViewField))
                            {
                                var poos = _InfoEntity.ap_EntityInfo.ap_AttributesForProperties[ord.ViewField].Where(x => x is AB_VirtualMember);
                                if(poos != null && poos.Any())
                                {
                                    virtualProperty = poos.First() as AB_VirtualMember;
                                }
                            }
                        }
                        catch(Exception)
                        {
                            virtualProperty = null;
                        }

                         // A virtual member with no referenced properties adds nothing to the sort
                         // order.
                         if(virtualProperty != null)
                         {
                            if(virtualProperty.ap_ReferencedProperties != null && virtualProperty.ap_ReferencedProperties.Count > 0)
                            {
                                foreach(string propertyName in virtualProperty.ap_ReferencedProperties)
                                {
                                    OrderBys.Add(new AB_QueryOrderBy(propertyName, Dir));
                                }
                            }
                         }
                         else OrderBys.Add(new AB_QueryOrderBy(ord.ViewField, Dir));

                    }

                    return OrderBys;
                }

                /// <summary>
                /// Traversal needs a record loaded from the store, so New, Preview and
                /// Uninitialized details refuse it with a message.
                /// </summary>
                private bool _CanDetailNextPrevCmdsExecute()
                {
                    if (ap_DetailMode != AB_DetailModes.Open && ap_DetailMode != AB_DetailModes.Display)
                    {
                        MessageBox.Show("This command can only be executed when a record from the DB is displayed");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }




        // Validation

            public bool am_ValidateCurrentEntity()
            {
                ObservableCollection<AB_Message> Messages;
                // Same validation with the messages discarded; failures still reach the console
                // through the overload.
                return am_ValidateCurrentEntity(out Messages);
            }

            /// <summary>
            /// Validates the bound entity and sends any messages to the console when it fails; the
            /// messages also come back to the caller.
            /// </summary>
            public bool am_ValidateCurrentEntity(out ObservableCollection<AB_Message> Messages)
            {
                bool ReturnValue = ap_CurrentEntity.am_ValidateEntity(out Messages);

                if(!ReturnValue)
                {
                    am_ShowMessages(Messages);
                }
                return ReturnValue;
            }

            /// <summary>
            /// Validates only the given properties, with the same message handling as a full
            /// validation.
            /// </summary>
            public bool am_ValidateCurrentEntity(out ObservableCollection<AB_Message> Messages, params AB_IPropertyMetadata[] PropertiesToValidate)
            {
                bool ReturnValue = ap_CurrentEntity.am_ValidateEntity(out Messages, PropertiesToValidate);
                
                if (!ReturnValue)
                    am_ShowMessages(Messages);

                return ReturnValue;
            }

            /// <summary>
            /// A null list is ignored. The hook may filter or replace the list by reference before
            /// it reaches the console.
            /// </summary>
            protected virtual void am_ShowMessages(IList Messages)
            {
                if(Messages != null)
                {
                    am_BeforeMessagesShown(ref Messages);

                    ap_MessageConsole.am_AddMessages(Messages, false);
                }
            }

            protected virtual void am_BeforeMessagesShown(ref IList Messages)
            {
            }


        // IO Saving and Creating

            private void _CreateDeepCopyBw_DoWork(object sender, DoWorkEventArgs e)
            {
                // Runs on the worker thread. Any exception leaves Result null, so the completed
                // handler keeps the previous copy.
                try
                {
                    AB_BusinessObjectEntityBase EntityToClone = (AB_BusinessObjectEntityBase)e.Argument;
                    e.Result = EntityToClone.am_CreateDeepCopy();
                }
                catch
                { }
            }

            /// <summary>
            /// Runs when the worker finishes. A null result keeps the previous copy as the original
            /// used for updates.
            /// </summary>
            private void _CreateDeepCopyBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                if (e.Result != null)
                {
                    ap_CopyOfEntityFetchedFromDB = e.Result as AB_BusinessObjectEntityBase;
                }
            }

            /// <summary>
            /// Treats the entity it receives as freshly loaded: the fetch counts as complete,
            /// sub-browsers are created and loaded at once, and the window is shown. Only a modal
            /// detail that is an AB_DrabeVikDetail skips showing here.
            /// </summary>
            protected virtual void am_LoadDetailWithoutFetch(AB_BusinessObjectEntityBase entityToOpen)
            {
                am_IOPerformed();

                am_LoadDetailWithEntityFromDB(entityToOpen);
                
                _FetchComplete = true;

                am_OnDataReady();

                _LastFetchOperationIdentifer = null;

                am_CreateSubBrowsers();

                if(!_ShowModal || !typeof(AB_DrabeVikDetail).IsAssignableFrom(this.GetType()))
                {
                    _ShowDetail();
                }
            }

            /// <summary>
            /// Fetches synchronously and passes the result through the same completion handler used
            /// by asynchronous fetches. _FetchComplete is therefore true when sub-browsers are
            /// created, and they load right away.
            /// </summary>
            protected virtual void am_PerformFetchAndLoadDetail(AB_BusinessObjectEntityBase SearchEntity)
            {
                am_IOPerformed();
                _FetchComplete = false;
                AB_FetchInputArgs fetchArgs = am_CreateFetchInputArgs(SearchEntity);
                AB_FetchReturnArgs returnArgs = ap_ViewModel.am_Fetch(fetchArgs);
                _ViewModel_ae_FetchCompleted(this, new AB_FetchCompletedEventArgs(returnArgs));
                am_CreateSubBrowsers();
            }

            /// <summary>
            /// Sub-browsers are created while the fetch is still running but are not loaded. The
            /// populate call that follows the completed fetch loads them because they already
            /// exist.
            /// </summary>
            protected virtual void am_PerformFetchAndLoadDetailAsync(AB_BusinessObjectEntityBase SearchEntity)
            {
                am_IOPerformed();
                _FetchComplete = false;
                AB_FetchInputArgs fetchArgs = am_CreateFetchInputArgs(SearchEntity);
                _LastFetchOperationIdentifer = ap_ViewModel.am_FetchAsync(fetchArgs);
                am_CreateSubBrowsers();
            }

            /// <summary>
            /// A normal fetch asks the server for the title and message fields. A preview fetch
            /// sends the record mode derived from the detail mode instead. The category comes from
            /// the overridable am_SetCategory.
            /// </summary>
            protected virtual AB_FetchInputArgs am_CreateFetchInputArgs(AB_BusinessObjectEntityBase SearchEntity, bool IsFetchingForPreview = false)
            {
                AB_FetchInputArgs fetchArgs = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(SearchEntity, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
                fetchArgs.ap_ModuleDescription = ap_ModuleEntity.ModuleDescription;
                fetchArgs.ap_ModuleName = ap_ModuleEntity.ModuleName;

                if (!IsFetchingForPreview)
                {
                    fetchArgs.ap_AddMessage = true;
                    fetchArgs.ap_AddTitle = true;
                }
                else
                {
                    fetchArgs.ap_RecordMode = AB_SystemController.ap_SystemPropertyMethods.am_ConvertDetailModeToRecordMode(ap_DetailMode);
                }

                fetchArgs.ap_Category = am_SetCategory();

                return fetchArgs;
            }

            /// <summary>
            /// Shared by the asynchronous completion event and the synchronous fetch path. It marks
            /// the fetch complete before loading, so the populate step reloads sub-browsers.
            /// </summary>
            void _ViewModel_ae_FetchCompleted(object sender, AB_FetchCompletedEventArgs e)
            {
                _FetchComplete = true;
                _LastFetchOperationIdentifer = null;
                am_OnFetchCompleted(sender, e);
                am_OnDataReady();
            }

            /// <summary>
            /// handle fetch error, assinged new data context, assign property to current entity object
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            protected virtual void am_OnFetchCompleted(object sender, AB_FetchCompletedEventArgs e)
            {
                // An error is reported, but an output entity that came back is still loaded.
                if (e.ap_FetchReturnArgs.ap_ReturnCode != "OK")
                {
                    am_HandleFetchError(e.ap_FetchReturnArgs);
                }

                if (e.ap_FetchReturnArgs.ap_OutputEntity != null)
                {
                    // A preview binds the result directly. Other details go through
                    // am_LoadDetailWithEntityFromDB, which also sets the baseline, the original
                    // copy, the key event and the history entry.
                    if (ap_IsPreviewDetail)
                    {
                        am_PopulateFieldsAndLoadSubBrowsers(e.ap_FetchReturnArgs.ap_OutputEntity);
                    }
                    else
                    {
                        am_LoadDetailWithEntityFromDB(e.ap_FetchReturnArgs.ap_OutputEntity);
                    }
                }
            }

            protected virtual void am_HandleFetchError(AB_FetchReturnArgs returnArgs)
            {
                MessageBox.Show("There was an Error Fetching the Record");

                // Messages go to the console only when called on its UI thread; otherwise only the
                // message box appears.
                if (ap_MessageConsole != null && ap_MessageConsole.Dispatcher.CheckAccess())
                {
                    ap_MessageConsole.am_AddMessages(returnArgs.ap_Messages, true);
                }
            }

            /// <summary>
            /// For a detail hosted in a module tab, the tab header shows the record's title in a
            /// style chosen from its record mode. For example, Active uses the Open title, while
            /// Modified and InactiveSoftDelete use the Display title.
            /// </summary>
            protected virtual void am_OnDataReady()
            {
                if (ap_ParentModuleTabItem != null && ap_CurrentEntity != null)
                {
                    AB_TitleMode TitleMode;

                    switch (ap_CurrentEntity.ap_RecordMode)
                    {
                        case AB_RecordMode.InactiveSoftDelete:
                        case AB_RecordMode.Modified:
                            TitleMode = AB_TitleMode.Display;
                            break;
                        case AB_RecordMode.New:
                            TitleMode = AB_TitleMode.New;
                            break;
                        case AB_RecordMode.Active:
                            TitleMode = AB_TitleMode.Open;
                            break;
                        default:
                            TitleMode = AB_TitleMode.None;
                            break;
                    }

                    string moduleName = ap_ModuleEntity != null ? ap_ModuleEntity.ModuleName : "NONE";
                    string TabTitle = ap_CurrentEntity.am_GetTitle(TitleMode, ap_ModuleEntity.ModuleName);

                    AB_ModuleTabItemHeader mth = ap_ParentModuleTabItem.Header as AB_ModuleTabItemHeader;
                    if (mth != null)
                    {
                        mth.am_SetHeader(TabTitle);
                    }
                }
            }

            protected virtual void am_LoadDetailWithEntityFromDB(AB_BusinessObjectEntityBase EntityToLoad)
            {
                // Accepting changes makes the loaded values the baseline, so the record starts
                // unmodified.
                EntityToLoad.am_AcceptChanges();

                // In Open mode a copy is made on a background worker to serve later as the
                // original entity for updates.
                if (ap_DetailMode == AB_DetailModes.Open)
                {
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.RunWorkerCompleted += _CreateDeepCopyBw_RunWorkerCompleted;
                    bw.DoWork += _CreateDeepCopyBw_DoWork;
                    bw.RunWorkerAsync(EntityToLoad.am_CreateDeepCopy());
                }

                // A copy drops the properties marked as not copyable before binding, so they start
                // empty on the new record.
                if (ap_CurrentCommand.ap_CommandID == "COPY")
                {
                    EntityToLoad.am_ClearNoCopyProperties();
                }

                am_PopulateFieldsAndLoadSubBrowsers(EntityToLoad);

                // A copy is a new record, so it keeps the detail's unique key unchanged and raises
                // no key event.
                if (ap_DetailUniqueKey != EntityToLoad.ap_CompleteUniqueKey && ap_CurrentCommand.ap_CommandID != "COPY")
                {
                    string oldKey = ap_DetailUniqueKey;
                    ap_DetailUniqueKey = EntityToLoad.ap_CompleteUniqueKey;
					am_FireUniqueKeyChanged(oldKey, EntityToLoad.ap_CompleteUniqueKey);
                }

                // New and Preview records are not added to the history. An entity without a title
                // yet is added when the asynchronous title arrives.
                if (AB_SystemController.ap_HistoryModel != null && ap_DetailMode != AB_DetailModes.New && ap_DetailMode != AB_DetailModes.Preview)
                {
                    if (ap_CurrentEntity != null)
                    {
                        if (string.IsNullOrEmpty(ap_CurrentEntity.ap_Title))
                        {
                            _AddToHistoryAfterGetTitleAsyncCompleted = true;
                        }
                        else
                        {
                            AB_SystemController.ap_HistoryModel.am_AddHistory(ap_ModuleEntity, ap_CurrentEntity, GetType());   
                        }
                    }
                }
            }
        
            /// <summary>
            /// Category sent with each fetch; override to restrict it. The default "*ALL" requests
            /// every category.
            /// </summary>
            protected virtual string am_SetCategory()
            {
                return "*ALL";
            }



        // Showing the Detail

            protected void am_ShowDetail()
            {
                // Lets subclasses show the detail through the same routine as the built-in
                // commands.
                _ShowDetail();
            }

            /// <summary>
            /// Raised only when a normal, non-modal window is shown; tab-hosted and modal details
            /// do not raise it.
            /// </summary>
            public event EventHandler ae_OnShow;

            /// <summary>
            /// Set after the first show. Delete, remove and restore close a detail that was never
            /// shown.
            /// </summary>
            public bool ap_Shown { get; set; }

            public bool ap_OpenDetailInModuleTab { get; set; }

            /// <summary>
            /// A detail hosted in a module tab reloads its command bars without the menu bars and
            /// is handed to the system controller. A modal detail is centred on the main window and
            /// shown with ShowDialog. Any other detail is positioned when its startup location is
            /// Manual, then shown.
            /// </summary>
            private void _ShowDetail()
            {
                if(ap_OpenDetailInModuleTab)
                {
                    // We want to make sure that only record level commands show, and not the Module commands.
                    ap_ToolBarTray.ap_ShowMenuCommandBars = false;
                    am_LoadCommandBars();

                    AB_SystemController.am_SetDetailerInNewTab(this);
                }
                else if (_ShowModal)
                {
                    Owner = Application.Current.MainWindow;
                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // ShowDialog blocks until the dialog closes, so ap_Shown and the initial focus
                    // below are set only after that.
                    ShowDialog();
                }
                else
                {
                    // Position the detail window where we want it to display.
                    if(WindowStartupLocation == WindowStartupLocation.Manual)
                    {
                        AB_DetailController.am_SetDetailInitialPosition(Application.Current.MainWindow, this);
                    }

                    Show();

                    if(ae_OnShow != null)
                        ae_OnShow(this, new EventArgs());
                }

                // Focus is complicated because the detail may be built/suplimented during show.
                ap_Shown = true;

                // A focus failure is logged without stopping the show, because the detail's
                // content may still be changing while it is shown.
                try
                {
                    _SetInitialFocus();
                }
                catch(Exception e)
                {
                    _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "_ShowDetail", e.ToString());
                }
            }

            /// <summary>
            /// Display mode sets no focus. Otherwise the configured control gets it, or else the
            /// first enabled, editable input control found by walking each tab's content in order.
            /// </summary>
            void _SetInitialFocus()
            {
                if (ap_DetailMode != AB_DetailModes.Display)
                {
                    if (ap_ControlToSetFocusToInitially != null)
                    {
                        ap_ControlToSetFocusToInitially.am_SetFocus();
                    }
                    else
                    {
                        foreach (AB_ITabItem TItem in ap_MainTabControl.ap_TabItems)
                        {
                            if (_SetFocusToFirstInputControl(TItem.Content as DependencyObject))
                            {
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Walks the visual tree depth first. Input controls are never descended into, so a
            /// disabled input hides any inputs inside it, while other elements are searched
            /// through.
            /// </summary>
            bool _SetFocusToFirstInputControl(DependencyObject ParentElement)
            {
                int iChildCount = VisualTreeHelper.GetChildrenCount(ParentElement);
                for (int i = 0; i < iChildCount; i++)
                {
                    DependencyObject _childElement = VisualTreeHelper.GetChild(ParentElement, i);
                    if (_childElement is AB_IDataInputControl)
                    {
                        if (((AB_IDataInputControl)_childElement).IsEnabled && !((AB_IDataInputControl)_childElement).IsReadOnly)
                        {
                            ((AB_IDataInputControl)_childElement).am_SetFocus();
                            return true;
                        }
                    }
                    else
                    {
                        if (_SetFocusToFirstInputControl(_childElement))
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Keyboard shortcuts are resolved by the toolbar tray against its loaded command bars.
            /// </summary>
            public override void am_KeyCombinationInvoked(string ShortcutCombo, KeyEventArgs e)
            {
                if (ap_ToolBarTray != null)
                    ap_ToolBarTray.am_HandleUserShortCutKey(ShortcutCombo, e);
            }

            /// <summary>
            /// Looks for a 16-pixel variant named from the module image's file name plus the
            /// configured suffix; for example "Customer.png" with suffix "_16" becomes
            /// "Customer_16". It falls back to the full module image, and any failure is ignored.
            /// </summary>
            void _SetUpHeaderImage()
            {
                try
                {
                    // Clone the Image from the browser appearing in the detailer tab
                    Image i = FindName("DetailTabHeaderImage") as Image;

                    if (i != null)
                    {
                        string FileHeader = Path.GetFileNameWithoutExtension(ap_ModuleEntity.Image) + AB_DataPropertyController.am_GetConfigurationValue("System.16PixelImageSuffix");
                        i.Source = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(FileHeader, true, false) ?? AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(ap_ModuleEntity.Image, false, false);
                    }
                }
                catch
                {
                }
            }

        // Closing

            void _DetailBase_Closing(object sender, CancelEventArgs e)
            {
                // A normal close runs the save prompt, which can cancel it; a forced close skips
                // the prompt and only releases the lock.
                if (!_CloseNoMatterWhat)
                    am_HandleClosingEvent(e, false);
                else
                {
                    am_ReleaseRecordLock();
                }

                // This method cleans up the record lock of a child if the record is changed during the child lifecyle.
                try
                {
                    // Each sub-browser's module explorer is told its parent is closing so it can
                    // clean up child record locks. Errors there do not affect the close.
                    if (ap_SubBrowsers != null)
                    {
                        foreach (AB_SubBrowser SBrowser in ap_SubBrowsers)
                        {
                            if (SBrowser.ap_ModuleExplorer != null)
                            {
                                SBrowser.ap_ModuleExplorer.am_ParentDetailClosing();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// CLR wrapper that adds and removes handlers for the bubbling ae_ClosingEvent routed
            /// event.
            /// </summary>
            public event RoutedEventHandler ae_Closing
            {
                add { AddHandler(ae_ClosingEvent, value); }
                remove { RemoveHandler(ae_ClosingEvent, value); }
            }
            
            /// <summary>
            /// When true, the save prompt appears on closing even if the record is not modified.
            /// </summary>
            protected bool ap_AlwaysAskToSaveBeforeClosing { get; set; }

            /// <summary>
            /// Prompts when forced by ap_AlwaysAskToSaveBeforeClosing, or when a standalone
            /// detail's record is modified. Cancel stops the close. Yes saves through the normal
            /// SAVE command. No rejects changes only after an update was broadcast. The lock is
            /// released last unless the close was canceled or the release is delayed.
            /// </summary>
            protected virtual void am_HandleClosingEvent(CancelEventArgs e, bool eventIssuedByBrowser, bool delayReleaseLock)
            {
                // Save before closing.
                if (ap_AlwaysAskToSaveBeforeClosing || (ap_CurrentEntity != null && ap_CurrentEntity.ap_IsModified && !ap_IsWizardDetail && !ap_IsPreviewDetail))
                {
                    string msg = null;

                    if (ap_CurrentEntity != null)
                    {
                        // The message names the record, and "{0}" becomes the new detail number
                        // when the record came from a new command.
                        msg = ap_CurrentEntity.am_GetMessage(ap_ModuleEntity.ModuleName);

                        if (ap_LastNewCommand != null)
                            msg = msg.Replace("{0}", ap_LastNewCommand.ap_NewDetailNum.ToString());
                    }

                    MessageBoxResult SaveResult = am_SaveMessageBox(msg, MessageBoxButton.YesNoCancel);

                    if (SaveResult == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (SaveResult == MessageBoxResult.Yes || SaveResult == MessageBoxResult.OK)
                    {
                        // Issue a save command to the current detail.
                        AB_Command DetailCommand = new AB_Command("SAVE", "Save");
                        // The save runs through am_ProcessCommand so subclass hooks and messages
                        // apply exactly as for a toolbar save.
                        am_ProcessCommand(DetailCommand, ap_CurrentEntity, new RoutedEventArgs(ae_ClosingEvent));

                        string ReturnParam = DetailCommand.ap_ReturnParam as string;
                        // A failed save keeps the detail open unless the browser issued the close;
                        // in that case the detail closes anyway.
                        if (ReturnParam != null && ReturnParam != "OK" && !eventIssuedByBrowser)
                            e.Cancel = true;
                    }
                    else if (SaveResult == MessageBoxResult.No)
                    {
                        if (_RecordBroadcast)
                        {
                            ap_CurrentEntity.am_RejectChanges();
                        }
                    }
                }

                if (!e.Cancel && !delayReleaseLock)
                    am_ReleaseRecordLock();

            }

            /// <summary>
            /// Uses the wording that names the record when a message is available, and the generic
            /// wording otherwise.
            /// </summary>
            protected virtual MessageBoxResult am_SaveMessageBox(string msg, MessageBoxButton msgBoxButton)
            {
                MessageBoxResult SaveResult;
                if (!string.IsNullOrEmpty(msg))
                    SaveResult = MessageBox.Show(string.Format(Properties.DescriptionResource.SaveMessageWithVariable, msg), Properties.DescriptionResource.SaveMessageTitle, msgBoxButton);
                else
                    SaveResult = MessageBox.Show(Properties.DescriptionResource.SaveMessage, Properties.DescriptionResource.SaveMessageTitle, msgBoxButton);
                return SaveResult;
            }

            /// <summary>
            /// Convenience overload that releases the lock once the close is not canceled.
            /// </summary>
            protected virtual void am_HandleClosingEvent(CancelEventArgs e, bool EventIssuedByBrowser)
            {
                am_HandleClosingEvent(e, EventIssuedByBrowser, false);
            }

            /// <summary>
            /// The browser-issued prompt never cancels on a failed save, only on Cancel. If not
            /// canceled, the detail is force-closed, ignoring errors from a window that may already
            /// be disposed.
            /// </summary>
            public virtual void am_OnBrowserClosing(CancelEventArgs e)
            {
                am_HandleClosingEvent(e, true);

                if (!e.Cancel)
                {
                    _CloseNoMatterWhat = true;
                    try
                    {
                        am_Close();
                    }
                    catch (Exception)
                    {
                        //Window can already by disposed.
                    }
                }
            }

            /// <summary>
            /// Turns the status bar yellow and starts the shutdown notice. A detail without a
            /// status bar shows nothing.
            /// </summary>
            public void am_ShowLockoutWarning()
            {
                if(ap_StatusBar != null)
                {
                    ap_StatusBar.Background = new SolidColorBrush(Colors.Yellow);

                    AB_ShutdownNotification notify = ap_StatusBar.am_GetChildOfType<AB_ShutdownNotification>();

                    if(notify != null)
                        notify.am_DisplayShutdownWarning();
                }
            }

            /// <summary>
            /// Restores the status bar brush from the AB_Brush_StatusBarBackground resource and
            /// stops the shutdown notice.
            /// </summary>
            public void am_CancelLockout()
            {
                if(ap_StatusBar != null)
                {
                    ap_StatusBar.Background = TryFindResource("AB_Brush_StatusBarBackground") as Brush;

                    AB_ShutdownNotification notify = ap_StatusBar.am_GetChildOfType<AB_ShutdownNotification>();

                    if(notify != null)
                        notify.am_CancelLockout();
                }
            }

            /// <summary>
            /// Closes the hosting tab first when the detail is tab-hosted. Close then raises
            /// Closing, which runs the save prompt unless _CloseNoMatterWhat is set.
            /// </summary>
            public virtual void am_Close()
            {
                if (ap_OpenDetailInModuleTab)
                {
                    if(ap_ParentModuleTabItem != null)
                        ap_ParentModuleTabItem.am_CloseTab();
                }

                Close();
            }
        
        // Misc 

            protected virtual void am_GetRecordTitleAsync()
            {
                // Maps the detail mode to a title request mode, with Add as the default. For
                // example, New with no key still requests an "Add" title, while Open with no key
                // sends no request.
                AB_GetTitleModes mode = AB_GetTitleModes.Add;

                switch (ap_DetailMode)
                {
                    case AB_DetailModes.Open:
                        mode = AB_GetTitleModes.Get;
                        break;
                    case AB_DetailModes.New:
                        mode = AB_GetTitleModes.Add;
                        break;
                    case AB_DetailModes.Display:
                        mode = AB_GetTitleModes.Display;
                        break;
                    case AB_DetailModes.Uninitialized:
                    default:
                        break;
                }

                string completeUniqueKey = "";
                if (ap_CurrentEntity.ap_UniqueKey != null)
                    completeUniqueKey = ap_CurrentEntity.ap_UniqueKey;

                if (!string.IsNullOrEmpty(completeUniqueKey) || mode == AB_GetTitleModes.Add || mode == AB_GetTitleModes.CopyAdd)
                    ap_ViewModel.am_GetTitleAsync(new AB_GetTitleInputArgs(completeUniqueKey, ap_ModuleEntity.ModuleDescription, mode));
            }

            void _FramworkBP_ae_GetTitleAsyncCompleted(AB_GetTitleReturnArgs ReturnArgs)
            {
                if (ReturnArgs != null && ReturnArgs.ap_Title != null)
                {
                    if (ap_DetailMode == AB_DetailModes.New && _NewDetailNum != 0)
                    {
                        ReturnArgs.ap_Title = ReturnArgs.ap_Title.Replace("{0}", ap_LastNewCommand.ap_NewDetailNum.ToString());
                    }
                    ap_CurrentEntity.ap_Title = ReturnArgs.ap_Title;
                    Title = ReturnArgs.ap_Title;
                }
                else
                {
                    ap_CurrentEntity.ap_Title = "";
                    Title = "";
                }
            }

            /// <summary>
            /// Takes the title that arrived and stores it on both the entity and the window. In New
            /// mode "{0}" becomes the detail number. A missing title clears both.
            /// </summary>
            void _ViewModel_ae_GetTitleAsyncCompleted(AB_GetTitleReturnArgs ReturnArgs)
            {
                // This method now also adds the history when finished async!

                if (ReturnArgs != null && ReturnArgs.ap_Title != null)
                {
                    if (ap_DetailMode == AB_DetailModes.New && _NewDetailNum != 0)
                    {
                        ReturnArgs.ap_Title = ReturnArgs.ap_Title.Replace("{0}", ap_LastNewCommand.ap_NewDetailNum.ToString());
                    }
                    ap_CurrentEntity.ap_Title = ReturnArgs.ap_Title;
                    Title = ReturnArgs.ap_Title;
                }
                else
                {
                    ap_CurrentEntity.ap_Title = "";
                    Title = "";
                }

                // Add the history here because the new title has just arrived async.
                if (_AddToHistoryAfterGetTitleAsyncCompleted && !string.IsNullOrEmpty(ap_CurrentEntity.ap_Title))
                {
                    AB_SystemController.ap_HistoryModel.am_AddHistory(ap_ModuleEntity, ap_CurrentEntity, GetType());
                }
                _AddToHistoryAfterGetTitleAsyncCompleted = false;
            }



    
        // INotifyPropertyChanged Interface Members
            public event PropertyChangedEventHandler PropertyChanged;


            /// <summary>
            /// Raises PropertyChanged for the given name so bindings on the detail refresh; nothing
            /// happens without subscribers.
            /// </summary>
            public void am_NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Raised by am_FireUniqueKeyChanged when a different record is loaded into the detail.
            /// </summary>
            public event ad_UniqueKeyChanged ae_UniqueKeyChanged;



        // Destructors and Disposers

            protected override void Dispose(bool Disposing)
            {
                // Cleanup runs only on the first call. Managed objects are touched only when
                // Disposing is true, so the finalizer path only reaches the base class.
                if (!_Disposed)
                {
                    _Disposed = true;
                    if (Disposing)
                    {
                        Loaded -= AB_DetailBase_Loaded;
                        Closing -= _DetailBase_Closing;

                        BindingOperations.ClearAllBindings(this);

                        if(ap_ViewModel != null)
                        {
                            // Clearing the state manager first unhooks its command-state handler
                            // before the view model is disposed.
                            ap_StateManager = null;
                            ap_ViewModel.ae_GetTitleAsyncCompleted -= _FramworkBP_ae_GetTitleAsyncCompleted;
                            ap_ViewModel.ae_GetTitleAsyncCompleted -= _ViewModel_ae_GetTitleAsyncCompleted;
                            ap_ViewModel.ae_FetchAsyncCompleted -= _ViewModel_ae_FetchCompleted;
                            ap_ViewModel.Dispose();
                            // Assigning null through the setter also removes the view model's
                            // command-state subscription.
                            ap_ViewModel = null;
                        }

                        if(ap_FrameworkViewModel != null)
                        {
                            ap_FrameworkViewModel.ae_SelectCommandBarsCompleted -= _FramworkBP_ae_SelectCommandBarsCompleted;
                            ap_FrameworkViewModel.Dispose();
                            ap_FrameworkViewModel = null;
                        }

                        if(ap_ToolBarTray != null)
                        {
                            ap_ToolBarTray.ae_CommandClicked -= AB_DtlToolBarTray_CommandClicked;
                            BindingOperations.ClearAllBindings(ap_ToolBarTray);
                            ap_ToolBarTray.Dispose();
                            ap_ToolBarTray = null;
                        }

                        if(ap_PreviewToolBarTray != null)
                        {
                            BindingOperations.ClearAllBindings(ap_PreviewToolBarTray);
                            ap_PreviewToolBarTray = null;
                        }

                        if(ap_MessageConsole != null)
                        {
                            BindingOperations.ClearAllBindings(ap_MessageConsole);
                            ap_MessageConsole = null;
                        }

                        if(ap_SubBrowserContentPresenters != null)
                        {
                            // Presenter Loaded handlers are removed so a presenter that loads
                            // later does not call back into a disposed detail.
                            foreach(var cp in ap_SubBrowserContentPresenters.Values)
                            {
                                cp.Loaded -= cp_Loaded;
                                BindingOperations.ClearAllBindings(cp);
                            }

                            ap_SubBrowserContentPresenters.Clear();        
                        }

                        if(ap_SubBrowsers != null)
                        {
                            foreach(var sb in ap_SubBrowsers)
                            {
                                sb.ae_AfterSubBrowserProcessCommand -= ap_SubBrowser_ae_AfterSubBrowserProcessCommand;
                                sb.ae_BeforeSubBrowserProcessCommand -= ap_SubBrowser_ae_BeforeSubBrowserProcessCommand;
                                BindingOperations.ClearAllBindings(sb);
                                sb.Dispose();
                            }

                            ap_SubBrowsers.Clear();
                        }

                        // In a preview detail that never read this tab, the getter can still call
                        // the preview hook and remove the tab from the tab control here.
                        if(ap_MainFieldsTab != null)
                        {
                            var tab = ap_MainFieldsTab as AB_TabItem;
                            if(tab != null)
                                BindingOperations.ClearAllBindings(tab);
                            // Assigning null through the setter also removes the tab from the
                            // DataContext list.
                            ap_MainFieldsTab = null;
                        }

                        if(ap_AuditFieldsTab != null)
                        {
                            var tab = ap_AuditFieldsTab as AB_TabItem;
                            if(tab != null)
                                BindingOperations.ClearAllBindings(tab);
                            ap_AuditFieldsTab = null;
                        }

                        if(ap_AdditionalControlsToSetDataContextOn != null)
                        {
                            foreach(FrameworkElement fe in ap_AdditionalControlsToSetDataContextOn)
                            {
                                BindingOperations.ClearAllBindings(fe);
                            }

                            ap_AdditionalControlsToSetDataContextOn.Clear();
                        }

                        if(ap_AdditionalTabItemsToSetDataContextOn != null)
                        {
                            foreach(AB_ITabItem ti in ap_AdditionalTabItemsToSetDataContextOn)
                            {
                                var tempTi = ti as AB_TabItem;
                                if(tempTi != null)
                                    BindingOperations.ClearAllBindings(tempTi);
                            }

                            ap_AdditionalTabItemsToSetDataContextOn.Clear();
                        }

                        if(ap_MainTabControl != null)
                        {
                            // The tabs are copied to an array first because removing items while
                            // iterating the live collection would change it during the loop.
                            AB_ITabItem[] tabs = ap_MainTabControl.ap_TabItems.ToArray();

                            foreach(var tab in tabs)
                            {
                                var tabI = tab as AB_TabItem;
                                if(tabI != null)
                                    BindingOperations.ClearAllBindings(tabI);

                                ap_MainTabControl.am_RemoveTabItem(tab);
                            }

                            ap_MainTabControl = null;
                        }

                        if(ap_LayoutRoot != null)
                        {
                            BindingOperations.ClearAllBindings(ap_LayoutRoot);
                            ap_LayoutRoot = null;
                        }

                        if(ap_ParentModuleTabItem != null)
                        {
                            BindingOperations.ClearAllBindings(ap_ParentModuleTabItem);
                            // Assigning null afterwards through the setter also unhooks the tab's
                            // Closing handler.
                            ap_ParentModuleTabItem.am_Dispose();
                            ap_ParentModuleTabItem = null;
                        }

                        if(_View != null)
                        {
                            ap_CurrentView = null;
                        }

                        if(ap_CurrentCommand != null)
                        {
                            ap_CurrentCommand = null;
                        }

                        if(ap_SearchParentKeys != null)
                        {
                            ap_SearchParentKeys.Clear();
                            ap_SearchParentKeys = null;
                        }

                        if(ap_ModuleEntity != null)
                        {
                            ap_ModuleEntity = null;
                        }

                        if(ap_DetailInitArgs != null)
                        {
                            ap_DetailInitArgs = null;
                        }

                        if(ap_Source != null)
                        {
                            ap_Source = null;
                        }

                        if(ap_InitialSearchEntity != null)
                        {
                            ap_InitialSearchEntity = null;
                        }

                        if(ap_EntityToPerformCommandOn != null)
                        {
                            ap_EntityToPerformCommandOn = null;
                        }


                        if(ap_CurrentEntity != null)
                        {
                            // The edit handler is removed before the entity is disposed so a late
                            // property change cannot reach this detail.
                            ap_CurrentEntity.PropertyChanged -= _DataContextEntity_PropertyChanged;
                            ap_CurrentEntity.Dispose();
                            _CurrentEntity = null;
                        }

                        if (DataContext != null) {
                            DataContext = null;
                        }

                        if(_App != null)
                        {
                            _App = null;
                        }

                    }
                }
                // The base window's cleanup runs on every call, including repeated ones and the
                // finalizer path.
                base.Dispose(Disposing);
            }

            ~AB_DetailBase() 
            {
                // Finalizer path: Disposing is false, so only the base class cleanup runs.
                Dispose(false);
            }
    }
}
