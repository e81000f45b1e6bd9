/*
 * Wraps a sub-browser of related records in a docking tab, with a small icon, a name header, a
 * tooltip and optionally a record count in the header. The constructor builds the sub-browser,
 * resolves the icon from the record's image or its module's image, and then runs am_OnLoaded.
 * am_OnLoaded marks the tab loaded and replays any calls queued before that point. The sub-browser
 * itself is loaded only when its Loaded event fires. Record counts are fetched on a
 * BackgroundWorker by running the sub-browser's select query in count mode. The result is written
 * into the header as Name (count) and announced through ae_GetRecordCountCompleted.
 */
using System;
using System.Windows;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.ComponentModel;
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Docking sub browser tab
    /// </summary>
    public class AB_DockingSubBrowserTabItem : AB_DockingTabItem, AB_ISubBrowserTabItem, AB_ITabItem
    {
        /// <summary>
        /// Raised on the UI thread only after a count query returns code OK, with the select result
        /// as its argument.
        /// </summary>
        public event ad_RecordCountCompleted ae_GetRecordCountCompleted;

        public AB_StandardBaseInterfaceEntity ap_SBinterfaceEntity;

        public static readonly DependencyProperty ap_SourceProperty;
        /// <summary>
        /// When true, each search start and the sub-browser's load trigger a new count query;
        /// am_GetRecordCount switches it on.
        /// </summary>
        public bool ap_ShowRecordCount { get; set; }

        public AB_SubBrowser ap_SubBrowser
        {
            get { return _subBrowser; }
        }
        public AB_ModuleEntity ap_SubBrowserModule { get; set; }

        public static readonly DependencyProperty ap_HeaderImageVisibilityProperty;

        public System.Windows.Media.ImageSource ap_Source
        {
            get { return (ImageSource)GetValue(ap_SourceProperty); }
            set { SetValue(ap_SourceProperty, value); }
        }

        public System.Windows.Visibility ap_HeaderImageVisibility
        {
            get { return (System.Windows.Visibility)GetValue(ap_HeaderImageVisibilityProperty); }
            set { SetValue(ap_HeaderImageVisibilityProperty, value); }
        }


        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        private string _apUniqueId;
        private AB_SubBrowser _subBrowser;
        /// <summary>
        /// Holds calls made before UiLoaded is true, each stored as a reflected method and its
        /// arguments, for am_OnLoaded to replay in order.
        /// </summary>
        private List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();
        private List<AB_KeyValueHolder> ParentKeys;
        /// <summary>
        /// Ensures am_LoadSubBrowser loads the sub-browser, and _CreateSubBrowser attaches the
        /// loaded-event handler, at most once.
        /// </summary>
        private bool _SubBrowserCreated = false;
        private bool UiLoaded = false;


        static AB_DockingSubBrowserTabItem()
        {

            ap_SourceProperty = DependencyProperty.Register("ap_Source",
                typeof(ImageSource), typeof(AB_DockingSubBrowserTabItem), new PropertyMetadata(null));
            ap_HeaderImageVisibilityProperty = DependencyProperty.Register("ap_HeaderImageVisibility",
                typeof(Visibility), typeof(AB_DockingSubBrowserTabItem), new PropertyMetadata(Visibility.Collapsed));
            // Points the default style key at this type, so a theme style keyed to
            // AB_DockingSubBrowserTabItem applies instead of the base tab's style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_DockingSubBrowserTabItem), new FrameworkPropertyMetadata(typeof(AB_DockingSubBrowserTabItem)));
        }

        public AB_DockingSubBrowserTabItem()
        { }

        /// <summary>
        /// Order matters here: the sub-browser and its handlers are set up before am_OnLoaded,
        /// which sets UiLoaded so that later _CreateSubBrowser calls load at once.
        /// </summary>
        public AB_DockingSubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole)
        {
            
            // Set the App Resources (for use only when we are in Hosted mode)
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            ap_SBinterfaceEntity = SB_InterfaceEntity;

            _subBrowser = new AB_SubBrowser(messageConsole);
            _subBrowser.Loaded += _subBrowser_Loaded;
            _subBrowser.ap_SBInterfaceEntity = ap_SBinterfaceEntity;
            // Reading ap_UniqueId here generates the GUID, so the tab and the sub-browser start
            // with the same id.
            _subBrowser.ap_UniqueId = ap_UniqueId;
            _subBrowser.ae_SearchStarted += _subBrowser_ae_SearchStarted;

            var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(ap_SBinterfaceEntity.ModuleNumber);
            if (moduleEntity != null)
            {
                ap_SubBrowserModule = moduleEntity;
                // The record's own image wins. Only an empty one is replaced by the module image,
                // or by an empty string when the module has none.
                if (String.IsNullOrEmpty(ap_SBinterfaceEntity.Image))
                {
                    ap_SBinterfaceEntity.Image = moduleEntity.Image ?? String.Empty;
                }
            }
            
            AB_MultiSizeImageBindingConverter imageBindingConverter = new AB_MultiSizeImageBindingConverter();

            // The converter is asked for the 16-pixel variant; a null result leaves the header
            // image Collapsed.
            ap_Source =
                imageBindingConverter.Convert(ap_SBinterfaceEntity.Image, typeof (ImageSource), "16PixelImage",
                    System.Threading.Thread.CurrentThread.CurrentCulture) as ImageSource;

            if (ap_Source != null)
            {
                ap_HeaderImageVisibility = Visibility.Visible;
            }

            Header = ap_ShowRecordCount ? ap_SBinterfaceEntity.Name + " (?)" : ap_SBinterfaceEntity.Name;
            ToolTip = ap_SBinterfaceEntity.Description;
            Content = _subBrowser;
            am_OnLoaded();
        }

        public AB_DockingSubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole, bool allowOpenMode) :
            this(SB_InterfaceEntity, messageConsole)
        {
            // Runs after the chained constructor, so the flag is set on a sub-browser that has
            // already been built.
            _subBrowser.ap_AllowOpen = allowOpenMode;
        }

        public AB_DockingSubBrowserTabItem(AB_StandardBaseInterfaceEntity SB_InterfaceEntity, AB_MessageConsole messageConsole, bool allowOpenMode, bool showRecordCount) : this(SB_InterfaceEntity, messageConsole, allowOpenMode)
        {
            ap_ShowRecordCount = showRecordCount;
            Header = ap_ShowRecordCount ? ap_SBinterfaceEntity.Name + " (?)" : ap_SBinterfaceEntity.Name;
        }

        /// <summary>
        /// Loading is deferred until the sub-browser is in the visual tree.
        /// </summary>
        private void _subBrowser_Loaded(object sender, RoutedEventArgs e)
        {
            _CreateSubBrowser();
        }

        public string ap_UniqueId
        {
            // The GUID string is created lazily; any empty value, including one set through the
            // internal setter, is replaced on the next read.
            get { if (String.IsNullOrEmpty(_apUniqueId))  _apUniqueId = Guid.NewGuid().ToString(); return _apUniqueId; }
            internal set { _apUniqueId = value; }
        }

        public void am_GetRecordCount()
        {
            ap_ShowRecordCount = true;

            // The (?) placeholder stays until a count query succeeds, so a failed query leaves it
            // in place.
            Header = ap_SBinterfaceEntity.Name + " (?)";
            // If the sub-browser is not loaded yet, this loads it. Its ae_SubBrowserLoaded event
            // then reaches a handler that requests the count again while the flag is set.
            _CreateSubBrowser();
            _GetRecordCount();
        }

        private void _CreateSubBrowser()
        {
            // Before UiLoaded, the call is queued by reflecting on this method, and am_OnLoaded
            // invokes it again later.
            if (!UiLoaded)
            {
                _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[0],
                    (System.Reflection.MethodBase.GetCurrentMethod())));
            }
            else if (!_SubBrowserCreated)
            {
                _subBrowser.ae_SubBrowserLoaded += SubBrowser_AeSubBrowserLoaded;
                am_LoadSubBrowser();
            }
        }

        public virtual void am_LoadSubBrowser()
        {
            if (!_SubBrowserCreated)
            {
                if (!UiLoaded)
                {
                    _MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[0],
                    (System.Reflection.MethodBase.GetCurrentMethod())));
                    return;
                }

                _subBrowser.am_LoadSubBrowser(ap_SBinterfaceEntity);
                _SubBrowserCreated = true;
            }
        }

        private void _GetRecordCount()
        {
            try
            {
                // The view model and the select arguments both come from the sub-browser. If
                // either is missing, no count is requested and the header keeps its text.
                AB_ViewModel viewModel = _subBrowser.am_GetViewModel();
                if (viewModel == null) return;
                AB_SelectInputArgs selectInputArgs = _subBrowser.am_GetSelectInputArgs();
                if (selectInputArgs == null) return;
                // Switches the query in the arguments returned by the sub-browser to count mode
                // before it runs off the UI thread.
                selectInputArgs.ap_Query.ap_Count = true;
                BackgroundWorker selectWorker = new BackgroundWorker();
                selectWorker.DoWork += _GetRecordCount_DoWork;
                selectWorker.RunWorkerCompleted += _GetRecordCount_WorkerCompleted;
                // The array order, arguments first and then the view model, must match the indexes
                // read in _GetRecordCount_DoWork.
                selectWorker.RunWorkerAsync(new object[] { selectInputArgs, viewModel });

            }
            catch (Exception exception)
            {
                // Only exceptions raised while preparing or starting the worker land here;
                // failures of the query itself arrive as e.Error in the completed handler.
                logger.am_WriteLog("Unknown", AB_LogLevel.LL_ERROR, "AB_SubBrowserTabItem._GetRecordCount",
                    exception.Message);
            }
        }
        private void _GetRecordCount_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] param = e.Argument as object[];
            // Runs on a worker thread; the returned select result becomes e.Result.
            e.Result = (param[1] as AB_ViewModel).am_Select((param[0]) as AB_SelectInputArgs);
        }

        private void _GetRecordCount_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the thread that started the worker, which is what
            // allows the header to be updated here. An error, or a result of another type, yields
            // null and changes nothing.
            AB_SelectReturnArgs args = e.Error == null ? e.Result as AB_SelectReturnArgs : null;

            if (args != null && args.ap_ReturnCode == "OK")
            {
                // Example: the name Orders with a record count of 42 gives the header Orders (42).
                Header = String.Format("{0} ({1})", ap_SBinterfaceEntity.Name, args.ap_RecordCount);
                if (ae_GetRecordCountCompleted != null)
                {
                    ae_GetRecordCountCompleted(this, args);
                }
            }
        }

        private void _subBrowser_ae_SearchStarted(object sender, EventArgs e)
        {
            // Each new search refreshes the count, but only once counting has been switched on.
            if (!ap_ShowRecordCount) return;
            _GetRecordCount();
        }

        protected virtual void am_OnLoaded()
        {
            // Runs once; any later call returns at once.
            if (UiLoaded) return;

            _subBrowser.HorizontalAlignment = HorizontalAlignment.Stretch;
            _subBrowser.VerticalAlignment = VerticalAlignment.Stretch;
            // A NaN width and height combined with Stretch let the sub-browser size to the tab
            // instead of to a fixed value.
            _subBrowser.Width = Double.NaN;
            _subBrowser.Height = Double.NaN;
            Content = _subBrowser;
            UiLoaded = true;
            // Replays the queued calls in the order they were made. With UiLoaded now true, they
            // take their normal path instead of queuing again.
            foreach (AB_MethodSignatureHelper method in _MethodsToBeCalled)
            {
                method.ap_MethodSignature.Invoke(this, method.ap_Parameters);
            }
            // Clearing the list afterwards keeps a second run from repeating the calls.
            _MethodsToBeCalled.Clear();
        }

        private void SubBrowser_AeSubBrowserLoaded(object sender, EventArgs eventArgs)
        {
            if (!ap_ShowRecordCount) return;
            _GetRecordCount();
        }

        /// <summary>
        /// These explicit interface members forward to the inherited WPF properties, so callers
        /// going through AB_ITabItem reach the same values.
        /// </summary>
        object AB_ITabItem.DataContext
        {
            get { return DataContext; }
            set { DataContext = value; }
        }

        Visibility AB_ITabItem.Visibility
        {
            get { return Visibility; }
            set { Visibility = value; }
        }

        bool AB_ITabItem.IsSelected
        {
            get { return IsSelected; }
            set { IsSelected = value; }
        }

        object AB_ITabItem.ToolTip
        {
            get { return ToolTip; }
            set { ToolTip = value; }
        }

    }
}
