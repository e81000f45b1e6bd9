namespace OBMERA.Core.WPF.Base
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.NORSAVAN.ViewModel;

    #endregion

    /// <summary>
    /// A UI control that displays data and contained within sub-browsers.
    /// </summary>
    [TemplatePart(Name = "PART_ToolBarTray", Type = typeof(AB_ToolBarTray))]
    [TemplatePart(Name = "PART_LayoutRoot", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_ToolbarRow", Type = typeof(RowDefinition))]
    public class AB_SubBrowser : System.Windows.Controls.Control, IDisposable
    {
        private const string ModuleExplorerDefaultCommandID = "DEFAULT";

        private const string SubBrowserCommandBarLocation = "SUB-MODULE";

        // Fields...
        private string _apUniqueId;

        #region Create FrameworkViewModel Lazily...

        private AB_FrameworkViewModel _fwVm;

        #endregion

        #region ap_UniqueId

        /// <summary>
        /// Gets/sets a unique identifier for this <see cref="T:AB_SubBrowser"/> instance.
        /// </summary>
        public string ap_UniqueId
        {
            get
            {
                if (string.IsNullOrEmpty(this._apUniqueId))
                {
                    this._apUniqueId = Guid.NewGuid().ToString();
                }

                return this._apUniqueId;
            }

            internal set
            {
                this._apUniqueId = value;
            }
        }

        #endregion

        #region _FrameworkViewModel

        private AB_FrameworkViewModel _FrameworkViewModel
        {
            get
            {
                if (this._fwVm == null)
                {
                    this._fwVm = new AB_FrameworkViewModel();
                    this._fwVm.ae_SelectAllModuleInfoCompleted += this._fwVm_ae_SelectAllModuleInfoCompleted;
                }

                return this._fwVm;
            }
        }

        #endregion

        #region ap_SBInterfaceEntity

        private AB_StandardBaseInterfaceEntity _SBInterfaceEntity;

        /// <summary>
        /// Gets/sets an <see cref="T:AB_StandardBaseInterfaceEntity"/> object that represents the entity that was invoked to contain records.
        /// </summary>
        public AB_StandardBaseInterfaceEntity ap_SBInterfaceEntity
        {
            get
            {
                return this._SBInterfaceEntity;
            }

            set
            {
                this._SBInterfaceEntity = value;
            }
        }

        #endregion

        #region ap_SearchParentKeys

        private List<AB_KeyValueHolder> _SearchParentKeys;

        /// <summary>
        /// Gets/sets a collection of <see cref="T:AB_KeyValueHolder"/> objects that represent the keys used to fetch records for a search on this <see cref="T:AB_SubBrowser"/> houses <see cref="AB_ComponentRole.CONTENTWINDOW"/>.
        /// </summary>
        public List<AB_KeyValueHolder> ap_SearchParentKeys
        {
            get { return this._SearchParentKeys; }

            set { this._SearchParentKeys = value; }
        }

        #endregion

        #region ap_ParentKeys

        /// <summary>
        /// Gets/sets a collection of <see cref="T:AB_KeyValueHolder"/> objects that represent the only allowable keys used to perform intended explorer operations on using explorer bar commands for an a <see cref="T:AB_SubBrowser"/>.
        /// </summary>
        public List<AB_KeyValueHolder> ap_ParentKeys { get; set; }

        #endregion

        /// <summary>
        /// Gets/sets a value indicating whether <see cref="T:AB_SubBrowser"/> will be performing open operations. 
        /// Mainly, this will limit certain explorers that can open on the sub-browser.
        /// </summary>
        public bool ap_AllowOpen
        {
            get
            {
                return this._AllowOpen;
            }

            set
            {
                this._AllowOpen = value;
            }
        }

        private bool _UiLoaded = false;

        private bool _AllowOpen = true;

        #region ap_ModuleExplorer

        /// <summary>
        /// Gets/sets an <see cref="T:AB_ModuleExplorerBase"/> that houses this control.
        /// </summary>
        public AB_ModuleExplorerBase ap_ModuleExplorer { get; set; }

        #endregion

        #region ap_DoNotPerformIO

        /// <summary>
        /// Gets/sets a value indicating whether the current <see cref="T:AB_SubBrowser"/> should not perform I/O operations.
        /// </summary>
        public bool ap_DoNotPerformIO { get; set; }

        #endregion

        #region ap_SubBrowserToolBarTray

        /// <summary>
        /// Gets/sets an <see cref="T:AB_ToolBarTray"/> that houses command buttons for the current sub-browser.
        /// </summary>
        public AB_ToolBarTray ap_SubBrowserToolBarTray
        {
            get
            {
                return (AB_ToolBarTray)this.GetValue(ap_SubBrowserToolBarTrayProperty);
            }

            set
            {
                this.SetValue(ap_SubBrowserToolBarTrayProperty, value);
            }
        }

        public static readonly DependencyProperty ap_SubBrowserToolBarTrayProperty = DependencyProperty.Register(
            "ap_SubBrowserToolBarTray", typeof(AB_ToolBarTray), typeof(AB_SubBrowser), new PropertyMetadata(null));
        #endregion

        #region ap_InitializationArgs

        /// <summary>
        /// Gets/sets an <see cref="T:AB_VisualComponentInitializationArgs"/> holder object that holds information on how to 
        /// or how not to initialize the current <see cref="T:AB_SubBrowser"/>.
        /// </summary>
        public AB_VisualComponentInitializationArgs ap_InitializationArgs { get; set; }

        #endregion

        #region ap_SubBrowserLocation

        /// <summary>
        /// Gets/sets an <see cref="AB_ComponentLocation"/> that represents where the parent sub-browser is located.
        /// </summary>
        public AB_ComponentLocation ap_SubBrowserParentComponentLocation { get; set; }

        #endregion

        #region Events...

        public event ad_SubBrowserProcessCommand ae_BeforeSubBrowserProcessCommand;

        public event ad_SubBrowserProcessCommand ae_AfterSubBrowserProcessCommand;
        #endregion

        static AB_SubBrowser()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AB_SubBrowser),
                new FrameworkPropertyMetadata(typeof(AB_SubBrowser)));
        }
        
        #region private members...

        private List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();

        private List<AB_MethodSignatureHelper> _MethodsToBeCalledAfterApplyTemplate = new List<AB_MethodSignatureHelper>();

        private bool _ModuleExplorerAddedToLayout = false;

        private Grid _LayoutRoot;

        private AB_MessageConsole _MessageConsole;

        private AB_MethodSignatureHelper _LoadRecordsMethod;

        private AB_ModuleEntity _SubBrowserModule;

        private AB_ModuleExplorerEntity _ModExpEntity;

        public static readonly DependencyProperty ap_ModuleExplorerInfoAreaIsVisibleProperty =
            DependencyProperty.Register("ap_ModuleExplorerInfoAreaIsVisible", typeof(bool), typeof(AB_SubBrowser), new PropertyMetadata(false));

        public static readonly DependencyProperty ap_ModuleExplorerHeaderIsVisibleProperty =
            DependencyProperty.Register("ap_ModuleExplorerHeaderIsVisible", typeof(bool), typeof(AB_SubBrowser), new PropertyMetadata(false));

        private bool _Disposed = false;
        #endregion

        private AB_Browser _TempBrowser;

        #region Methods...

        public AB_SubBrowser(AB_MessageConsole messageConsole)
        {
            this._MessageConsole = messageConsole;
            this.ap_ModuleExplorerInfoAreaIsVisible = true;
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
            this.Loaded += this.AB_SubBrowser_Loaded;
            this.IsVisibleChanged += this.AB_SubBrowser_IsVisibleChanged;
            this.KeyDown += this.AB_SubBrowser_KeyDown;
        }

        #region am_clear_subBrowser

        /// <summary>
        /// Clears all records from the current <see cref="T:AB_SubBrowser"/>'s Detail pane.
        /// </summary>
        public void am_ClearSubBrowser()
        {
            if(this.ap_ModuleExplorer != null)
            {
                this.ap_ModuleExplorer.am_ClearContentWindow();
            }
        }

        #endregion

        #region AB_SubBrowser_Loaded

        private void AB_SubBrowser_Loaded(object sender, RoutedEventArgs e)
        {
            this.am_Instantiate();
        }

        #endregion

        #region am_instantiate

        /// <summary>
        /// Ensure that all properties required for the functioning of this <see cref="T:AB_SubBrowser"/> are properly instantiated.
        /// </summary>
        internal void am_Instantiate()
        {
            // Call apply template..
            if(this.VisualChildrenCount == 0)
            {
                this.ApplyTemplate();
            }

            this._UiLoaded = true;

            foreach(AB_MethodSignatureHelper helper in this._MethodsToBeCalled)
            {
                helper.ap_MethodSignature.Invoke(this, helper.ap_Parameters);
            }

            this._MethodsToBeCalled.Clear();
        }
        #endregion

        #region ap_EmbedToolBarTrayInModuleExplorer

        /// <summary>
        /// Marks whether or not <see cref="P:AB_SubBrowser.ap_SubBrowserToolBarTray"/> will be integrated into the <see cref="T:AB_ModuleExplorerBase"/>'s toolbar tray.
        /// </summary>
        public bool ap_EmbedToolBarTrayInModuleExplorer { get; set; }

        #endregion

        /// <summary>
        /// Gets/sets a value indicating whether to show the information area of the <see cref="T:AB_ModuleExplorerBase"/> of the <see cref="T:AB_SubBrowser"/>.
        /// </summary>
        public bool ap_ModuleExplorerInfoAreaIsVisible
        {
            get
            {
                return (bool)this.GetValue(ap_ModuleExplorerInfoAreaIsVisibleProperty);
            }

            set
            {
                this.SetValue(ap_ModuleExplorerInfoAreaIsVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets/sets a value indicating whether to show the header area.
        /// </summary>
        public bool ap_ModuleExplorerHeaderIsVisible
        {
            get
            {
                return (bool)this.GetValue(ap_ModuleExplorerHeaderIsVisibleProperty);
            }

            set
            {
                this.SetValue(ap_ModuleExplorerHeaderIsVisibleProperty, value);
            }
        }

        public bool ap_IsStandloneContentPresenter { get; set; }
        #region am_OnModuleExplorerCreated

        protected virtual void am_OnModuleExplorerCreated()
        {
            Binding binding = new Binding("ap_ModuleExplorerInfoAreaIsVisible")
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = new AB_BooleanToVisibilityConverter()
            };

            this.ap_ModuleExplorer.SetBinding(AB_ModuleExplorerBase.ap_ModuleInfoDockPanelVisibilityProperty, binding);

            Binding binding2 = new Binding("ap_ModuleExplorerHeaderIsVisible")
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = new AB_BooleanToVisibilityConverter()
            };

            this.ap_ModuleExplorer.SetBinding(AB_ModuleExplorerBase.ap_HeaderVisibilityProperty, binding2);
        }
        #endregion

        #region AB_SubBrowser_IsVisibleChanged

        private void AB_SubBrowser_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(!this._UiLoaded)
            {
                return;
            }

            if((bool)e.NewValue)
            {
                try
                {
                    if(this._LoadRecordsMethod != null)
                    {
                        this._LoadRecordsMethod.ap_MethodSignature.Invoke(this, this._LoadRecordsMethod.ap_Parameters);
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region OnApplyTemplate

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            try
            {
                this._LayoutRoot = this.Template.FindName("PART_LayoutRoot", this) as Grid;

                // Create the default tool bar tray if it is null...
                if(this.ap_SubBrowserToolBarTray == null)
                {
                    this.ap_SubBrowserToolBarTray = this.am_CreateDefaultSubBrowserToolBarTray();
                }

                if(this.ap_SubBrowserToolBarTray != null)
                {
                    this.ap_SubBrowserToolBarTray.ae_CommandClicked += this.toolBarTray_CommandClicked;
                }

                if(this._LayoutRoot != null && this.ap_ModuleExplorer != null && !this._ModuleExplorerAddedToLayout)
                {
                    this._ModuleExplorerAddedToLayout = true;
                    Grid.SetRow(this.ap_ModuleExplorer, 1);
                    this._LayoutRoot.Children.Add(this.ap_ModuleExplorer);

                    this.ap_ModuleExplorer.ap_CommandBarHost = this.ap_SubBrowserToolBarTray;
                }
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region am_CreateDefaultSubBrowserToolBarTray

        protected virtual AB_ToolBarTray am_CreateDefaultSubBrowserToolBarTray()
        {
            return new AB_ToolBarTray
            {
                ap_ShowMenuCommandBars = false,
                Height = 25,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0)
            };
        }
        #endregion

        public event EventHandler ae_SubBrowserLoaded;

        #region am_LoadSubBrowser...

        /// <summary>
        /// Loads the <see cref="T:AB_SubBrowser"/> using the <see cref="P:AB_StandardBaseInterfaceEntity.ModuleNumber"/> and <see cref="P:AB_StandardBaseInterfaceEntity.ReferenceID"/> of the <see cref="T:AB_StandardBaseInterfaceEntity"/> that created this sub-browser.
        /// </summary>
        /// <param name="SB_InterfaceEntity">An <see cref="T:AB_StandardBaseInterfaceEntity"/> that created the <see cref="T:AB_SubBrowser"/> which loaded this control.</param>
        public void am_LoadSubBrowser(AB_StandardBaseInterfaceEntity SB_InterfaceEntity)
        {
            this.am_LoadSubBrowser(SB_InterfaceEntity.ModuleNumber, SB_InterfaceEntity.ReferenceID);
        }

        /// <summary>
        /// Loads the <see cref="T:AB_SubBrowser"/> using the <paramref name="ModuleNumber"/> supplied.
        /// </summary>
        /// <param name="ModuleNumber">The module number of the module that has records that need to be seen in the explorer bar.</param>
        /// <param name="SBInterfaceReferenceID">The ID of the record that invoked this interface.</param>
        public void am_LoadSubBrowser(int ModuleNumber, string SBInterfaceReferenceID)
        {
            this.am_LoadSubBrowser(ModuleNumber, ModuleExplorerDefaultCommandID, SBInterfaceReferenceID);
        }

        /// <summary>
        /// Loads the <see cref="T:AB_SubBrowser"/> using the <paramref name="ModuleNumber"/> and <see cref="P:AB_ModuleExplorerEntity.ModuleExplorerCommandID"/> supplied.
        /// </summary>
        /// <param name="ModuleNumber">The module number of the module that has records that need to be seen in the explorer bar.</param>
        /// <param name="ModuleExplorerCommandID">The CommandID for the <see cref="T:AB_ModuleExplorerEntity"/> that will be used for this explorer. 
        /// If left empty or if set to set as "DEFAULT", this method will load the <breadcrumb title="Default Module Explorer" help="Only one Module Explorer can be flagged as default for the current module entity and is the one that is loaded by default when performing an operation." navigateURL="HelpPage.aspx?helpID=DEfAULT_MODULE_EXPLORER"/> for the module.
        /// </param>
        /// <param name="SBInterfaceReferenceID">The ID of the record that invoked this interface.</param>
        public void am_LoadSubBrowser(int ModuleNumber, string ModuleExplorerCommandID, string SBInterfaceReferenceID)
        {
            // Set the cursor to wait cursor
            AB_SystemController.ap_SystemPropertyMethods.am_SetBrowserMouseCursor(this, Cursors.Wait);
            this._SubBrowserModule = AB_FrameworkViewModel.am_GetModuleEntity(ModuleNumber);

            if(this._SubBrowserModule == null)
            {
                MessageBox.Show(string.Concat("Cannot find Module entity for ", ModuleNumber, " SubBrowser cannot load..."));

                // Restore the mouse cursor
                AB_SystemController.ap_SystemPropertyMethods.am_SetBrowserMouseCursor(this, null);
                return;
            }

            if(string.IsNullOrEmpty(ModuleExplorerCommandID) || ModuleExplorerCommandID == ModuleExplorerDefaultCommandID)
            {
                ModuleExplorerCommandID = this._SubBrowserModule.DefaultCommandID;
            }

            AB_ModuleExplorerEntity me = this._SubBrowserModule.ModuleExplorers.FirstOrDefault(o => o.ModuleExplorerCommandID == ModuleExplorerCommandID);

            if(me != null)
            {
                this._ModExpEntity = me;
            }

            this._TempBrowser = new AB_Browser
            {
                ap_MessageConsole = this._MessageConsole,
                ap_BrowserLocation = AB_ComponentLocation.DRABEVIK
            };

            this.ap_InitializationArgs = new AB_VisualComponentInitializationArgs(AB_ComponentRole.EXPLORERFRAMEWORK, AB_ComponentLocation.SUBBROWSER, this.ap_SubBrowserParentComponentLocation, this.ap_SubBrowserToolBarTray, this._TempBrowser, this._SubBrowserModule)
            {
                ap_ModuleExplorerEntity = this._ModExpEntity
            };

            AB_VisualComponentInitializationArgs iArgs = this.ap_InitializationArgs;
            iArgs.ap_DoNotPerformIO = this.ap_DoNotPerformIO;

            // if the module explorer has already been instantiated in the Browser cache, 
            // we should not display the loader..
            iArgs.ap_DisplayLoadingInformationPopup = !this._FrameworkViewModel.am_IsDataCached(this._ModExpEntity, this._SubBrowserModule);

            AB_ModuleExplorerBase previousExplorer = this.ap_ModuleExplorer;
            this.ap_ModuleExplorer = this.ap_InitializationArgs.ap_Browser.am_CreateModuleExplorer(iArgs.ap_ModuleEntity, iArgs.ap_ModuleExplorerEntity, iArgs);
            this.ap_ModuleExplorer.am_CreateSubBrowserExplorerBarAndContentWindow(this._ModExpEntity, ModuleNumber, SBInterfaceReferenceID);

            if(!iArgs.ap_DisplayLoadingInformationPopup && this.ap_ModuleExplorer.ap_ContentWindow != null && this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray != null)
            {
                this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked += this.toolBarTray_CommandClicked;
            }

            if(previousExplorer != null && previousExplorer != this.ap_ModuleExplorer)
            {
                previousExplorer.ae_SearchStarted -= this.ap_ModuleExplorer_ae_SearchStarted;

                if(this._LayoutRoot != null)
                {
                    this._LayoutRoot.Children.Remove(previousExplorer);
                }

                previousExplorer.Dispose();
                this._ModuleExplorerAddedToLayout = false;
            }

            if(this._LayoutRoot != null && !this._ModuleExplorerAddedToLayout)
            {
                this._ModuleExplorerAddedToLayout = true;
                Grid.SetRow(this.ap_ModuleExplorer, 1);
                this._LayoutRoot.Children.Add(this.ap_ModuleExplorer);
            }

            if(iArgs.ap_DisplayLoadingInformationPopup)
            {
                AB_ModuleExplorerBase moduleExplorer = this.ap_ModuleExplorer;
                AB_SelectModuleCommandBarsInputArgs cbArgs = new AB_SelectModuleCommandBarsInputArgs(iArgs.ap_ModuleEntity, AB_DataPropertyController.ap_SystemNumber, iArgs.ap_ModuleEntity.ApplicationNumber, iArgs.ap_ModuleEntity.ModuleNumber, "SYSTEM") { ap_UserState = moduleExplorer };
                cbArgs.ap_SelectCommandBarsForAllLocations = true;
                AB_SelectAllModuleInfoInputArgs inArgs = new AB_SelectAllModuleInfoInputArgs
                {
                    ap_ApplicationNumber = iArgs.ap_ModuleEntity.ApplicationNumber,
                    ap_ClientType = "WPF",
                    ap_DetailSbInterfaceName = iArgs.ap_ModuleEntity.DetailComponentName,
                    ap_ExplorerBarComponentName = iArgs.ap_ModuleExplorerEntity.ExplorerBarComponent,
                    ap_ModuleEntity = iArgs.ap_ModuleEntity,
                    ap_ModuleExplorerEntity = iArgs.ap_ModuleExplorerEntity,
                    ap_ModuleNumber = iArgs.ap_ModuleEntity.ModuleNumber,
                    ap_SbInterfaceNameForLoadingSubBrowsers = iArgs.ap_ModuleExplorerEntity.ContentWindowComponent,
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ap_UserID = AB_DataPropertyController.ap_Username,
                    ap_CommandBarLocation = SubBrowserCommandBarLocation,
                    ap_UserState = new object[] { moduleExplorer, cbArgs }
                };
                this._FrameworkViewModel.am_SelectAllModuleInfoAsync(inArgs);
            }
            else
            {
                this._CompleteLoadingOfSubBrowser();
            }
        }
        #endregion

        #region _LoadModuleExplorer

        private void _LoadModuleExplorer(AB_VisualComponentInitializationArgs InitArgs)
        {
            this._ModuleExplorerAddedToLayout = true;
            Grid.SetRow(this.ap_ModuleExplorer, 1);
            this._LayoutRoot.Children.Add(this.ap_ModuleExplorer);

            if(InitArgs.ap_DisplayLoadingInformationPopup)
            {
                AB_ModuleExplorerBase me = this.ap_ModuleExplorer;
                AB_SelectModuleCommandBarsInputArgs cbArgs = new AB_SelectModuleCommandBarsInputArgs(InitArgs.ap_ModuleEntity, AB_DataPropertyController.ap_SystemNumber, InitArgs.ap_ModuleEntity.ApplicationNumber, InitArgs.ap_ModuleEntity.ModuleNumber, "SYSTEM") { ap_UserState = me };
                cbArgs.ap_SelectCommandBarsForAllLocations = true;
                AB_SelectAllModuleInfoInputArgs inArgs = new AB_SelectAllModuleInfoInputArgs
                {
                    ap_ApplicationNumber = InitArgs.ap_ModuleEntity.ApplicationNumber,
                    ap_ClientType = "WPF",
                    ap_DetailSbInterfaceName = InitArgs.ap_ModuleEntity.DetailComponentName,
                    ap_ExplorerBarComponentName = InitArgs.ap_ModuleExplorerEntity.ExplorerBarComponent,
                    ap_ModuleEntity = InitArgs.ap_ModuleEntity,
                    ap_ModuleExplorerEntity = InitArgs.ap_ModuleExplorerEntity,
                    ap_ModuleNumber = InitArgs.ap_ModuleEntity.ModuleNumber,
                    ap_SbInterfaceNameForLoadingSubBrowsers = InitArgs.ap_ModuleExplorerEntity.ContentWindowComponent,
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ap_UserID = AB_DataPropertyController.ap_Username,
                    ap_CommandBarLocation = SubBrowserCommandBarLocation,
                    ap_UserState = new object[] { me, cbArgs }
                };
                this._FrameworkViewModel.am_SelectAllModuleInfoAsync(inArgs);
            }
            else
            {
                this._CompleteLoadingOfSubBrowser();
            }
        }
        #endregion

        #region _fwVm_ae_SelectAllModuleInfoCompleted

        private void _fwVm_ae_SelectAllModuleInfoCompleted(AB_SelectAllModuleInfoReturnArgs RetArgs)
        {
            if(this.ap_ModuleExplorer != null)
            {
                this.ap_ModuleExplorer.am_ModuleInfoLoadingComplete();

                if(this.ap_ModuleExplorer.ap_ContentWindow != null && this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray != null)
                {
                    this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked -= this.toolBarTray_CommandClicked;
                    this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray.ae_CommandClicked += this.toolBarTray_CommandClicked;
                }

                this._CompleteLoadingOfSubBrowser();
            }
        }
        #endregion

        #region _CompleteLoadingOfSubBrowser

        private void _CompleteLoadingOfSubBrowser()
        {
            // Restore the mouse cursor
            AB_SystemController.ap_SystemPropertyMethods.am_SetBrowserMouseCursor(this, null);

            if(!this._UiLoaded)
            {
                this._MethodsToBeCalled.Add(new AB_MethodSignatureHelper(null, MethodInfo.GetCurrentMethod()));
                return;
            }

            this.am_OnModuleExplorerCreated();

            if(this.ae_SubBrowserLoaded != null)
            {
                this.ae_SubBrowserLoaded(this, new EventArgs());
            }

            if(this.ap_ModuleExplorer.ap_LoadCommandBarsWhenSubBrowser)
            {
                AB_SelectModuleCommandBarsReturnArgs cbArgs;
                AB_SelectModuleCommandBarsInputArgs cbInArgs = new AB_SelectModuleCommandBarsInputArgs(this._SubBrowserModule, AB_DataPropertyController.ap_SystemNumber, this._SubBrowserModule.ModuleNumber, SubBrowserCommandBarLocation);

                cbArgs = this._FrameworkViewModel.am_SelectModuleCommandBars(cbInArgs);

                if(this.ap_ModuleExplorer.ap_ContentWindow != null)
                {
                    AB_ToolBarTray toolBarTray = this.ap_ModuleExplorer.ap_ContentWindow.ap_DataPresenter.ap_ToolBarTray;
                    List<ToolBar> toolBars = toolBarTray.ToolBars.ToList();
                    toolBarTray.am_LoadCommandBars(cbArgs.ap_RecordSet, SubBrowserCommandBarLocation, true, this.ap_ModuleExplorer);

                    foreach(ToolBar ter in toolBars)
                    {
                        toolBarTray.am_AddToolbar(ter);
                    }

                    toolBars.Clear();

                    this.ap_ModuleExplorer.ap_CommandBarHost.am_LoadCommandBars(cbArgs.ap_RecordSet, SubBrowserCommandBarLocation, false, null);
                    this.ap_ModuleExplorer.ap_ContentWindow.am_LoadContextMenuItems(cbArgs.ap_RecordSet);

                    if(this.ap_ModuleExplorer.ap_CurrentInitializationArgs != null
                        && this.ap_ModuleExplorer.ap_CurrentInitializationArgs.ap_CommandBarHost != null
                        && !this.ap_ModuleExplorer.ap_CurrentInitializationArgs.ap_CommandBarHost.ap_IsLoaded)
                    {
                        this.ap_ModuleExplorer.ap_CurrentInitializationArgs.ap_CommandBarHost.am_LoadCommandBars(cbArgs.ap_RecordSet, SubBrowserCommandBarLocation, false, null);
                    }

                    // Because the command bars for the sub browser are hosted on the
                    // ap_ModuleExplorerBase object, the sub browser will not know of the command that it
                    // owns. Call the ap_ToolBarTray.am_SetCommandVisualState method to update visual state...
                    if(!this._AllowOpen)
                    {
                        AB_CommandState vState = new AB_CommandState("OPEN", true, false, false);
                        toolBarTray.am_SetCommandVisualState(vState, null);

                        vState = new AB_CommandState("OPEN_MODAL", true, false, false);
                        toolBarTray.am_SetCommandVisualState(vState, null);

                        vState = new AB_CommandState("OPENWITHOUTFETCH", true, false, false);
                        toolBarTray.am_SetCommandVisualState(vState, null);
                    }


                    toolBarTray.ae_CommandClicked -= this.toolBarTray_CommandClicked;
                    toolBarTray.ae_CommandClicked += this.toolBarTray_CommandClicked;
                    toolBarTray.am_ZeroSelected();

                    // Now, refresh the data presenter buttons all over
                    this.ap_ModuleExplorer.ap_ContentWindow.am_AfterCommandBarsLoaded();
                }
            }
            else
            {
                // Hide the module explorer toolbar tray in the sub browser
                this.ap_SubBrowserToolBarTray.Visibility = Visibility.Collapsed;
            }

            System.String referenceID = this.ap_ModuleExplorer.ap_SBInterfaceReferenceID;
            AB_ModuleExplorerViewEntity viewEntity = this.ap_ModuleExplorer.ap_ModuleExplorerEntity.ModuleExplorerViews.FirstOrDefault(v => string.Equals(v.ReferenceExtension, referenceID) && v.DefaultView);

            if(viewEntity != null && viewEntity.ShowComponent && this.ap_ModuleExplorer.ap_ExplorerBar != null)
            {
                this.ap_ModuleExplorer.ap_ExplorerBarColumnWidth = new GridLength(0, GridUnitType.Pixel);
                this.ap_ModuleExplorer.am_ProcessCommand(new AB_Command("SEARCH", "SEARCH"), new RoutedEventArgs());
            }

            // Load records if this._LoadRecordsMethod is not null...
            if(this._LoadRecordsMethod != null)
            {
                this._LoadRecordsMethod.ap_MethodSignature.Invoke(this, this._LoadRecordsMethod.ap_Parameters);
            }

            // Showing the header area when packaged in a standalone content presenter is not wanted.
            if(!this.ap_IsStandloneContentPresenter)
            {
                if(this.ap_ModuleExplorer != null)
                {
                    this.ap_ModuleExplorer.ap_HeaderVisibility = Visibility.Visible;
                }
            }

            this.ap_ModuleExplorer.ae_SearchStarted += this.ap_ModuleExplorer_ae_SearchStarted;
        }
        #endregion

        /// <summary>
        /// Triggered when <see cref="T:AB_SubBrowser"/> fires off a search to populate its explorer bar.
        /// </summary>
        public event EventHandler ae_SearchStarted;

        /// <summary>
        /// Triggered when <see cref="T:AB_SubBrowser"/> fires off a search to populate its explorer bar.
        /// </summary>
        /// <param name="sender">An <see cref="T:AB_SubBrowser"/> that has fired off a search.</param>
        /// <param name="e">An <see cref="T:EventArgs"/> nullable holder object that carry null or empty values.</param>
        private void ap_ModuleExplorer_ae_SearchStarted(object sender, EventArgs e)
        {
            if(this.ae_SearchStarted != null)
            {
                this.ae_SearchStarted(this, e);
            }
        }

        #region am_LoadChildRecords

        /// <summary>
        /// Fires off a search to load records for this <see cref="T:AB_SubBrowser"/> in the explorer using the supplied <paramref name="parentKeys"/>.
        /// </summary>
        /// <param name="searchParentKeys">Parent keys, in <see cref="T:AB_KeyValueHolder"/> structures that were used to load records into the explorer bar.</param>
        /// <param name="parentKeys">Parent keys in <see cref="T:AB_KeyValueHolder"/> structures that will be used in all UD operations for this sub-browser.</param>
        /// <param name="loadImmediately">Flag to indicate if records need to be fetched and loaded before the parent view changes.</param>
        public void am_LoadChildRecords(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys, System.Boolean loadImmediately = false)
        {
            this._SearchParentKeys = searchParentKeys;
            this.ap_ParentKeys = parentKeys;

            if(loadImmediately == false)
            {
                if(this.ap_ModuleExplorer == null || this.IsVisible == false)
                {
                    this._LoadRecordsMethod = new AB_MethodSignatureHelper(new object[] { searchParentKeys, parentKeys, false }, MethodInfo.GetCurrentMethod());
                    return;
                }

                this._LoadRecordsMethod = null;
            }
            else
            {
                if(this.ap_ModuleExplorer == null)
                {
                    this._LoadRecordsMethod = new AB_MethodSignatureHelper(new object[] { searchParentKeys, parentKeys, true }, MethodInfo.GetCurrentMethod());
                    return;
                }

                this._LoadRecordsMethod = null;
            }

            this.ap_ModuleExplorer.am_LoadSubBrowserChildRecords(searchParentKeys, parentKeys);
        }
        #endregion

        #region am_GetViewModel

        internal AB_ViewModel am_GetViewModel()
        {
            if(this.ap_ModuleExplorer == null || this.ap_ModuleExplorer.ap_ContentWindow == null)
            {
                return null;
            }

            return this.ap_ModuleExplorer.ap_ContentWindow.am_GetViewModel();
        }
        #endregion

        #region am_GetSelectInputArgs

        internal AB_SelectInputArgs am_GetSelectInputArgs()
        {
            if(this.ap_ModuleExplorer.ap_ExplorerBar == null)
            {
                return null;
            }

            this.ap_ModuleExplorer.am_LoadSubBrowserChildRecords(this._SearchParentKeys, this.ap_ParentKeys, false);
            return this.ap_ModuleExplorer.ap_ExplorerBar.am_GetSelectArgs(null);
        }
        #endregion

        #region toolBarTray_CommandClicked

        private void toolBarTray_CommandClicked(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, string CommandID)
        {
            AB_Command cmd = new AB_Command(CommandBarElement);

            if(this.ae_BeforeSubBrowserProcessCommand != null)
            {
                this.ae_BeforeSubBrowserProcessCommand(this, cmd, e);
            }

            if(e.Handled)
            {
                return;
            }

            if(this.ap_ModuleExplorer != null && !e.Handled)
            {
                this.ap_ModuleExplorer.am_ProcessCommand(cmd, e);
            }

            if(e.Handled)
            {
                return;
            }

            if(this.ae_AfterSubBrowserProcessCommand != null)
            {
                this.ae_AfterSubBrowserProcessCommand(this, cmd, e);
            }
        }
        #endregion

        #region AB_SubBrowser_KeyDown

        private void AB_SubBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            String shortcutCombo = AB_ShortcutHelper.am_GetShortcutCombo(e);

            if(string.IsNullOrEmpty(shortcutCombo))
            {
                return;
            }

            // If the shortcut combo is handled by any ui control, return..
            if(AB_ShortcutHelper.am_IsShortcutHandledByControls(shortcutCombo))
            {
                return;
            }

            this.am_KeyCombinationInvoked(shortcutCombo, e);
        }
        #endregion

        #region am_KeyCombinationInvoked

        public virtual void am_KeyCombinationInvoked(String ShortcutCombo, KeyEventArgs e)
        {
            if(this.ap_SubBrowserToolBarTray != null)
            {
                this.ap_SubBrowserToolBarTray.am_HandleUserShortCutKey(ShortcutCombo, e);
            }
        }
        #endregion

        #region IDispose
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean Disposing)
        {
            if(!this._Disposed)
            {
                this._Disposed = true;

                if(Disposing)
                {
                    // remove any children in the subbrowser tool bar tray
                    if(this.ap_SubBrowserToolBarTray != null)
                    {
                        this.ap_SubBrowserToolBarTray.am_RemoveAllCmdBars();
                        this.ap_SubBrowserToolBarTray = null;
                    }

                    if(this.ap_ModuleExplorer != null)
                    {
                        this.ap_ModuleExplorer.Dispose();

                        this.ap_ModuleExplorer = null;
                    }

                    if(this._TempBrowser != null)
                    {
                        this._TempBrowser.Dispose();
                        this._TempBrowser = null;
                    }
                }
            }
        }

        ~AB_SubBrowser()
        {
            this.Dispose(false);
        }
        #endregion

        public delegate void ad_SubBrowserProcessCommand(AB_SubBrowser sender, AB_Command Command, RoutedEventArgs e);
        #endregion
    }
}
