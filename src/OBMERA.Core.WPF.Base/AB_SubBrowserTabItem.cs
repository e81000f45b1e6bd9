/*
 * Hosts a sub browser inside a tab and can show, in the tab header, how many records the sub
 * browser's query returns. The constructor builds the AB_SubBrowser and fills the header, icon and
 * tooltip from the interface entity. It then runs am_OnLoaded, which marks the UI as loaded and
 * replays any calls that were queued before that point. Counting is chained to loading:
 * am_GetRecordCount creates the sub browser if needed and starts a count. The loaded event and
 * each search start trigger further counts. Every count runs on a BackgroundWorker whose
 * completion rewrites the header and raises ae_GetRecordCountCompleted.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SubBrowserTabItem : AB_TabItem, AB_ISubBrowserTabItem, AB_ITabItem
    {
        #region Private Fields

        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Backing store for ap_UniqueId; it stays empty until the getter first runs, which fills
        /// it with a new GUID string.
        /// </summary>
        private string _apUniqueId;

        /// <summary>
        /// Calls made before the UI is loaded, each recorded with its MethodBase and an empty
        /// argument array. am_OnLoaded later invokes them on this instance in the order they were
        /// added.
        /// </summary>
        private List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();

        /// <summary>
        /// Set once am_LoadSubBrowser has handed the interface entity to the sub browser; it stops
        /// the sub browser from being loaded a second time.
        /// </summary>
        private bool _SubBrowserCreated = false;

        private AB_SubBrowser _subBrowser;

        /// <summary>
        /// False until am_OnLoaded runs; while it is false, _CreateSubBrowser and am_LoadSubBrowser
        /// queue themselves in _MethodsToBeCalled instead of acting.
        /// </summary>
        private bool UiLoaded = false;

        public AB_StandardBaseInterfaceEntity ap_SBinterfaceEntity;

        private List<AB_KeyValueHolder> ParentKeys;

        #endregion Private Fields

        #region Public Constructors

        public AB_SubBrowserTabItem()
        {
        }

        public AB_SubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole)
        {
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            ap_SBinterfaceEntity = SB_InterfaceEntity;

            _subBrowser = new AB_SubBrowser(messageConsole);
            _subBrowser.ap_SBInterfaceEntity = ap_SBinterfaceEntity;
            // Reading ap_UniqueId here creates the GUID if none was set, so the tab and its sub
            // browser carry the same id.
            _subBrowser.ap_UniqueId = ap_UniqueId;
            _subBrowser.ae_SearchStarted += _subBrowser_ae_SearchStarted;

            // If no module is found, ap_SubBrowserModule stays null and the entity's image is left
            // as it was.
            AB_ModuleEntity moduleToAdd = AB_FrameworkViewModel.am_GetModuleEntity(ap_SBinterfaceEntity.ModuleNumber);
            if (moduleToAdd != null)
            {
                ap_SubBrowserModule = moduleToAdd;
                // Only an empty image is replaced, and a null module image falls back to an empty
                // string, so this step never writes null into Image.
                if (string.IsNullOrEmpty(ap_SBinterfaceEntity.Image))
                {
                    ap_SBinterfaceEntity.Image = moduleToAdd.Image ?? string.Empty;
                }
            }
            AB_MultiSizeImageBindingConverter converter = new AB_MultiSizeImageBindingConverter();
            // The converter is asked for the 16 pixel variant. If it returns something that is not
            // an ImageSource, the as cast yields null and the header image keeps its default
            // Collapsed visibility.
            ap_Source = converter.Convert(ap_SBinterfaceEntity.Image, typeof(ImageSource), "16PixelImage", System.Threading.Thread.CurrentThread.CurrentCulture) as
                 ImageSource;
            if (ap_Source != null)
            {
                ap_HeaderImageVisibility = Visibility.Visible;
            }
            // ap_ShowRecordCount has not been set yet at this point, so this gives the plain name;
            // the four-argument constructor rebuilds the header after it sets the flag.
            Header = ap_ShowRecordCount ? ap_SBinterfaceEntity.Name + " (?)" : ap_SBinterfaceEntity.Name;
            ToolTip = ap_SBinterfaceEntity.Description;
            Content = _subBrowser;
            // Runs the virtual load step during construction, so UiLoaded is already true when the
            // constructor returns, unless an override skips the base implementation.
            am_OnLoaded();
        }

        public AB_SubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole, bool allowOpenMode)
            : this(SB_InterfaceEntity, messageConsole)
        {
            _subBrowser.ap_AllowOpen = allowOpenMode;
        }

        public AB_SubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole, bool allowOpenMode, bool showRecordCount)
            : this(SB_InterfaceEntity, messageConsole, allowOpenMode)
        {
            ap_ShowRecordCount = showRecordCount;
            // Repeated here because the chained constructors built the header before the flag was
            // set. With the flag true, a name such as Orders becomes Orders (?) until a count
            // arrives.
            Header = ap_ShowRecordCount ? ap_SBinterfaceEntity.Name + " (?)" : ap_SBinterfaceEntity.Name;
        }

        #endregion Public Constructors

        #region Public Properties

        public bool ap_ShowRecordCount { get; set; }

        public AB_SubBrowser ap_SubBrowser
        {
            get
            {
                return _subBrowser;
            }
        }

        public AB_ModuleEntity ap_SubBrowserModule { get; set; }

        /// <summary>
        /// The first read of a null or empty id stores a new GUID string, and later reads return
        /// that same value until the internal setter replaces it. Setting the id to empty makes the
        /// next read generate a fresh one.
        /// </summary>
        public string ap_UniqueId
        {
            get
            {
                if (string.IsNullOrEmpty(_apUniqueId)) _apUniqueId = Guid.NewGuid().ToString();
                return _apUniqueId;
            }
            internal set
            {
                _apUniqueId = value;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Switches the header into count mode with a placeholder, makes sure the sub browser is
        /// loaded, then requests a count. If the view model or query arguments are not available
        /// yet, that request does nothing; the loaded handler requests the count again later.
        /// </summary>
        public void am_GetRecordCount()
        {
            ap_ShowRecordCount = true;
            Header = ap_SBinterfaceEntity.Name + " (?)";
            _CreateSubBrowser();

            _GetRecordCount();
        }

        private void _CreateSubBrowser()
        {
            if (!UiLoaded)
            {
                // MethodBase.GetCurrentMethod refers to this method itself, so am_OnLoaded will
                // call _CreateSubBrowser again with no arguments once the UI is loaded.
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new Object[] { }, MethodBase.GetCurrentMethod()));
            }
            else
            {
                if (!_SubBrowserCreated)
                {
                    // For doing any activities when subbrowser load completes
                    _subBrowser.ae_SubBrowserLoaded += SubBrowser_AeSubBrowserLoaded;

                    am_LoadSubBrowser();
                }
            }
        }

        /// <summary>
        /// Virtual. Before the UI is loaded, the call is queued for am_OnLoaded. The first call
        /// after loading hands the interface entity to the sub browser, and later calls do nothing.
        /// </summary>
        public virtual void am_LoadSubBrowser()
        {
            if (!_SubBrowserCreated)
            {
                if (!UiLoaded)
                {
                    _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new Object[] { }, MethodBase.GetCurrentMethod()));
                }
                else
                {
                    _subBrowser.am_LoadSubBrowser(ap_SBinterfaceEntity);
                    // The flag is set only after the call returns, so if am_LoadSubBrowser throws,
                    // a later call tries again.
                    _SubBrowserCreated = true;
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Get record count
        /// </summary>
        private void _GetRecordCount()
        {
            try
            {
                // Both the view model and the select arguments come from the sub browser; if
                // either is null, no count is started.
                AB_ViewModel vm = _subBrowser.am_GetViewModel();
                if (vm == null) return;
                AB_SelectInputArgs selectInputArgs = _subBrowser.am_GetSelectInputArgs();
                if (selectInputArgs == null) return;

                // Marks the query as a count request on the arguments object that the sub browser
                // returned, then runs the select on a worker thread so the UI thread is not
                // blocked.
                selectInputArgs.ap_Query.ap_Count = true;
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += _GetRecordCount_DoWork;
                bw.RunWorkerCompleted += _GetRecordCount_WorkerCompleted;
                // The arguments travel as an array, with the select arguments at index 0 and the
                // view model at index 1, which is the order _GetRecordCount_DoWork unpacks.
                bw.RunWorkerAsync(new object[] { selectInputArgs, vm });
            }
            catch (Exception ex)
            {
                // Only failures while setting up the worker are caught here; an exception thrown
                // by am_Select on the worker arrives as e.Error in the completed handler.
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_SubBrowserTabItem._GetRecordCount", ex.Message);
            }
        }

        private void _GetRecordCount_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object[] arguments = e.Argument as object[];
            // Runs on a thread pool thread; the select result becomes e.Result for the completed
            // handler.
            e.Result = (arguments[1] as AB_ViewModel).am_Select(arguments[0] as AB_SelectInputArgs);
        }

        /// <summary>
        /// When the worker was started from the UI thread, this handler runs back on that thread,
        /// which is why it can set Header directly.
        /// </summary>
        private void _GetRecordCount_WorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_SubBrowserTabItem._GetRecordCount_WorkerCompleted", e.Error.Message);
                return;
            }
            AB_SelectReturnArgs returnArgs = e.Result as AB_SelectReturnArgs;
            // Only an OK return code updates the header; any other code, or a result that is not
            // AB_SelectReturnArgs, leaves the (?) placeholder. For the name Orders and a record
            // count of 42, the header becomes Orders (42).
            if (returnArgs != null && returnArgs.ap_ReturnCode == "OK")
            {
                Header = string.Format("{0} ({1})", ap_SBinterfaceEntity.Name, returnArgs.ap_RecordCount);

                if (ae_GetRecordCountCompleted != null)
                {
                    ae_GetRecordCountCompleted(this, returnArgs);
                }
            }
        }

        private void _subBrowser_ae_SearchStarted(object sender, EventArgs e)
        {
            // Each new search refreshes the count, but only while count display is on.
            if (!ap_ShowRecordCount) return;
            _GetRecordCount();
        }

        protected virtual void am_OnLoaded()
        {
            if (UiLoaded) return;
            // Stretch alignment combined with NaN width and height means automatic sizing, so the
            // sub browser fills the tab's content area instead of keeping a fixed size.
            _subBrowser.HorizontalAlignment = HorizontalAlignment.Stretch;
            _subBrowser.VerticalAlignment = VerticalAlignment.Stretch;
            _subBrowser.Width = double.NaN;
            _subBrowser.Height = double.NaN;
            Content = _subBrowser;

            // Set before the queue is replayed so that the replayed methods take their loaded
            // branch instead of queuing themselves again.
            UiLoaded = true;
            foreach (AB_MethodSignatureHelper methodToBeCalled in _MethodsToBeCalled)
            {
                methodToBeCalled.ap_MethodSignature.Invoke(this, methodToBeCalled.ap_Parameters);
            }
            // Cleared after the loop, so each queued call runs once. If a replayed call throws,
            // the exception escapes wrapped in a TargetInvocationException before the list is
            // cleared.
            _MethodsToBeCalled.Clear();
        }

        private void SubBrowser_AeSubBrowserLoaded(object sender, EventArgs eventArgs)
        {
            // Subscribed in _CreateSubBrowser; it requests the count again once the sub browser
            // reports that it has loaded.
            _GetRecordCount();
        }

        #endregion Private Methods

        #region Public Events

        /// <summary>
        /// Raised with the select return arguments, only after a count that returned OK.
        /// </summary>
        public event ad_RecordCountCompleted ae_GetRecordCountCompleted;

        #endregion Public Events

        #region Public Fields

        /// <summary>
        /// DependencyProperty for Source.
        /// </summary>
        public static readonly DependencyProperty ap_SourceProperty =
            DependencyProperty.Register("ap_Source", typeof(ImageSource), typeof(AB_SubBrowserTabItem), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for HeaderImageVisibility.
        /// </summary>
        public static readonly DependencyProperty ap_HeaderImageVisibilityProperty =
            DependencyProperty.Register("ap_HeaderImageVisibility", typeof(Visibility), typeof(AB_SubBrowserTabItem), new PropertyMetadata(Visibility.Collapsed));

        #endregion Public Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets the ap_Source.
        /// </summary>
        /// <value>The ap_Source.</value>
        public ImageSource ap_Source
        {
            get { return (ImageSource)GetValue(ap_SourceProperty); }
            set { SetValue(ap_SourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ap_HeaderImageVisibility.
        /// </summary>
        /// <value>The ap_HeaderImageVisibility.</value>
        public Visibility ap_HeaderImageVisibility
        {
            get { return (Visibility)GetValue(ap_HeaderImageVisibilityProperty); }
            set { SetValue(ap_HeaderImageVisibilityProperty, value); }
        }

        #endregion Public Properties

        #region Static Constructor

        /// <summary>
        /// Initializes static members of the <see cref="AB_SubBrowserTabItem"/> class.
        /// </summary>
        static AB_SubBrowserTabItem()
        {
            // Makes WPF look up a default style keyed by this type rather than the AB_TabItem
            // style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_SubBrowserTabItem),
                new FrameworkPropertyMetadata(typeof(AB_SubBrowserTabItem)));
        }

        #endregion Static Constructor

        /// <summary>
        /// These explicit AB_ITabItem members forward to the inherited TabItem properties, so code
        /// that holds the interface reads and writes the same values that WPF uses.
        /// </summary>
        object AB_ITabItem.DataContext
        {
            get
            {
                return this.DataContext;
            }

            set
            {
                this.DataContext = value;
            }
        }

        Visibility AB_ITabItem.Visibility
        {
            get
            {
                return this.Visibility;
            }

            set
            {
                this.Visibility = value;
            }
        }

        bool AB_ITabItem.IsSelected
        {
            get
            {
                return IsSelected;
            }

            set
            {
                IsSelected = value;
            }
        }

        object AB_ITabItem.ToolTip
        {
            get
            {
                return this.ToolTip;
            }

            set
            {
                this.ToolTip = value;
            }
        }
    }
}
