/*
 * Hosts one module's content inside a WPF control: a data presenter (grid, list or tree list), a
 * preview pane split off by a grid splitter, and a sub-browser tab host. Both constructors end in
 * one shared setup routine. It applies the style resource, builds the context menus, picks the
 * main detail type, creates and binds the tab host, builds the data presenter and then subscribes
 * to view-model and detail-holder events. For a modal multi-return search-and-select it also
 * builds a second add/remove presenter. The Loaded handler runs one-time initialization,
 * OnApplyTemplate wires the named template parts, and the splitter events move the preview pane
 * between normal, minimized and maximized sizes.
 */
using System;
using System.Timers;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.OfficeInterop;
using Dragablz;
using ObjectPartitioner = System.Collections.Concurrent.Partitioner;
using OBMERA.Core.NORSAVAN.OfficeInterop;
using AB_StandardBaseInterfaceEntity = OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity;

namespace OBMERA.Core.WPF.Base
{
	public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
	{
		#region Properties
        private string _Guid;
        public string ap_Guid
        {
            get
            {
                // The identifier is generated on the first read and then kept, so every later read
                // on the same instance returns the same string.
                if (String.IsNullOrEmpty(_Guid))
                    _Guid = Guid.NewGuid().ToString();
                return _Guid;
            }
        }

		private readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

		private Type _SubBrowserTabHostType;
		/// <summary>
		/// Get or set the type to be used to start the TabHost ie : show sub browser content
		/// Defaults to using the instance as defined in the Module.TabControl.* config settings to 
		/// a default of TabControl(OBMERA) but can be changed by setting this property before the control initializes
		/// </summary>
		public Type ap_SubBrowserTabControlType
		{
			get
			{
				if (_SubBrowserTabHostType == null)
				{
					// The resolved type is cached. If config resolution yields null, the field
					// stays null and the next read tries again.
					_SubBrowserTabHostType = AB_AssemblyHelper.am_GetAssemblyTypeFromConfig("Module.TabControl.AssemblyName", "Module.TabControl.ClassName");
				}
				return _SubBrowserTabHostType;

			}
			set { _SubBrowserTabHostType = value; }
		}

		/// <summary>
		/// This method returns the ITabHost associated with this module
		/// in case of error we use the default tab control
		/// </summary>
		/// <returns>new ITabHost interface</returns>
		protected virtual AB_ITabHost am_CreateSubBrowserTabHost()
		{
			AB_ITabHost retval = null;
			// Any exception from creating the configured type is logged as a warning and swallowed
			// rather than rethrown.
			try
			{
				retval = AB_AssemblyHelper.am_CreateInstance<AB_ITabHost>(ap_SubBrowserTabControlType);
			}
			catch (Exception ex)
			{
				ex.am_LogException(AB_LogLevel.Warning);
			}
			// Falling back to AB_TabControl when creation failed or produced null means callers
			// always get a host back.
			if (retval == null)
				retval = new AB_TabControl();

			return retval;
		}

		/// <summary>
		/// Each call creates a new host and binds the three sub-browser properties of this control
		/// to that host instance.
		/// </summary>
		protected virtual void am_SetupSubBrowserTabHost()
		{
			ap_SubBrowserTabControl = am_CreateSubBrowserTabHost();
			ap_SubBrowserTabControl.ae_SelectionChanged += ap_SubBrowserTabControl_SelectionChanged;

			// A two-way binding with a PropertyChanged trigger writes a visibility change made on
			// this control straight through to the tab host, and the other way round.
			var binding = new Binding("Visibility")
			{
				Source = ap_SubBrowserTabControl,
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			};
			SetBinding(ap_SubBrowserTabControlVisibilityProperty, binding);

			binding = new Binding("ap_TabItems")
			{
				Source = ap_SubBrowserTabControl,
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			};
			SetBinding(ap_SubBrowserTabItemsProperty, binding);

			// No UpdateSourceTrigger is set here, so the target property's own default decides
			// when a selection is written back to the host.
			binding = new Binding("ap_SelectedItem")
			{
				Source = ap_SubBrowserTabControl,
				Mode = BindingMode.TwoWay
			};
			SetBinding(ap_SubBrowserTabControlSelectedItemProperty, binding);
		}

        /// <summary>
        /// Stays true until OnApplyTemplate has run to its end for the first time.
        /// </summary>
        private Boolean _InitialLoad = true;
		private Boolean _ShowMessagePopupForDataGridValdiationErrors = true;

        internal int ap_DefaultSubBrowserIndex = 0;
		private int _MaxCount = 25;

		private AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
		private AB_ParentKeyGetter _ParentKeyGetter = new AB_ParentKeyGetter();

        private readonly Dictionary<int, object> _SubBrowserContentDictionary = new Dictionary<int, object>();

		protected Boolean ap_MultipleSearchAndSelectAddOnDoubleClick = true;
		protected Dictionary<string, DataGridColumn> ap_OverrideColumnDictionary = new Dictionary<string, DataGridColumn>();

		private Dictionary<AB_BusinessObjectEntityBase, AB_BusinessObjectEntityBase> _ExistingDirtyRecords = new Dictionary<AB_BusinessObjectEntityBase, AB_BusinessObjectEntityBase>();

        private Dictionary<Int32, AB_UserStateHelper> _IncompleteOperations = new Dictionary<Int32, AB_UserStateHelper>();

		private Boolean _IsLoaded;
		private ObservableCollection<AB_ColumnOverrideContainer> _DataGridColumnOverrides;
		private AB_ViewModel _ViewModel;
		private Boolean? _ShowSearchTotalRecordCount;
		private Boolean? _UseNativeGridSorting;

		protected AB_ModuleExplorerViewEntity ap_currentView;
		protected AB_BusinessObjectEntityBase ap_currentSearchEntity;
		protected Boolean ap_FilterVar;
		protected String ap_ReturnCode;
		protected Boolean ap_prevRecord;
		protected Boolean ap_moreRecord;
		protected String ap_completionStatus;
		protected AB_SearchMethods ap_SearchMethod;
		protected Boolean ap_SubBrowsersLoaded;
		protected Type ap_MainDetailType;
		protected Type ap_CurrentDetailType;
		private List<AB_ModuleDetailDefinition> _ModuleDetails;
		protected AB_DetailsHolder ap_MainDetailHolder;
		protected Boolean ap_ContextMenuLoaded;
		protected Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps;
		protected ObservableCollection<AB_StandardBaseInterfaceEntity> ap_SBcollection;
		private Dictionary<string, AB_DetailBase> _PreviewDetails;
		private Boolean _DoNotRefresh;
		private Boolean _FirstTimeBack;
		private AB_BusinessObjectEntityBase _NewEntity;
		private AB_BusinessObjectEntityBase _PotentialSelectedEntity;
		protected Button ap_bAdd;
		protected Button ap_bRemove;
		protected Button ap_bReset;
		protected Button ap_bAccept;
		private AB_BusinessObjectEntityBase _infoEntityBacker;
		private Boolean? _UseDataPresenterBase;
		private IList _PontentialSelectedItems;
		private int _StyleCounter;
		private Collection<AB_StyleHolder> _DataPresentationStyles;
		private ObservableCollection<AB_IDataContainer> _DataContainers;
		private GridLength? _PreviewPaneHeightBeforeBeingHidden;
		public Type[] ap_DetailTypesToListenForRecordIO;

		/// <summary>
		/// Reads the role from ap_InitializationArgs on every call rather than from
		/// ap_ContentWindowRole, and throws a plain Exception when the args are null.
		/// </summary>
		public AB_ComponentRole ap_ComponentRole
		{
			get
			{
				if (ap_InitializationArgs != null)
					return ap_InitializationArgs.ap_ComponentRole;

				throw new Exception("Cannot get ap_Componentrole due to ap_InitializationArgs being null");
			}
		}

		public ObservableCollection<AB_ColumnOverrideContainer> ap_DataGridColumnOverrides
		{
			get
			{
				// Created on first read, so callers never receive null and can add overrides at
				// any time.
				if (_DataGridColumnOverrides == null)
					_DataGridColumnOverrides = new ObservableCollection<AB_ColumnOverrideContainer>();
				return _DataGridColumnOverrides;
			}
		}

		protected Boolean ap_ShowMessagePopupForDataGridValidationErrors
		{
			get { return _ShowMessagePopupForDataGridValdiationErrors; }
			set { _ShowMessagePopupForDataGridValdiationErrors = value; }
		}

		public AB_ModuleEntity ap_ModuleEntity { get; set; }
		public String ap_ExplorerBarComponentString { get; set; }
		public String ap_ModuleExplorerCommandID { get; set; }
		public AB_StandardBaseInterfaceEntity ap_SBInterfaceEntity { get; set; }
		public List<AB_KeyValueHolder> ap_SearchParentKeys { get; set; }
		public List<AB_KeyValueHolder> ap_ParentKeys { get; set; }
		public AB_ComponentRole ap_ContentWindowRole { get; set; }
		protected Boolean ap_ShowPreviewPaneOnLoad { get; set; }
		protected Boolean ap_DelayNextSelectionChanged { get; set; }
		public AB_BusinessObjectEntityBase ap_SelectedEntity { get; protected set; }
		protected AB_DalType ap_DataAccessLayerType { get; set; }

		protected AB_ViewModel ap_ViewModel
		{
			get { return _ViewModel; }
			set
			{
				// Returning early on the same instance keeps the command-state handler from being
				// subscribed twice.
				if (value == _ViewModel)
					return;

				if (_ViewModel != null)
				{
					// The handler is detached from the outgoing view model so it no longer drives
					// this window's command state.
					_ViewModel.ae_RequestCommandStateChange -= _StateController_ae_RequestCommandStateChange;
				}

				_ViewModel = value;

				if (_ViewModel != null)
				{
					_ViewModel.ae_RequestCommandStateChange += _StateController_ae_RequestCommandStateChange;
					// ap_ModuleEntity is copied at assignment time. If ap_ModuleEntity changes
					// later, this setter does not push the new value.
					_ViewModel.ap_ModuleEntity = ap_ModuleEntity;
				}
			}
		}

		public AB_ViewModel am_GetViewModel()
		{
			return ap_ViewModel;
		}

		public int ap_RecordCount
		{
			// The count is derived from ap_ResultEntities and is 0 while that list is null. The
			// setter discards any value it is given.
			get { return ap_ResultEntities == null ? 0 : ap_ResultEntities.Count; }
			set { }
		}

		public int? ap_SearchTotalRecordCount { get; set; }

		#endregion Properties

		#region Constructors
		public AB_ContentWindowBase()
		{
			// No initialization args are available on this path, so role, location and
			// ap_InitializationArgs keep their defaults during the shared setup.
			_DoConstructorIndependantInit();
		}
        public AB_ContentWindowBase(AB_VisualComponentInitializationArgs initializationArgs)
		{
			// These assignments have to come before the shared setup, because it reads
			// ap_ContentWindowLocation, ap_ContentWindowRole and ap_InitializationArgs.
			// initializationArgs must not be null.
			ap_InitializationArgs             = initializationArgs;

			_CommandBarHost                   = initializationArgs.ap_CommandBarHost;
			ap_ContentWindowRole              = initializationArgs.ap_ComponentRole;
			ap_ContentWindowLocation          = initializationArgs.ap_ComponentLocation;
			ap_ModuleExplorerEntity           = initializationArgs.ap_ModuleExplorerEntity;
			ap_ModuleExplorerComponent        = initializationArgs.ap_ModuleExplorerBase;
			ap_ModuleEntity                   = initializationArgs.ap_ModuleEntity;

			ap_SubBrowserParentComponentLocation = initializationArgs.ap_SubBrowserParentComponentLocation;

			_DoConstructorIndependantInit();
		}

		private void _DoConstructorIndependantInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

			// A resource reference resolves dynamically and follows later changes to the resource.
			// ap_IsVertical swaps it for the vertical style.
			this.SetResourceReference(FrameworkElement.StyleProperty, "AB_ContentWindowBaseStyle");

			// Modal windows and search-and-select windows start with the preview pane hidden. All
			// other windows start with it shown.
			if (ap_ContentWindowLocation == AB_ComponentLocation.Modal || ap_ContentWindowRole == AB_ComponentRole.SearchAndSelect)
			{
				ap_ShowPreviewPaneOnLoad = false;
			}
			else
			{
				ap_ShowPreviewPaneOnLoad = true;
			}

			ap_CreateDetailPreviewTab = true;

			ap_CreateAuditPreviewTab = true;



			ap_ContextMenu = new ContextMenu();
			ap_ContextMenu.SetResourceReference(ItemsControl.ItemContainerStyleSelectorProperty, "AB_MenuItemStyleSelector");
			ap_ContextMenu.SetResourceReference(Control.BackgroundProperty, "AB_Brush_MenuBackgroundGradient");
			// The handler is attached to the routed MenuItem.ClickEvent on the menu itself, so one
			// handler covers every item, including items added later.
			ap_ContextMenu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(_ContextMenu_Click));
			ap_ContextMenu.Opened += ap_ContextMenu_Opened;

