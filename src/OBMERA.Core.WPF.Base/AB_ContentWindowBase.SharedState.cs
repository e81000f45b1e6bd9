#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

#endregion Using Directives

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The state of a content window that its other parts share: the CLR wrappers of its dependency properties, its
    /// initialization, the parts of its template, its preview and sub-browser details, its timers and events, the
    /// add/remove pane of a multiple search and select, the quick add panel and the column sort.
    /// </summary>
    public partial class AB_ContentWindowBase
    {
        #region Dependency property wrappers

        public AB_ITabHost ap_SubBrowserTabControl
        {
            get { return (AB_ITabHost)GetValue(ap_SubBrowserTabControlProperty); }
            set { SetValue(ap_SubBrowserTabControlProperty, value); }
        }

        public AB_QuickAddBase ap_QuickAddObject
        {
            get { return (AB_QuickAddBase)GetValue(ap_QuickAddObjectProperty); }
            set { SetValue(ap_QuickAddObjectProperty, value); }
        }

        public ObservableCollection<AB_ITabItem> ap_SubBrowserTabItems
        {
            get { return (ObservableCollection<AB_ITabItem>)GetValue(ap_SubBrowserTabItemsProperty); }
            set { SetValue(ap_SubBrowserTabItemsProperty, value); }
        }

        public string ap_NoRecordsText
        {
            get { return (string)GetValue(ap_NoRecordsTextProperty); }
            set { SetValue(ap_NoRecordsTextProperty, value); }
        }

        public Visibility ap_NoRecordsTextBlockVisibility
        {
            get { return (Visibility)GetValue(ap_NoRecordsTextBlockVisibilityProperty); }
            set { SetValue(ap_NoRecordsTextBlockVisibilityProperty, value); }
        }

        public Visibility ap_SubBrowserLoadingTextBlockVisibility
        {
            get { return (Visibility)GetValue(ap_SubBrowserLoadingTextBlockVisibilityProperty); }
            set { SetValue(ap_SubBrowserLoadingTextBlockVisibilityProperty, value); }
        }

        public Visibility ap_NoRecordSelectedTextBlockVisibility
        {
            get { return (Visibility)GetValue(ap_NoRecordSelectedTextBlockVisibilityProperty); }
            set { SetValue(ap_NoRecordSelectedTextBlockVisibilityProperty, value); }
        }

        public object ap_SubBrowserTabControlSelectedItem
        {
            get { return GetValue(ap_SubBrowserTabControlSelectedItemProperty); }
            set { SetValue(ap_SubBrowserTabControlSelectedItemProperty, value); }
        }

        public AB_IDataPresenter ap_DataPresenter
        {
            get { return (AB_IDataPresenter)GetValue(ap_DataPresenterProperty); }
            set { SetValue(ap_DataPresenterProperty, value); }
        }

        public AB_DataSummary ap_SummaryContent
        {
            get { return (AB_DataSummary)GetValue(ap_SummaryContentProperty); }
            set { SetValue(ap_SummaryContentProperty, value); }
        }

        public bool? ap_IsSwitchViewButtonVisible
        {
            get { return (bool?)GetValue(ap_IsSwitchViewButtonVisibleProperty); }
            set { SetValue(ap_IsSwitchViewButtonVisibleProperty, value); }
        }

        public bool? ap_IsViewSettingsButtonVisible
        {
            get { return (bool?)GetValue(ap_IsViewSettingsButtonVisibleProperty); }
            set { SetValue(ap_IsViewSettingsButtonVisibleProperty, value); }
        }

        public Visibility ap_SubBrowserTabControlVisibility
        {
            get { return (Visibility)GetValue(ap_SubBrowserTabControlVisibilityProperty); }
            set { SetValue(ap_SubBrowserTabControlVisibilityProperty, value); }
        }

        public IList ap_ResultEntities
        {
            get { return (IList)GetValue(ap_ResultEntitiesProperty); }
            set { SetValue(ap_ResultEntitiesProperty, value); }
        }

        public GridLength ap_ContentSize
        {
            get { return (GridLength)GetValue(ap_ContentSizeProperty); }
            set { SetValue(ap_ContentSizeProperty, value); }
        }

        public GridLength ap_PreviewPaneSize
        {
            get { return (GridLength)GetValue(ap_PreviewPaneSizeProperty); }
            set { SetValue(ap_PreviewPaneSizeProperty, value); }
        }

        public GridLength ap_AddRemovePaneSize
        {
            get { return (GridLength)GetValue(ap_AddRemovePaneSizeProperty); }
            set { SetValue(ap_AddRemovePaneSizeProperty, value); }
        }

        public GridLength ap_PreviewPaneDefaultRowHeight
        {
            get { return (GridLength)GetValue(ap_PreviewPaneDefaultRowHeightProperty); }
            set { SetValue(ap_PreviewPaneDefaultRowHeightProperty, value); }
        }

        public GridLength ap_ContentPaneNormalPositionSize
        {
            get { return (GridLength)GetValue(ap_ContentPaneNormalPositionSizeProperty); }
            set { SetValue(ap_ContentPaneNormalPositionSizeProperty, value); }
        }

        public GridLength ap_ContentPaneMinSize
        {
            get { return (GridLength)GetValue(ap_ContentPaneMinSizeProperty); }
            set { SetValue(ap_ContentPaneMinSizeProperty, value); }
        }

        public GridLength ap_PreviewPaneNormalPositionSize
        {
            get { return (GridLength)GetValue(ap_PreviewPaneNormalPositionSizeProperty); }
            set { SetValue(ap_PreviewPaneNormalPositionSizeProperty, value); }
        }

        public GridLength ap_PreviewPaneMinSize
        {
            get { return (GridLength)GetValue(ap_PreviewPaneMinSizeProperty); }
            set { SetValue(ap_PreviewPaneMinSizeProperty, value); }
        }

        public GridLength ap_QuickAddRowHeight
        {
            get { return (GridLength)GetValue(ap_QuickAddRowHeightProperty); }
            set { SetValue(ap_QuickAddRowHeightProperty, value); }
        }

        public AB_PreviewPanePosition ap_PreviewPanePosition
        {
            get { return (AB_PreviewPanePosition)GetValue(ap_PreviewPanePositionProperty); }
            set { SetValue(ap_PreviewPanePositionProperty, value); }
        }

        public AB_IDataPresenter ap_AddRemoveDataPresenter
        {
            get { return (AB_IDataPresenter)GetValue(ap_AddRemoveDataPresenterProperty); }
            set { SetValue(ap_AddRemoveDataPresenterProperty, value); }
        }

        public Visibility ap_AddRemoveVisibility
        {
            get { return (Visibility)GetValue(ap_AddRemoveVisibilityProperty); }
            set { SetValue(ap_AddRemoveVisibilityProperty, value); }
        }

        public bool ap_PreviewPaneIsVisible
        {
            get { return (bool)GetValue(ap_PreviewPaneIsVisibleProperty); }
            set { SetValue(ap_PreviewPaneIsVisibleProperty, value); }
        }

        public GridLength ap_GridSplitterRowSize
        {
            get { return (GridLength)GetValue(ap_GridSplitterRowSizeProperty); }
            set { SetValue(ap_GridSplitterRowSizeProperty, value); }
        }

        public GridLength ap_GridSplitterDefaultRowSize
        {
            get { return (GridLength)GetValue(ap_GridSplitterDefaultRowSizeProperty); }
            set { SetValue(ap_GridSplitterDefaultRowSizeProperty, value); }
        }

        public GridLength ap_SummaryContentRowSize
        {
            get { return (GridLength)GetValue(ap_SummaryContentRowSizeProperty); }
            set { SetValue(ap_SummaryContentRowSizeProperty, value); }
        }

        public bool ap_AllowContentRotation
        {
            get { return (bool)GetValue(ap_AllowContentRotationProperty); }
            set { SetValue(ap_AllowContentRotationProperty, value); }
        }

        public bool ap_ShowDetailerOnDoubleClick
        {
            get { return (bool)GetValue(ap_ShowDetailerOnDoubleClickProperty); }
            set { SetValue(ap_ShowDetailerOnDoubleClickProperty, value); }
        }
        #endregion Dependency property wrappers

        #region Initialization and template parts

        protected AB_VisualComponentInitializationArgs ap_InitializationArgs { get; set; }

        public AB_ComponentLocation ap_ContentWindowLocation { get; set; }

        public AB_ComponentLocation ap_SubBrowserParentComponentLocation { get; set; }

        public AB_ModuleExplorerEntity ap_ModuleExplorerEntity { get; set; }

        public AB_ModuleExplorerBase ap_ModuleExplorerComponent { get; set; }

        /// <summary>
        /// The sub-browser interface to load instead of the module explorer's content window component.
        /// </summary>
        public string ap_SubBrowserLoadID { get; set; }

        /// <summary>
        /// The entity type of the view model, for the columns and sorts built from the views.
        /// </summary>
        public Type ap_EntityType
        {
            get { return ap_ViewModel != null ? ap_ViewModel.ap_EntityType : null; }
        }

        public string ap_DaltavoBxName { get; set; }

        /// <summary>
        /// The number of records a search asks for.
        /// </summary>
        public int ap_MaxCount
        {
            get { return _MaxCount; }
            set { _MaxCount = value; }
        }

        public ContextMenu ap_ContextMenu { get; set; }

        public ContextMenu ap_HeaderContextMenu { get; set; }

        public AB_GridSplitter ap_GridSplitter { get; protected set; }

        public Grid ap_ContentGrid { get; protected set; }

        public Grid ap_LayoutRoot { get; protected set; }

        public ContentPresenter ap_TopAreaContentPresenter { get; protected set; }

        public bool ap_DoNotShowValidationMessagesFromChangesToEditableGrid { get; set; }

        /// <summary>
        /// After a search the record selected before it is not selected again.
        /// </summary>
        public bool ap_DoNotSetPreviousSelectionAfterAsyncSelectCompleted { get; set; }

        /// <summary>
        /// A first-page search also counts all the records it finds (setting System.ShowSearchTotalRecordCount, unless set
        /// for this window).
        /// </summary>
        public bool ap_ShowSearchTotalRecordCount
        {
            get { return _ShowSearchTotalRecordCount ?? AB_DataPropertyController.ap_ShowSearchTotalRecordCount; }
            set { _ShowSearchTotalRecordCount = value; }
        }

        /// <summary>
        /// The keys of the parent record that limit the searches of a sub-browser.
        /// </summary>
        public virtual void am_SetSearchParentKeys(List<AB_KeyValueHolder> searchParentKeys)
        {
            ap_SearchParentKeys = searchParentKeys;
        }

        /// <summary>
        /// The keys of the parent record that new records of a sub-browser get.
        /// </summary>
        public virtual void am_SetParentKeys(List<AB_KeyValueHolder> parentKeys)
        {
            ap_ParentKeys = parentKeys;
        }

        private AB_DataPresenter _DataPresenter
        {
            get { return ap_DataPresenter as AB_DataPresenter; }
        }

        private AB_DataPresenterBase _DataPresenterBase
        {
            get { return ap_DataPresenter as AB_DataPresenterBase; }
        }

        private static void _ap_AllowContentRotationCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AB_ContentWindowBase window = (AB_ContentWindowBase)d;
            if (window.ap_GridSplitter == null) return;
            if ((bool)e.NewValue) window.ap_GridSplitter.am_ShowRotateButton();
            else window.ap_GridSplitter.am_HideRotateButton();
        }

        #endregion Initialization and template parts

        #region Details and sub-browsers

        /// <summary>
        /// The details of the levels of the module (one for a plain module, one per level for a tree of modules).
        /// </summary>
        public List<AB_ModuleDetailDefinition> ap_ModuleDetails { get; set; } = new List<AB_ModuleDetailDefinition>();

        /// <summary>
        /// The details shown in the preview pane, by detail type name.
        /// </summary>
        public Dictionary<string, AB_DetailBase> ap_PreviewDetails { get; set; } = new Dictionary<string, AB_DetailBase>();

        public AB_DetailBase ap_PreviewDetailInstance { get; set; }

        public List<AB_SubBrowser> ap_SubBrowsers { get; set; }

        public bool ap_CreateDetailPreviewTab { get; set; }

        public bool ap_CreateAuditPreviewTab { get; set; }

        #endregion Details and sub-browsers

        #region Timers and events

        /// <summary>
        /// The auto refresh interval was set (0: off).
        /// </summary>
        public event ad_TimerIntervalDelegate ae_TimerIntervalSet;

        /// <summary>
        /// A slice of the auto refresh interval passed.
        /// </summary>
        public event ad_TimerTickDelegate ae_TimerTick;

        /// <summary>
        /// The content and the preview pane were turned (side by side or one above the other).
        /// </summary>
        public event EventHandler ae_Rotate;

        public event EventHandler<AB_ChangeCommandStateRequestEventArgs> ae_RequestCommandStateChange;

        /// <summary>
        /// Waits ap_SelectedChangedDelay after a change of the selection before the preview follows it.
        /// </summary>
        public System.Timers.Timer ap_selectedChangedTimer
        {
            get
            {
                if (_SelectedChangedTimer == null)
                {
                    _SelectedChangedTimer = new System.Timers.Timer(ap_SelectedChangedDelay) { AutoReset = false };
                    _SelectedChangedTimer.Elapsed += am_selectedChangedTimer_Elapsed;
                }
                return _SelectedChangedTimer;
            }
        }

        #endregion Timers and events

        #region Quick add

        private bool _QuickAddIsVisible;

        /// <summary>
        /// The quick add type that the module's content window names; created for the module and its main detail the first time the panel is shown.
        /// </summary>
        public Type ap_QuickAddType { get; set; }

        /// <summary>
        /// Shows or hides the quick add panel above the list.
        /// </summary>
        public bool ap_QuickAddIsVisible
        {
            get { return _QuickAddIsVisible; }
            set
            {
                _QuickAddIsVisible = value;
                ap_QuickAddRowHeight = value ? GridLength.Auto : new GridLength(0);
                if (value && ap_QuickAddObject == null && ap_QuickAddType != null)
                    ap_QuickAddObject = Activator.CreateInstance(ap_QuickAddType, ap_ModuleEntity, ap_MainDetailType) as AB_QuickAddBase;
                if (ap_QuickAddObject == null) return;
                ap_QuickAddObject.ae_RecordAdded -= ap_QuickAddObject_ae_RecordAdded;
                ap_QuickAddObject.ae_CloseQuickAddClicked -= ap_QuickAddObject_ae_CloseQuickAddClicked;
                if (value)
                {
                    ap_QuickAddObject.ae_RecordAdded += ap_QuickAddObject_ae_RecordAdded;
                    ap_QuickAddObject.ae_CloseQuickAddClicked += ap_QuickAddObject_ae_CloseQuickAddClicked;
                }
                ap_QuickAddObject.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void ap_QuickAddObject_ae_RecordAdded(object sender, AB_RecordAddedEventArgs e)
        {
            if (e.ap_AddedEntity != null && ap_ResultEntities != null && !ap_ResultEntities.Contains(e.ap_AddedEntity))
                ap_ResultEntities.Add(e.ap_AddedEntity);
        }

        private void ap_QuickAddObject_ae_CloseQuickAddClicked(object sender, EventArgs e)
        {
            ap_QuickAddIsVisible = false;
        }

        #endregion Quick add

        #region Multiple search and select (add/remove pane)

        /// <summary>
        /// Puts the records already chosen into the add/remove pane.
        /// </summary>
        protected virtual void am_SetMultipleSearchAndSelectRecords(IEnumerable<AB_BusinessObjectEntityBase> entities)
        {
            if (ap_AddRemoveDataPresenter == null || entities == null) return;
            foreach (AB_BusinessObjectEntityBase entity in entities) _AddToAddRemovePane(entity);
            _InitialMultipleSearchAndSelectRecords = entities.ToList();
        }

        private List<AB_BusinessObjectEntityBase> _InitialMultipleSearchAndSelectRecords = new List<AB_BusinessObjectEntityBase>();

        private void _AddToAddRemovePane(AB_BusinessObjectEntityBase entity)
        {
            if (entity == null) return;
            IList items = ap_AddRemoveDataPresenter.ap_Items;
            if (!items.Cast<AB_BusinessObjectEntityBase>().Any(o => o.ap_UniqueKey == entity.ap_UniqueKey)) items.Add(entity);
        }

        private void bAddOnClick(object sender, RoutedEventArgs e)
        {
            foreach (AB_BusinessObjectEntityBase entity in ap_DataPresenter.ap_SelectedItems.OfType<AB_BusinessObjectEntityBase>().ToList())
                _AddToAddRemovePane(entity);
        }

        private void bRemoveOnClick(object sender, RoutedEventArgs e)
        {
            foreach (object entity in ap_AddRemoveDataPresenter.ap_SelectedItems.Cast<object>().ToList())
                ap_AddRemoveDataPresenter.ap_Items.Remove(entity);
        }

        private void bResetOnClick(object sender, RoutedEventArgs e)
        {
            ap_AddRemoveDataPresenter.ap_Items.Clear();
            foreach (AB_BusinessObjectEntityBase entity in _InitialMultipleSearchAndSelectRecords) _AddToAddRemovePane(entity);
        }

        private void bAcceptOnClick(object sender, RoutedEventArgs e)
        {
            if (ae_EntitiesSelected != null)
                ae_EntitiesSelected(new ObservableCollection<AB_BusinessObjectEntityBase>(ap_AddRemoveDataPresenter.ap_Items.OfType<AB_BusinessObjectEntityBase>()));
        }

        #endregion Multiple search and select (add/remove pane)

        #region Sorting

        /// <summary>
        /// A column header of a data presenter base was clicked: when the server holds more records than the list shows,
        /// the search runs again ordered by that column; else the list sorts itself.
        /// </summary>
        protected virtual void am_CustomSort(string sortMemberPath, AB_SortingEventArgs e)
        {
            if (e.Handled || string.IsNullOrEmpty(sortMemberPath)) return;
            e.Handled = _SortOnServer(sortMemberPath, e.NewSortDirection == AB_SortDirection.Descending);
        }

        /// <summary>
        /// A column header of the data grid was clicked (see the other overload).
        /// </summary>
        protected virtual void am_CustomSort(object sender, DataGridSortingEventArgs e)
        {
            if (e.Handled || e.Column == null || string.IsNullOrEmpty(e.Column.SortMemberPath)) return;
            bool descending = e.Column.SortDirection == ListSortDirection.Ascending;
            if (_SortOnServer(e.Column.SortMemberPath, descending))
            {
                e.Column.SortDirection = descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                e.Handled = true;
            }
        }

        private bool _SortOnServer(string sortMemberPath, bool descending)
        {
            if (ap_ModuleExplorerComponent == null || !ap_ModuleExplorerComponent.ap_MoreRecords || ap_CurrentSearchInputArgs == null || ap_CurrentSearchInputArgs.ap_Query == null)
                return false;
            List<AB_QueryOrderBy> orderBys = new List<AB_QueryOrderBy> { new AB_QueryOrderBy(sortMemberPath, descending ? Sequence.Descending : Sequence.Ascending) };
            if (ap_CurrentSearchInputArgs.ap_Query.ap_OrderBys != null)
                orderBys.AddRange(ap_CurrentSearchInputArgs.ap_Query.ap_OrderBys.Where(o => o.Field != sortMemberPath));
            ap_CurrentSearchInputArgs.ap_Query.ap_OrderBys = orderBys;
            am_ExecuteSearch(ap_CurrentSearchInputArgs);
            return true;
        }

        #endregion Sorting
    }
}
