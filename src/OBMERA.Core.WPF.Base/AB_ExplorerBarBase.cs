/*
 * Provides the base WPF search bar: the user picks a view from a drop-down, fills a search entity
 * bound to the fields panel, and starts searches that the content window carries out. Construction
 * creates the view model, hooks key and load events, and builds the first search entity.
 * OnApplyTemplate then finds the named template parts and wires their handlers. Load methods fill
 * the view list, select a default view, and may start a search at once. The search and stop button
 * flags act as a toggle: am_CheckStatusAndSetSearchButtonState turns search off when a search
 * starts, and am_SearchHasCompleted turns it back on. Virtual hooks let subclasses shape each
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.WPF.Base.QueryBuilder;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.SharedResources;
using OBMERA.Core.WPF.Base.Properties;


namespace OBMERA.Core.WPF.Base {
	public class AB_ExplorerBarBase: UserControl, IDisposable {
		
		/// <summary>
		/// Used only by DoDefaultActions to log a fatal error, keyed by module number.
		/// </summary>
		private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
		

		/// <summary>
		/// Raised through _SignalHideESB: the close button passes false, and DoDefaultActions
		/// passes true when the loaded view has ShowComponent set.
		/// </summary>
		public delegate void ad_ChangeESBVisibilityHandler(object sender, bool IsVisible);
		public event ad_ChangeESBVisibilityHandler ae_ESBVisibilityChanged;

		// Group=SearchProperties
		protected bool? ap_DoFilterSearch {
			// Null means no search mode has been chosen yet; am_StartSearch then fills it from the
			// module's SearchDefault, and the filter combo sets it on each selection.
			get;
			set;
		}

		// Contexts: Ok
		protected Panel ap_FieldsPanel {
			// When set, this panel gets the search entity as its DataContext instead of the whole
			// control, and its first child is the one focused by am_SetKeyFieldFocus.
			get;
			set;
		}
		
		// Group=Browser,SearchProperties
		protected internal AB_BusinessObjectEntityBase ap_SearchEntity {
			// Holds the criteria sent with each search; am_SetDataContextForSearchEntity replaces
			// it and rebinds the UI to the new instance.
			get;
			set;
		}
		
		/// <summary>
		/// This and the next two visibility properties default to Visible.
		/// </summary>
		public static readonly DependencyProperty ap_ViewsComboAndToolBarVisibilityProperty = DependencyProperty.Register("ap_ViewsComboAndToolBarVisibility",
			typeof(Visibility),
			typeof(AB_ExplorerBarBase), new UIPropertyMetadata(Visibility.Visible));
		
		public Visibility ap_ViewsComboAndToolBarVisibility {
			get { return (Visibility)GetValue(ap_ViewsComboAndToolBarVisibilityProperty); }
			set { SetValue(ap_ViewsComboAndToolBarVisibilityProperty, value); }
		}
		
		public static readonly DependencyProperty ap_ToolbarVisibilityProperty = DependencyProperty.Register("ap_ToolbarVisibility",
			typeof(Visibility),
			typeof(AB_ExplorerBarBase), new UIPropertyMetadata(Visibility.Visible));
		
		public Visibility ap_ToolbarVisibility {
			get { return (Visibility)GetValue(ap_ToolbarVisibilityProperty); }
			set { SetValue(ap_ToolbarVisibilityProperty, value); }
		}
		
		public static readonly DependencyProperty ap_ViewsComboBoxVisibilityProperty = DependencyProperty.Register("ap_ViewsComboBoxVisibility",
			typeof(Visibility),
			typeof(AB_ExplorerBarBase), new UIPropertyMetadata(Visibility.Visible));
		
		public Visibility ap_ViewsComboBoxVisibility {
			get { return (Visibility)GetValue(ap_ViewsComboBoxVisibilityProperty); }
			set { SetValue(ap_ViewsComboBoxVisibilityProperty, value); }
		}
		
		/// <summary>
		/// Holds the ComboBoxItem of the current view; while it is null, am_StartSearch shows an
		/// error and starts nothing.
		/// </summary>
		public static readonly DependencyProperty ap_SelectedComboBoxItemProperty = DependencyProperty.Register("ap_SelectedComboBoxItem",
			typeof(object),
			typeof(AB_ExplorerBarBase),
			new UIPropertyMetadata(null));
		
		public object ap_SelectedComboBoxItem {
			get { return GetValue(ap_SelectedComboBoxItemProperty); }
			set { SetValue(ap_SelectedComboBoxItemProperty, value); }
		}
		
		/// <summary>
		/// Starts false, and the search flag below starts true; the two are always flipped
		/// together, so only one button is enabled at a time.
		/// </summary>
		public static readonly DependencyProperty ap_StopButtonIsEnabledProperty = DependencyProperty.Register("ap_StopButtonIsEnabled",
			typeof(bool),
			typeof(AB_ExplorerBarBase),
			new UIPropertyMetadata(false));		
		
		public bool ap_StopButtonIsEnabled {
			get { return (bool)GetValue(ap_StopButtonIsEnabledProperty); }
			set { SetValue(ap_StopButtonIsEnabledProperty, value); }
		}
		
		public static readonly DependencyProperty ap_SearchButtonIsEnabledProperty = DependencyProperty.Register("ap_SearchButtonIsEnabled",
			typeof(bool),
			typeof(AB_ExplorerBarBase),
			new UIPropertyMetadata(true));
		
		public bool ap_SearchButtonIsEnabled {
			get { return (bool)GetValue(ap_SearchButtonIsEnabledProperty); }
			set { SetValue(ap_SearchButtonIsEnabledProperty, value); }
		}
		
		/// <summary>
		/// Registered with a null default and set in the instance constructor, because a
		/// reference-type default in property metadata would be one collection shared by every
		/// instance.
		/// </summary>
		public static readonly DependencyProperty ap_ComboBoxItemCollectionProperty = DependencyProperty.Register("ap_ComboBoxItemCollection",
			typeof(ObservableCollection<ComboBoxItem>),
			typeof(AB_ExplorerBarBase),
			new UIPropertyMetadata(null));
		
		public ObservableCollection<ComboBoxItem> ap_ComboBoxItemCollection {
			get { return (ObservableCollection<ComboBoxItem>)GetValue(ap_ComboBoxItemCollectionProperty); }
			set { SetValue(ap_ComboBoxItemCollectionProperty, value); }
		}
		
		protected Button ap_ClearButton;
		
		/// <summary>
		/// Makes the theme style keyed to this type supply the template whose named parts
		/// OnApplyTemplate looks up.
		/// </summary>
		static AB_ExplorerBarBase() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ExplorerBarBase), new FrameworkPropertyMetadata(typeof(AB_ExplorerBarBase)));
		}
		
		/// <summary>
		/// Stays null if its constructor throws, since _CtorInit swallows the exception.
		/// </summary>
		protected AB_FrameworkViewModel ap_FrameworkViewModel;

		protected ComboBox ap_ViewDropDown;
		protected Button ap_SearchButton;
		protected Button ap_StopButton;
		protected Button ap_CloseButton;

		
		private ContentPresenter _content;
		private ComboBox _FilterComboBox;
		
		// Contexts=AB_ExplorerBarBase,AB_ModuleTabItem
		private AB_ModuleExplorerEntity _ModuleExplorerEntity;
		protected AB_ModuleExplorerEntity ap_ModuleExplorerEntity {
			get { return _ModuleExplorerEntity; }
			set { _ModuleExplorerEntity = value; }
		}
		
		private AB_ForeignKeySetter _ForeignKeySetter;
		
		private bool _IsSubBrowser;
		
		// Contexts=AB_ExplorerBarBase,AB_ContentWrapper
		public AB_IContentWindow ap_ContentWindow {
			get;
			set;
		}
		
		// Contexts=AB_ExplorerBarBase,AB_ContentWrapper
		public AB_VisualComponentInitializationArgs ap_InitializationArgs {
			get;
			set;
		}

		// Group=Browser,SearchProperties
		protected AB_ModuleExplorerViewEntity ap_CurrentView {
			get;
			set;
		}
		
		// Group=Browser,SearchProperties
		// Contexts: Internal
		internal AB_ModuleExplorerViewEntity ap_CurrentViewInternal {
			get { return ap_CurrentView; }
		}
		
		// Group=ConfiguratorProperties
		// Contexts=AB_ExplorerBarBase. TEST
		public event EventHandler<AB_ViewChangedEventArgs> ae_CurrentViewChanged;

		// Group=ConfiguratorProperties
		// Contexts=AB_ExplorerBarBase. TEST
		private bool _ResetSearchEntityOnViewChanged = true;
		/// <summary>
		/// When true, picking another view replaces the search entity with a fresh one, so criteria
		/// already typed are lost.
		/// </summary>
		public bool ap_ResetSearchEntityOnViewChanged {
			get { return _ResetSearchEntityOnViewChanged; }
			set { _ResetSearchEntityOnViewChanged = value; }
		}
		
		/// <summary>
		/// Once true, am_ResetSearchEntity stops reusing the search-and-select initial entity and
		/// always builds a new one.
		/// </summary>
		private bool _FirstSearchStarted = false;
		
		protected List<AB_KeyValueHolder> ap_ParentKeys {
			get;
			set;
		}
		
		/// <summary>
		/// Set in the Loaded handler and never reset in this class.
		/// </summary>
		private bool IsLoaded;

		
		// Group=BrowserAndAdvSearchProperties
		protected Type ap_SearchEntityType {
			get;
			set;
		}
		protected ToolBar ap_Toolbar {
			get;
			set;
		}

		/// <summary>
		/// Records a removal request made before the toolbar existed, so that OnApplyTemplate can
		/// carry it out later.
		/// </summary>
		private bool _RemoveMiscToolbarItems;
		
		protected Button ap_BtnCustomSearch {
			get;
			set;
		}

		protected OBMERA.Core.WPF.Base.QueryBuilder.AB_QueryBuilderWindow ap_QueryBuilderWindow {
			get;
			set;
		}
		
		// Group=.NETCtor
		public AB_ExplorerBarBase() {
			ap_ComboBoxItemCollection = new ObservableCollection<ComboBoxItem>();
			AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
			// Runtime setup is skipped in the designer; the resource setup call above runs in both
			// cases.
			if (!AB_DataPropertyController.ap_IsDesignMode) {
				_CtorInit();
			}
		}

		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// The whole body is in a try with an empty catch. A missing or mistyped part throws
			// and silently ends wiring at that step. Only the custom search button is checked for
			// null.
			try {
				ap_ViewDropDown = (ComboBox)Template.FindName("ViewDropDown", this);
				ap_SearchButton = (Button)Template.FindName("SearchButton", this);
				ap_StopButton = (Button)Template.FindName("StopButton", this);
				ap_CloseButton = (Button)Template.FindName("CloseButton", this);
				_FilterComboBox = (ComboBox)Template.FindName("PART_FilterCombo", this);
				ap_ClearButton = (Button)Template.FindName("bClear", this);
				_content = (ContentPresenter)Template.FindName("Content", this);
				_tSortBy = (TextBlock)Template.FindName("tSortBy", this);
				ap_BtnCustomSearch = (Button)Template.FindName("bCustomSearch", this);
				ap_ClearButton.Click += ap_ClearButton_Click;
				if (ap_BtnCustomSearch != null) {
					ap_BtnCustomSearch.Click += ap_BtnCustomSearch_Click;
				}
				_FilterComboBox.Visibility = Visibility.Collapsed;
				_tSortBy.Visibility = Visibility.Visible;
				ap_Toolbar = Template.FindName("AB_ExplorerBarToolBar", this) as ToolBar;
				ap_SearchButton.ClickMode = ClickMode.Release;
				ap_CloseButton.ClickMode = ClickMode.Release;
				ap_StopButton.ClickMode = ClickMode.Release;
				ap_CloseButton.Click += CloseButton_Click;
				ap_SearchButton.Click += SearchButton_Click;
				ap_StopButton.Click += StopButton_Click;
				_FilterComboBox.SelectionChanged += _FilterComboBox_SelectionChanged;
				// The stored selection is restored before SelectionChanged is subscribed, so the
				// restore does not run am_ViewDropDownSelectionChanged and reset the search
				// entity.
				if (ap_SelectedComboBoxItem != null) ap_ViewDropDown.SelectedItem = ap_SelectedComboBoxItem;
				ap_ViewDropDown.SelectionChanged += ViewDropDown_SelectionChanged;
				// Applies a toolbar cleanup requested before the template was applied.
				if (_RemoveMiscToolbarItems) _RemoveMiscellaneousToolBarItems();
				if (!AB_DataPropertyController.ap_IsDesignMode) {
					if (ap_ModuleExplorerEntity != null && _FilterComboBox != null && AB_FrameworkViewModel.ap_SystemEntity != null) {
						// RemoveAt(1) needs at least two items in the filter combo. If a removal
						// throws, the catch ends the method.
						if (AB_FrameworkViewModel.ap_SystemEntity.AllowFilter == false || ap_ModuleExplorerEntity.AllowFilter == false) {
							_FilterComboBox.Items.RemoveAt(1);
						} else if (AB_FrameworkViewModel.ap_SystemEntity.AllowPositionTo == false || ap_ModuleExplorerEntity.AllowPositionTo == false) {
							// Index 1 is selected before index 0 is removed, so the selection
							// handler sets ap_DoFilterSearch from the item that remains.
							_FilterComboBox.SelectedIndex = 1;
							_FilterComboBox.Items.RemoveAt(0);
						}
						// Example: with both modes allowed and SearchDefault "F", two items remain
						// and index 1 is selected. With SearchDefault "P", the initial selection
						// is left unchanged.
						if (_FilterComboBox.Items.Count > 1) {
							if (ap_ModuleExplorerEntity.SearchDefault != "P") {
								_FilterComboBox.SelectedIndex = 1;
							}
						}
					}
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Order matters. Base-class constructor code runs before any derived constructor, so an
		/// override of am_SetParentProperties is the place where ap_SearchEntityType can be set
		/// before the reset and the foreign key setter below read it.
		/// </summary>
		private void _CtorInit() {
			if (!AB_DataPropertyController.ap_IsDesignMode) {
				try {
					ap_FrameworkViewModel = new AB_FrameworkViewModel();
				} catch {
				}
			}
			Loaded += AB_ExplorerBarBase_Loaded;
			PreviewKeyDown += AB_ExplorerBarBase_PreviewKeyDown;
			am_SetParentProperties();
			am_ResetSearchEntity();
			// If the type is still null here, no setter exists, and am_LoadKeysForSubBrowser skips
			// applying parent keys.
			if (ap_SearchEntityType != null) _ForeignKeySetter = new AB_ForeignKeySetter(ap_SearchEntityType);
		}

		private bool _Disposed = false;
		private TextBlock _tSortBy;

		private void AB_ExplorerBarBase_PreviewKeyDown(object sender, KeyEventArgs e) {
			// Handled in the preview phase, so Enter in any child field starts a search; marking
			// it handled keeps child controls from also acting on it.
			if (e.Key == Key.Return || e.Key == Key.Enter) {
				e.Handled = true;
				am_OnEnterOrReturnPressed();
			}
		}
		
		protected virtual void am_OnEnterOrReturnPressed() {
			// Moving focus away from the field being edited lets bindings that update on lost
			// focus write their value to the search entity before the search reads it.
			if (ap_SearchButton != null) ap_SearchButton.Focus();
			SearchButton_Click(this, new RoutedEventArgs());
		}
		
		
		// Group=SearchProperties
		// Contexts: Ok
		protected virtual void am_SetParentProperties() {
		}
		
		// Group=Loading
		// Contexts: Ok
		private void AB_ExplorerBarBase_Loaded(object sender, RoutedEventArgs e) {
			IsLoaded = true;
			am_OnInitialized();
		}
		
		// Group=Loading
		// Contexts=AB_ExplorerBarBase. TEST
		protected virtual void am_OnInitialized() {
		}

		
		private void ap_ClearButton_Click(object sender, RoutedEventArgs e) {
			am_OnClearButtonClicked();
		}

		// Contexts: Ok
		protected virtual void am_OnClearButtonClicked() {
			// Each writable property declared outside AB_BusinessObjectEntityBase is reset. For
			// example, an int becomes 0, a bool becomes false, and a string or a nullable int
			// becomes null. Properties declared on the base entity type keep their values.
			foreach(AB_IPropertyMetadata metadata in ap_SearchEntity.ap_EntityInfo.ap_PropertyMetaDataDictionary.Values) {
				PropertyInfo property = metadata.ap_PropertyInfo;
				if (property.DeclaringType != typeof(AB_BusinessObjectEntityBase) && property.CanWrite) {
					if (property.PropertyType.IsValueType) {
						metadata.ap_PropertyInfo.SetValue(ap_SearchEntity, Activator.CreateInstance(property.PropertyType), null);
					} else {
						metadata.ap_PropertyInfo.SetValue(ap_SearchEntity, null, null);
					}
				}
				
			}
		}

		private void _FilterComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// The cast expects every item to be a ComboBoxItem. An item whose ContentStringFormat
			// is anything other than exactly "Filter" turns filtering off.
			if (((ComboBoxItem)_FilterComboBox.SelectedItem).ContentStringFormat == "Filter") ap_DoFilterSearch = true;
			else ap_DoFilterSearch = false;
		}
		
		// Contexts=AB_ExplorerBarBase
		public void am_ExplorerBarBeingShown () {
			am_SetKeyFieldFocus();
		}
		
		protected virtual void am_SetKeyFieldFocus() {
			try {
				// Only the first child is tried. If it is not an AB_IDataInputControl, nothing is
				// focused, and any exception is swallowed.
				if (ap_FieldsPanel != null && ap_FieldsPanel.Children.Count > 0) {
					AB_IDataInputControl component = ap_FieldsPanel.Children[0] as AB_IDataInputControl;
					if (component != null)
						component.am_SetFocus();
				}
			} catch {}
		}

		private void StopButton_Click(object sender, RoutedEventArgs e) {
			// After the content window is told to cancel, the button flags are restored as if the
			// search had finished, and the completion hook runs.
			ap_ContentWindow.am_SearchCanceled();
			am_SearchHasCompleted();
		}
		
		private void CloseButton_Click(object sender, RoutedEventArgs e) {
			_SignalHideESB(false);
		}

		private void _SignalHideESB(bool IsVisible) {
			if (ae_ESBVisibilityChanged != null) ae_ESBVisibilityChanged(this, IsVisible);
		}

		// Group=Search}BSearch,View
		protected void am_RemoveMiscellaneousToolBarItems() {
			// Before the template is applied the toolbar is null, so the request is deferred to
			// OnApplyTemplate.
			if (ap_Toolbar == null) _RemoveMiscToolbarItems = true; else _RemoveMiscellaneousToolBarItems();
		}
		
		private void _RemoveMiscellaneousToolBarItems() {
			try {
				if (ap_Toolbar != null) {
					// Items are gathered first and removed afterwards, because removing from a
					// collection while enumerating it throws. Only the filter combo is kept.
					List<object> itemsToRemove = new List<object>();
					foreach(FrameworkElement z in ap_Toolbar.Items) {
						if (z.Name != "PART_FilterCombo") {
							itemsToRemove.Add(z);
						}
					}
					foreach (object o in itemsToRemove) ap_Toolbar.Items.Remove(o);					
				}
			} catch {
				// Breaks only when a debugger is attached; otherwise the error is ignored.
				if (Debugger.IsAttached) Debugger.Break();
			}
		}
		
		// Contexts: Ok
		protected virtual AB_BusinessObjectEntityBase am_GetSearchEntity() {
			return ap_SearchEntity;
		}
		
		public AB_Query am_GetFilterQuery() {
			// Exposes the subclass filter, which is null unless am_BuildFilter is overridden.
			return am_BuildFilter();
		}

		// Group=Search
		private void SearchButton_Click(object sender, RoutedEventArgs e) {
			am_StartSearch();
		}
		
		private void ap_BtnCustomSearch_Click(object sender, RoutedEventArgs e) {
			// The window is created once, from the search entity current at the first click, and
			// reused afterwards, so its state carries over between clicks.
			if (ap_QueryBuilderWindow == null)	ap_QueryBuilderWindow = new OBMERA.Core.WPF.Base.QueryBuilder.AB_QueryBuilderWindow(ap_SearchEntity);
			
			ap_QueryBuilderWindow.ShowDialog();
			// The search runs with the window's query however the dialog was closed.
			am_StartSearch(ap_QueryBuilderWindow.ap_Query);
		}
		
		// Group=Search
		// Contexts=AB_ExplorerBarBase. TEST
		protected virtual void am_StartSearch (AB_Query Query) {
			if (ap_SelectedComboBoxItem == null) {
				MessageBox.Show(DescriptionResource.NoViewSelectedErrorMessage);
				return;
			}
			
			// This call both checks and flips the button state. It returns false while a search is
			// running outside a sub-browser, so the new request is dropped.
			if (!am_CheckStatusAndSetSearchButtonState()) return;

			


			// Example: SearchDefault "P" gives a position-to search (false); any other value,
			// including null, gives a filter search.
			if (!ap_DoFilterSearch.HasValue) {
				if (ap_ModuleExplorerEntity.SearchDefault == "P") ap_DoFilterSearch = false;
				else ap_DoFilterSearch = true;
			}

			_FirstSearchStarted = true;
			am_OnSearchStarted();
			
			// The parent keys are null unless am_LoadSubBrowserChildRecords stored them.
			ap_ContentWindow.am_DoSearch(am_GetSelectArgs(Query), ap_CurrentView, ap_ParentKeys);
		}
		
		internal AB_SelectInputArgs am_GetSelectArgs(AB_Query Query) {
			// The view name and module numbers are read without null checks, so a current view and
			// initialization args must exist by now.
			AB_SelectInputArgs _SelectInputArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView.ViewName, AB_SearchMethods.BOSearch,
				am_GetSearchEntity(), 0, ap_DoFilterSearch.GetValueOrDefault(), ap_InitializationArgs.ap_ModuleEntity.ModuleNumber, ap_InitializationArgs.ap_ModuleEntity.ApplicationNumber);
			
			// An explicit query, such as one from the query builder, takes precedence; otherwise
			// the subclass filter is used.
			_SelectInputArgs.ap_Query = Query ?? am_BuildFilter();
			return _SelectInputArgs;
		}

		protected virtual void am_ResetSearchEntity() {
			if (ap_SearchEntityType != null) {
				AB_BusinessObjectEntityBase DataContextSearchEntity;
				// The initial entity from the initialization args is used only in
				// search-and-select mode and only before the first search.
				if (!_FirstSearchStarted && ap_InitializationArgs != null && ap_InitializationArgs.ap_IsSearchAndSelect && ap_InitializationArgs.ap_SearchAndSelectInitialSearchEntity != null) {
					DataContextSearchEntity = ap_InitializationArgs.ap_SearchAndSelectInitialSearchEntity;
				} else {
					// Activator.CreateInstance(Type) needs the type to have a public parameterless
					// constructor.
					DataContextSearchEntity = Activator.CreateInstance(ap_SearchEntityType) as AB_BusinessObjectEntityBase;
				}
				
				am_SetDataContextForSearchEntity(DataContextSearchEntity);
			}
		}

		protected virtual void am_SetDataContextForSearchEntity(AB_BusinessObjectEntityBase DataContextSearchEntity) {
			ap_SearchEntity = DataContextSearchEntity;
			ap_SearchEntity = DataContextSearchEntity;
			// Marks the entity as search criteria, then binds it to the fields panel if there is
			// one, else to the control itself.
			ap_SearchEntity.ap_RecordMode = AB_RecordMode.SearchMode;
			if (ap_FieldsPanel != null) ap_FieldsPanel.DataContext = ap_SearchEntity;
			else DataContext = ap_SearchEntity;
		}
		
		protected virtual AB_Query am_BuildFilter() {
			return null;
		}
		
		// Group=Search
		protected virtual void am_StartSearch() {
			am_StartSearch(null);
		}

		// Group=Search
		// Contexts: Ok
		protected virtual void am_OnSearchStarted() {
		}
		
		public void am_SearchHasCompleted() {
			// Returns the buttons to their idle state and then runs the subclass hook.
			ap_SearchButtonIsEnabled = true;
			ap_StopButtonIsEnabled = false;
			am_OnSearchCompleted();
		}
		
		// Group=Loading Search
		// Contexts=AB_ExplorerBarBase. TEST
		protected virtual void am_OnSearchCompleted() {
		}
		
		public virtual bool am_CheckStatusAndSetSearchButtonState() {
			// Example: when idle, it disables search, enables stop and returns true. When a search
			// is running and the window is a sub-browser, it cancels the running search through
			// the stop handler, which re-enables search, then disables search again and returns
			// true, so the new search replaces the old one. Otherwise it returns false.
			if (ap_SearchButtonIsEnabled) {
				ap_StopButtonIsEnabled = true;
				ap_SearchButtonIsEnabled = false;
				return true;
			} else if (ap_ContentWindow is AB_ContentWindowBase && ((AB_ContentWindowBase)ap_ContentWindow).ap_ContentWindowRole == AB_ComponentRole.SubBrowser) {
				StopButton_Click(this, new RoutedEventArgs());
				ap_StopButtonIsEnabled = true;
				ap_SearchButtonIsEnabled = false;
				return true;
			}
			return false;
		}
		
		public void am_SetSearchEntityAndRestartSearch(AB_BusinessObjectEntityBase SearchEntity, bool callAfterKeysLoaded) {
			// The new search still goes through the button-state check in am_StartSearch.
			am_SetDataContextForSearchEntity(SearchEntity);
			if (callAfterKeysLoaded) {
				am_AfterSubBrowserKeysLoaded();
			}
			am_StartSearch();
		}

		public void am_SetSearchEntityAndRestartSearch(AB_BusinessObjectEntityBase SearchEntity) {
			// A null entity is ignored, and the search restarts only when no search is running.
			if (SearchEntity != null) {
				am_SetDataContextForSearchEntity(SearchEntity);
				if (ap_SearchButtonIsEnabled) {
					am_StartSearch();
				}
			}
		}

		private void am_SetCurrentView() {
			// Restores a saved view and its criteria only when the selected module tab is pinned
			// and has saved search criteria.
			AB_Browser appMainWindow = (AB_Browser)Application.Current.MainWindow;
			if (appMainWindow != null && appMainWindow.ap_ModuleTabControl != null && appMainWindow.ap_ModuleTabControl.SelectedItem != null) {
				AB_ModuleTabItem moduleTabItem = (AB_ModuleTabItem)appMainWindow.ap_ModuleTabControl.SelectedItem;
				if (moduleTabItem.ap_IsPinned && moduleTabItem.ap_ModuleTabEntity != null && moduleTabItem.ap_ModuleTabEntity.Options != null && moduleTabItem.ap_ModuleTabEntity.Options.ap_SearchCriteria != null) {
					am_SetCurrentView(moduleTabItem.ap_ModuleTabEntity.Options.ap_SearchCriteria.ap_View, moduleTabItem.ap_ModuleTabEntity.Options.ap_SearchCriteria.ap_Criteria);
				}
			}
		}
		
		public void am_SetCurrentView(string viewName, string serializedSearchEntity) {
			// Clears selection on every view item and selects each one whose name matches,
			// ignoring case. If several match, the last one wins.
			foreach(ComboBoxItem  item in ap_ComboBoxItemCollection) {
				AB_ModuleExplorerViewEntity modExpViewEntity = item.DataContext as AB_ModuleExplorerViewEntity;
				if (modExpViewEntity == null) continue;
				item.IsSelected = false;
				if (!viewName.Equals(modExpViewEntity.ViewName, StringComparison.OrdinalIgnoreCase)) {
					continue;
				}
				_SetInitialView(item);
			}

			
			// Falls back to the first item only when neither a default view nor a matching name
			// has set the current view.
			if (ap_CurrentView == null) {
				_SetInitialView(ap_ComboBoxItemCollection.FirstOrDefault());
			}
			
			
			if (!string.IsNullOrEmpty(serializedSearchEntity)) {
				// A saved criteria string replaces the search entity, after any reset that view
				// selection performed.
				am_SetDataContextForSearchEntity(AB_BusinessObjectEntityBase.am_DeserializeFromString(serializedSearchEntity,ap_SearchEntityType));
			}
		}
		
		private void _SetInitialView(ComboBoxItem item) {
			if (item == null) return;
			
			AB_ModuleExplorerViewEntity modExpViewEntity = item.DataContext as AB_ModuleExplorerViewEntity;
			if (modExpViewEntity == null) return;
			
			ap_SelectedComboBoxItem = item;
			item.IsSelected = true;
			if (ap_ViewDropDown != null) ap_ViewDropDown.SelectedItem = item;
			// Forcing AutoLoad makes DoDefaultActions start a search for the restored view.
			modExpViewEntity.AutoLoad = true;
			ap_CurrentView = modExpViewEntity;
		}
		
		public void am_TrySetCurrentView(string viewName) {
			// Renames the current view object in place without changing the selection; it throws
			// if no view is current.
			ap_CurrentView.ViewName = viewName;
		}
		
		

		private bool _LoadDropDownForMainBrowser() {
			// An empty reference ID asks for the main browser's views.
			AB_SelectModExpViewsReturnArgs returnArgs = ap_FrameworkViewModel.am_SelectModuleExplorerViews(new
				AB_SelectModExpViewsInputArgs(ap_ModuleExplorerEntity, ap_ModuleExplorerEntity.ExplorerBarComponent, ""));

			if (returnArgs.ap_RecordSet == null || returnArgs.ap_RecordSet.Count == 0) {
				MessageBox.Show("There were no module explorer view references defined for module number: " + ap_ModuleExplorerEntity.ModuleNumber +
					".  The system will not be able to load data.");
				return false;
			} else {
				am_LoadViewsIntoDropDown(returnArgs.ap_RecordSet);
				am_SetCurrentView();
				
				// Raises the view-changed notifications once, for the default or restored view.
				if (ap_CurrentView != null) _ViewSwitched(ap_CurrentView.ViewName);
				return true;
			}
		}
		
		protected virtual void am_LoadViewsIntoDropDown(IList ModuleExplorerViews) {
			foreach(AB_ModuleExplorerViewEntity item in ModuleExplorerViews) {
				// Views with a reference extension belong to sub-browsers and are left out of the
				// main list.
				if (!string.IsNullOrWhiteSpace(item.ReferenceExtension)) {
					continue;
				}
				
				if (ap_ViewDropDown != null) {
					//// Initial work around for the issue of when the dataset changes, the default view
					//// was not being set.  To work around the issue, the following lines of code reset
					//// the combobox
					ap_ViewDropDown.SelectedItem = null;
				}
				
				
				ComboBoxItem cItem = new ComboBoxItem();
				cItem.Content = item.ViewDescription;
				cItem.DataContext = item;
				// If several views are marked default, the last one wins.
				if (item.DefaultView) {
					ap_SelectedComboBoxItem = cItem;
					cItem.IsSelected = true;
					if (ap_ViewDropDown != null) ap_ViewDropDown.SelectedItem = cItem; 
					ap_CurrentView = item;
				}
				ap_ComboBoxItemCollection.Add(cItem);
			}
		}

		private void _ViewSwitched(string currentView) {
			// The subclass hook runs before subscribers are notified.
			am_ViewSwitched(currentView);
			if (ae_CurrentViewChanged != null) ae_CurrentViewChanged(this, new AB_ViewChangedEventArgs(ap_CurrentView));
		}
		
		protected virtual void am_ViewSwitched(string CurrentView) {
		}
		
		private bool _LoadSubBrowserViews(string RefID) {
			AB_SelectModExpViewsReturnArgs returnArgs = ap_FrameworkViewModel.am_SelectModuleExplorerViews(new
				AB_SelectModExpViewsInputArgs(ap_ModuleExplorerEntity, ap_ModuleExplorerEntity.ExplorerBarComponent, RefID));


			// An empty reference ID is refused too; null is turned into "" only so the message
			// reads cleanly.
			if (returnArgs.ap_RecordSet == null || returnArgs.ap_RecordSet.Count == 0 || string.IsNullOrEmpty(RefID)) {
				if (string.IsNullOrEmpty(RefID)) RefID = "";
				MessageBox.Show("There were no module explorer view references defined for sub-browser with module number: " + ap_ModuleExplorerEntity.ModuleNumber +
					" and ReferenceID: " + RefID + ".  The system will not be able to load data.");
				return false;
			} else {
				foreach(AB_ModuleExplorerViewEntity item in returnArgs.ap_RecordSet) {
					// Only views whose extension equals the ID exactly, with case, are added.
					if (item.ReferenceExtension == RefID) {
						ComboBoxItem cItem = new ComboBoxItem();
						cItem.Content = item.ViewDescription;
						cItem.DataContext = item;
						if (item.DefaultView) {
							ap_CurrentView = item;
							ap_SelectedComboBoxItem = cItem;
							if (ap_ViewDropDown != null) ap_ViewDropDown.SelectedItem = cItem;
						}
						ap_ComboBoxItemCollection.Add(cItem);
					}
				}
				
				if (ap_CurrentView != null) _ViewSwitched(ap_CurrentView.ViewName);
				return true;
			}
		}

		public void am_LoadSearchAndSelectViews(AB_ModuleExplorerEntity moduleExpEntity, string SBInterfaceReferenceID) {
			ap_ModuleExplorerEntity = moduleExpEntity;
			// The entity is reset before views load, so the search-and-select initial entity is
			// used if no search has started yet.
			am_ResetSearchEntity();
			if (_LoadSubBrowserViews(SBInterfaceReferenceID)) DoDefaultActions(false);
		}
		
		
		public void am_LoadViews(AB_ModuleExplorerEntity moduleExpEntity) {
			ap_ModuleExplorerEntity = moduleExpEntity;
			if (_LoadDropDownForMainBrowser()) DoDefaultActions(false);
		}

		/// <summary>
		/// Passing true suppresses the automatic search. Sub-browser loads pass true, so they
		/// search only when child records are loaded. Without an auto search, an empty message is
		/// sent to the parent window instead.
		/// </summary>
		private void DoDefaultActions(bool PerformViewAutoLoad) {
			AB_ModuleExplorerViewEntity currentView = null;
			try {
				if (ap_SelectedComboBoxItem != null) currentView = (AB_ModuleExplorerViewEntity)(ap_SelectedComboBoxItem as ComboBoxItem).DataContext;
				if (currentView != null && currentView.AutoLoad && !PerformViewAutoLoad) SearchButton_Click(this, null);				
				else {
					AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new AB_Message(""),
						true, this));
				}
				// ShowComponent raises the visibility event with true.
				if (currentView != null && currentView.ShowComponent) _SignalHideESB(currentView.ShowComponent);
			} catch(Exception e) {
				int a = 0;
				if (ap_ModuleExplorerEntity != null) a = ap_ModuleExplorerEntity.ModuleNumber;
				// The module number goes into the log, or "Unknown" when it is 0 or there is no
				// entity.
				logger.am_WriteLog((a == 0) ? "Unknown" : a.ToString(), AB_LogLevel.f_Fatal, "AB_ExplorerBarBase.DoDefaultActions()",
					string.Format("A Fatal exception has occurred: {0}", e));
			}
		}
		
		private void ViewDropDown_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Only the first added item is handled, and only if it is a ComboBoxItem.
			if (e.AddedItems!=null && e.AddedItems.Count>0 && e.AddedItems[0] is ComboBoxItem) am_ViewDropDownSelectionChanged(e.AddedItems[0] as ComboBoxItem);
		}

		protected virtual void am_ViewDropDownSelectionChanged(ComboBoxItem ComboItem) {
			ap_SelectedComboBoxItem = ComboItem;
			try {
				ap_CurrentView = (AB_ModuleExplorerViewEntity)ComboItem.DataContext;
				// The entity is reset before the after-keys hook and the view notifications run,
				// so both see the fresh entity.
				if (ap_ResetSearchEntityOnViewChanged) {
					am_ResetSearchEntity();
				}
				// Runs the hook only for an empty, non-null parent key list; null skips it.
				if (ap_ParentKeys != null && ap_ParentKeys.Count == 0) am_AfterSubBrowserKeysLoaded();
				_ViewSwitched(ap_CurrentView.ViewName);
				am_SetKeyFieldFocus();
			} catch {
			}
		}

		protected virtual void am_LoadKeysForSubBrowser(List<AB_KeyValueHolder> searchParentKeys) {
			if (ap_SearchEntity != null) {
				// Accepting changes first means that afterwards ap_ChangedProperties holds only
				// what the foreign key setter wrote, and that set is recorded as the keys taken
				// from the parent.
				ap_SearchEntity.am_AcceptChanges();
				if (_ForeignKeySetter != null)
				    _ForeignKeySetter.am_SetParentKeys(searchParentKeys, ap_SearchEntity);
				if (ap_SearchEntity.ap_ChangedProperties != null && ap_SearchEntity.ap_ChangedProperties.Count > 0) {
					ap_SearchEntity.ap_KeysSetFromParent = ap_SearchEntity.ap_ChangedProperties;
				}
			}
			am_AfterSubBrowserKeysLoaded();
		}
		
		protected virtual void am_AfterSubBrowserKeysLoaded() {
		}
		
		public void am_LoadSubBrowserViews(AB_ModuleExplorerEntity moduleExpEntity, string SBInterfaceReferenceID) {
			ap_ModuleExplorerEntity = moduleExpEntity;
			// Passing true means loading the views never starts a search here.
			if (_LoadSubBrowserViews(SBInterfaceReferenceID)) DoDefaultActions(true);
		}
		
		// Group=SubBrowser
		// Contexts=AB_ExplorerBarBase
		public void am_LoadSubBrowserChildRecords(List<AB_KeyValueHolder> searchParentKeys) {
			am_LoadSubBrowserChildRecords(searchParentKeys, true);
		}
		
		// Group=SubBrowser
		// Contexts=AB_ExplorerBarBase
		public void am_LoadSubBrowserChildRecords(List<AB_KeyValueHolder> searchParentKeys, bool DoSearch) {
			// The keys are stored for later searches, a search entity is created if none exists,
			// and the search goes through the button handler so the button-state check applies.
			_IsSubBrowser = true;
			ap_ParentKeys = searchParentKeys;
			if (ap_SearchEntity == null) am_ResetSearchEntity();
			am_LoadKeysForSubBrowser(searchParentKeys);
			if (DoSearch) SearchButton_Click(this, new RoutedEventArgs());
		}
		
		
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs once; only the managed path clears the initialization args.
		/// </summary>
		protected virtual void Dispose(bool Disposing) {
			if (!_Disposed) {
				_Disposed = true;
				if (Disposing) {
					ap_InitializationArgs = null;
				}
			}
		}

	    /// <summary>
	    /// The finalizer passes false, so managed references are left alone.
	    /// </summary>
	    ~AB_ExplorerBarBase() {
			Dispose(false);
		}
	}
	
	
}