			// The header menu is only built when view settings are enabled. Otherwise this routine
			// leaves ap_HeaderContextMenu unset.
			if (AB_DataPropertyController.ap_EnableViewSettings)
			{
				ap_HeaderContextMenu = new ContextMenu();
				ap_HeaderContextMenu.SetResourceReference(ItemsControl.ItemContainerStyleSelectorProperty, "AB_MenuItemStyleSelector");
				ap_HeaderContextMenu.SetResourceReference(Control.BackgroundProperty, "AB_Brush_MenuBackgroundGradient");
				ap_HeaderContextMenu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(_HeaderContextMenu_Click));
			}

			// This virtual call is made from the base constructor. An override runs before the
			// derived class's own constructor body, so it must not depend on fields that body
			// sets. It may preset ap_MainDetailType, which the next check respects.
			am_SetParentProperties();

			if (ap_MainDetailType == null && ap_ModuleDetails.Count > 0)
			{
				// The detail with the lowest ap_RelationshipLevel becomes the main type. For
				// levels 2, 0, 1 the level-0 entry wins. OrderBy is stable, so on a tie the
				// earlier entry in the list wins.
				ap_MainDetailType = ap_ModuleDetails.OrderBy(o=>o.ap_RelationshipLevel).First().ap_DetailType;
			}
			ap_CurrentDetailType = ap_MainDetailType;

			// The order matters: the tab host, then the presenter, then its styles (only for
			// AB_DataPresenter), then the multi-module setup when there is more than one detail,
			// then the hook.
			am_SetupSubBrowserTabHost();
			_SetUpDataPresenter();

			if (ap_DataPresenter is AB_DataPresenter)
				_SetupDataPresentationStyles();

			if (ap_ModuleDetails.Count > 1)
				_SetUpDataPresenterForMultiModule();

			am_OnDataPresenterCreated();

			if (ap_ViewModel != null)
			{
				var entityType = ap_ViewModel.ap_EntityType;

				// The entity type needs a public parameterless constructor for Activator. If the
				// instance is not an AB_BusinessObjectEntityBase, the cast gives null and
				// ap_DaltavoBxName is left unset.
				var entity = Activator.CreateInstance(entityType) as AB_BusinessObjectEntityBase;
				if (entity != null)
					ap_DaltavoBxName = entity.am_GetDaltavoBxName();
			}


			// Events are hooked only after the presenter and detail types exist, since the hook
			// reads ap_MainDetailType and ap_ModuleDetails.
			am_HookIntoEvents();

			// WPF can raise Loaded more than once, for example when the control is re-parented, so
			// the handler guards with _IsLoaded.
			Loaded += _ContentWindowBase_Loaded;

			ap_PreviewPaneIsVisible = ap_ShowPreviewPaneOnLoad;
			if (ap_PreviewPaneIsVisible)
			{
				// The splitter sizes are only set when the pane starts visible. A hidden pane
				// keeps whatever sizes it already has.
				am_SetSplitterToNormalPosition();
			}

			// A modal search-and-select that can return several records gets a separate add/remove
			// presenter. It takes a 0.4 star share of its grid.
			if (ap_ContentWindowLocation == AB_ComponentLocation.Modal && ap_InitializationArgs.ap_IsMultipleReturnSearchAndSelect)
			{
				ap_AddRemoveVisibility = Visibility.Visible;
				ap_AddRemovePaneSize = new GridLength(0.4, GridUnitType.Star);

				if (ap_UseDataPresenterBase)
				{
					var dataPresenterBase = am_CreateDataPresenterBase(ap_InitializationArgs, ap_MainDetailType);

					var styles = ap_DataPresentationStyles;
					// Existing containers are cleared and replaced only when there are styles.
					// Each style becomes one container chosen by its TargetType, and styles for
					// any other target type are skipped.
					if (styles.Any())
					{
						dataPresenterBase.ap_DataContainers.Clear();
						foreach (var style in styles)
						{
							if(style.ap_Style.TargetType == typeof(DataGrid))
							{
								var dataContainer = new AB_DataGrid(dataPresenterBase)
								{
									ap_Style = style.ap_Style
								};

								dataPresenterBase.am_AddDataContainer(dataContainer, style.ap_IsDefault);
							}
							else if(style.ap_Style.TargetType == typeof(ListBox))
							{
								var dataContainer = new AB_ListBox(dataPresenterBase)
								{
									ap_Style = style.ap_Style
								};

								dataPresenterBase.am_AddDataContainer(dataContainer, style.ap_IsDefault);

							}
							else if (style.ap_Style.TargetType == typeof(DataPresentation.AB_TreeListView))
							{
								var dataContainer = new DataPresentation.AB_TreeListView
								{
									ap_Style = style.ap_Style
								};
								// The first tree-list style becomes ap_TreeList. Later tree-list
								// styles are only added as containers.
								if (dataPresenterBase.ap_TreeList == null)
									dataPresenterBase.ap_TreeList = dataContainer;
								dataPresenterBase.am_AddDataContainer(dataContainer, style.ap_IsDefault);
							}
						}

						// The first container that can filter becomes the default filter container
						// only when one exists. The search-and-select default is assigned either
						// way, so it can be null.
						var firstDataContainer = dataPresenterBase.ap_DataContainers.FirstOrDefault(x => x.am_CanFilterRecords());
						if (firstDataContainer != null)
						{
							dataPresenterBase.ap_DefaultFilterDataContainer = firstDataContainer;
						}
						dataPresenterBase.ap_DefaultSearchAndSelectDataContainer = firstDataContainer;
					}


					dataPresenterBase.ap_CurrentDataContainer = dataPresenterBase.ap_DefaultSearchAndSelectDataContainer;
					dataPresenterBase.ap_AddRemoveDataPresenter = true;
					ap_AddRemoveDataPresenter = dataPresenterBase;
				}
				else
				{
					AB_DataPresenter dataPresenter = am_CreateDataPresenter(ap_InitializationArgs, ap_MainDetailType);
					dataPresenter.ap_AddRemoveDataPresenter = true;
					ap_AddRemoveDataPresenter =  dataPresenter;
				}
				// The add/remove pane is preloaded with the entities that the caller passed as
				// already selected.
				am_SetMultipleSearchAndSelectRecords(ap_InitializationArgs.ap_InitialSelectedMultipleSearchAndSelectEntities);

				// Extended selection on the main presenter lets the user pick several rows to move
				// into the add/remove pane.
				ap_DataPresenter.ap_SelectionMode = SelectionMode.Extended;
			}

		}

        /// <summary>
        /// This hook runs after the main presenter is built, but before events are hooked and
        /// before any add/remove presenter exists.
        /// </summary>
        protected virtual void am_OnDataPresenterCreated()
        {

        }

        /// <summary>
        /// The framework view-model handlers are only attached when ap_ViewModel exists.
        /// ap_DetailTypesToListenForRecordIO is read during construction, so it only takes effect
        /// there if it is set by a field initializer or by an earlier override, or else if this
        /// method is called again.
        /// </summary>
        protected void am_HookIntoEvents()
        {
            if (ap_ViewModel != null)
            {
                ap_ViewModel.ae_SelectAsyncCompleted += ap_ViewModel_ae_SelectAsyncCompleted;
                ap_ViewModel.ae_UpdateAsyncCompleted += ap_ViewModel_ae_UpdateAsyncCompleted;
                ap_ViewModel.ae_InsertAsyncCompleted += ap_ViewModel_ae_InsertAsyncCompleted;

                _FrameworkViewModel.ae_SelectSbInterfaceCompleted += _FrameworkViewModel_AB_SelectSbInterfaceCompleted;
                _FrameworkViewModel.ae_SaveUserViewCompleted += _FrameworkViewModel_ae_SaveUserViewCompleted;
            }
            if (ap_MainDetailType != null)
            {
                ap_MainDetailHolder = AB_DetailController.am_GetDetailsHolderObject(ap_MainDetailType);
                ap_MainDetailHolder.ae_RecordIo += am_MainDetailTypeHolder_AB_RecordIo;
            }




            if (ap_DetailTypesToListenForRecordIO != null)
            {
                foreach (Type otherDetailType in ap_DetailTypesToListenForRecordIO)
                {
                    AB_DetailController.am_GetDetailsHolderObject(otherDetailType).ae_RecordIo += am_OtherDetail_ae_RecordIo;
                }
            }

            if (ap_ModuleDetails != null)
            {
                foreach (AB_ModuleDetailDefinition detailDef in ap_ModuleDetails)
                {
                    // The main type is excluded so its record I/O reaches only the main-detail
                    // handler. A type that is also listed in ap_DetailTypesToListenForRecordIO
                    // gets both handlers.
                    if (detailDef.ap_DetailType != ap_MainDetailType)
                        AB_DetailController.am_GetDetailsHolderObject(detailDef.ap_DetailType).ae_RecordIo += am_ChildDetailTypeHolder_AB_RecordIo;
                }
            }
        }

        void _FrameworkViewModel_ae_SaveUserViewCompleted(AB_SaveUserViewReturnArgs retArgs)
        {
            // Only a return code other than "OK" is reported. The messages go to the browser's
            // message console.
            if (retArgs.ap_ReturnCode != "OK")
            {
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(retArgs.ap_Messages, false);
            }
        }

        protected virtual void am_SetParentProperties()
        {
        }

        private void _ContentWindowBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (_IsLoaded)
            {
                return;
            }

            _IsLoaded = true;

            // The subclass hook runs before the tree-list template is attached.
            am_OnInitialized();

            _AfterInitialize();
        }

        /// <summary>
        /// Called once the control has loaded to attach the tree list control template
        /// </summary>
        private void _AfterInitialize()
        {
            if (_DataPresenter != null)
            {
                // The default style is used, or else the first style. The tree-list template is
                // attached only when that style targets AB_TreeListView.
                var style = ap_DataPresentationStyles.FirstOrDefault(o => o.ap_IsDefault) ?? ap_DataPresentationStyles.FirstOrDefault();

                if (style != null && style.ap_Style.TargetType == typeof(DataPresentation.AB_TreeListView))
                {
                    _DataPresenter.ap_TreeList.am_SetControlTemplate();
                }

            }
            else if (_DataPresenterBase != null)
            {
                // On the presenter-base path, only the current container is checked, and only when
                // it is a tree list.
                var currentDataContainer = _DataPresenterBase.ap_CurrentDataContainer as DataPresentation.AB_TreeListView;
                if (currentDataContainer != null)
                {
                    currentDataContainer.am_SetControlTemplate();
                }
            }
        }

		protected virtual void am_OnInitialized()
		{
		}

		#endregion Constructors

		#region General

		private Boolean _IsVertical;

		public bool ap_IsVertical
		{
			get { return _IsVertical; }
			set {
				_IsVertical = value;
				// Going vertical does not raise ae_Rotate here. OnApplyTemplate raises it when a
				// template is applied while ap_IsVertical is true.
				if (_IsVertical)
					this.SetResourceReference(FrameworkElement.StyleProperty, "AB_ContentWindowBaseVerticalStyle");
				else
				{
					// Going horizontal raises ae_Rotate before the style swap, and only if a
					// template exists and there is a subscriber.
					if(Template != null && ae_Rotate != null)
						ae_Rotate(this, new EventArgs());
					this.SetResourceReference(FrameworkElement.StyleProperty, "AB_ContentWindowBaseStyle");
				}
			}
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
            if (Template == null)
                return;

			// The casts are direct: a named part that is missing gives null, and a part of another
			// type throws InvalidCastException.
			ap_TopAreaContentPresenter = (ContentPresenter)Template.FindName("TopAreaGeneralContentPresenter", this);
			ap_LayoutRoot = (Grid)Template.FindName("LayoutRoot", this);

			ap_bAdd = (Button)Template.FindName("bAdd", this);
			ap_bRemove = (Button)Template.FindName("bRemove", this);
			ap_bReset = (Button)Template.FindName("bReset", this);
			ap_bAccept = (Button)Template.FindName("bAccept", this);

			// The button handlers are wired only when the add, remove and reset buttons are all
			// present in the template.
			if (ap_bAdd != null && ap_bRemove != null && ap_bReset != null)
			{
				ap_bAdd.Click += bAddOnClick;
				ap_bRemove.Click += bRemoveOnClick;
				ap_bReset.Click += bResetOnClick;
				ap_bAccept.Click += bAcceptOnClick;
			}

			// The template must contain PreviewPaneGridSplitter, because its events are subscribed
			// without a null check.
			ap_GridSplitter = (AB_GridSplitter)Template.FindName("PreviewPaneGridSplitter", this);
			ap_GridSplitter.ae_Rotate += splitter_ae_Rotate;
			ap_GridSplitter.ae_Maximize += splitter_ae_Maximize;
			ap_GridSplitter.ae_Minimize += splitter_ae_Minimize;
			ap_GridSplitter.ae_PinToggle += splitter_ae_PinToggle;

			ap_ContentGrid = (Grid)Template.FindName("ContentGrid", this);
			if (ap_IsVertical && ap_ContentGrid != null)
			{
				if (ae_Rotate != null)
					ae_Rotate(this, new EventArgs());
			}

			// When rotation is not allowed, the splitter's rotate button is hidden.
			if (!ap_AllowContentRotation)
			{
				ap_GridSplitter.am_HideRotateButton();
			}

			_AdjustSubBrowserTitles();

			// This is cleared only after titles are adjusted, so _InitialLoad stays true
			// throughout the first template application.
			_InitialLoad = false;
		}

		/// <summary>
		/// Walks down the chain of selected sub-browser tabs. At each level a vertical nested
		/// window is restyled and the walk stops, while a horizontal one becomes the next level to
		/// inspect. Example: A selects B (horizontal) and B selects C (vertical); the loop moves to
		/// B, restyles C and ends. The walk also ends when a link in the chain is null.
		/// </summary>
		private void _AdjustSubBrowserTitles()
		{
			var parentControl = this;

			Boolean recursive;

			do
			{
				recursive = false;

				var selectedSubBrowserTabItem = parentControl.ap_SubBrowserTabControlSelectedItem as AB_ISubBrowserTabItem;

				if (selectedSubBrowserTabItem != null &&
					selectedSubBrowserTabItem.ap_SubBrowser != null &&
					selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer != null &&
					selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer.ap_ContentWindow != null)
				{
					if (selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer.ap_ContentWindow.ap_IsVertical)
					{
						// Clearing Style first means the following assignment counts as a change
						// even when it is the same Style instance, so the template is re-applied.
						selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer.ap_ContentWindow.Style = null;
						selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer.ap_ContentWindow.Style = (Style)FindResource("AB_ContentWindowBaseVerticalStyle");
					}
					else
					{
						parentControl = selectedSubBrowserTabItem.ap_SubBrowser.ap_ModuleExplorer.ap_ContentWindow;
						recursive = true;
					}
				}
			}
			while (recursive);
		}

		private void splitter_ae_PinToggle(object sender, EventArgs routedEventArgs)
		{
		}

		private void splitter_ae_Minimize(object sender, EventArgs routedEventArgs)
		{
			// Minimize from maximized steps back to normal. Otherwise it minimizes. Example:
			// maximized, then minimize goes to normal, then minimize again goes to minimized.
			if (ap_PreviewPanePosition == AB_PreviewPanePosition.Maximize)
			{
				am_SetSplitterToNormalPosition();
			}
			else
			{
				am_SetSplitterToMinimizedPosition();
			}
		}

		private void splitter_ae_Maximize(object sender, EventArgs routedEventArgs)
		{
			// Maximize from minimized steps back to normal. Otherwise it maximizes.
			if (ap_PreviewPanePosition == AB_PreviewPanePosition.Minimize)
			{
				am_SetSplitterToNormalPosition();
			}
			else
			{
				am_SetSplitterToMaximizedPosition();
			}
		}

		protected virtual void am_SetSplitterToNormalPosition()
		{
            ap_ContentSize = ap_ContentPaneNormalPositionSize;
			ap_PreviewPaneSize = ap_PreviewPaneNormalPositionSize;
            ap_PreviewPanePosition = AB_PreviewPanePosition.Normal;
		}

		protected virtual void am_SetSplitterToMinimizedPosition()
		{
            // The content takes all remaining space (1 star), and the preview shrinks to its
            // minimum size.
            ap_ContentSize = new GridLength(1, GridUnitType.Star);
			ap_PreviewPaneSize = ap_PreviewPaneMinSize;
            ap_PreviewPanePosition = AB_PreviewPanePosition.Minimize;
		}

		protected virtual void am_SetSplitterToMaximizedPosition()
		{
			// This mirrors the minimized case: the content shrinks to its minimum and the preview
			// takes all remaining space.
			ap_ContentSize = ap_ContentPaneMinSize;
			ap_PreviewPaneSize = new GridLength(1, GridUnitType.Star);
            ap_PreviewPanePosition = AB_PreviewPanePosition.Maximize;
		}

        private void splitter_ae_Rotate(object sender, EventArgs e)
        {
            am_Rotate();
        }

        protected virtual void am_Rotate()
        {            
			// Flipping ap_IsVertical swaps the style through its setter. Nothing happens when
			// rotation is disallowed.
			if (ap_AllowContentRotation)
				ap_IsVertical = !ap_IsVertical;
		}

		#endregion General

		#region Refresh Functions

        private DispatcherTimer _AutoRefreshTimer;

		public DispatcherTimer ap_AutoRefreshTimer
        {
            // The timer is created lazily with a one-minute interval on this control's dispatcher,
            // so _TimerCallBack runs on the UI thread. It starts disabled, so nothing ticks until
            // it is enabled or started.
            get { return _AutoRefreshTimer ?? (_AutoRefreshTimer = new DispatcherTimer(new TimeSpan(0, 1, 0), DispatcherPriority.Normal, _TimerCallBack, Dispatcher) { IsEnabled = false }); }
        }

        private int _NumberOfTimerTicks;
        public bool ap_IsAutoRefreshEnabled { get; set; }
        public long ap_AutoRefreshInterval { get; set; }
        public double ap_AutoRefreshSlices { get; set; }

		private Boolean _DoNotClearFilterOnRefresh { get; set; }

		#endregion Refresh Function

		#region IDispose

		private Boolean _Disposed;

		#endregion IDispose

		#region Searching

		private int _TempOpID;


        private Boolean _DoNotProcessCollectionChanged;

        private int _OperationID;

		#endregion Searching

		#region Layout Boxes(Grids)

		private Boolean _ColumnWidthChanging;
		private String _ColumnChangingName;
		private DataGridLength _ColumnWidth;
		private Boolean _BuildingColumns;

		#endregion Layout Boxes(Grids)

		#region Search Parameters and Options

		protected AB_SelectInputArgs ap_CurrentSearchInputArgs;

        private AB_ForeignKeySetter _ForeignKeySetter;

		#endregion Search Parameters and Options

		#region Preview Tab Management

        protected List<AB_ITabItem> ap_PreviewTabs;
        private List<AB_ITabItem> _MainPreviewTabs;
        private List<AB_ITabItem> _MainSubBrowserTabItems;


        public int ap_NumSelected = 0;

        /// <summary>
        /// Timer here resolves to System.Timers.Timer through the using directives. Unlike the
        /// DispatcherTimer above, its Elapsed event runs on a thread-pool thread unless a
        /// SynchronizingObject is set.
        /// </summary>
        public Double ap_SelectedChangedDelay = 500; // ms
        private Timer _SelectedChangedTimer;
		#endregion Preview Tab Management


	}
}
