// The interfaces and delegates of OBMERA.Core.WPF.Base through which the shell, the explorers, the details, the data
// containers and the task panes talk to each other. Their members are the ones the implementing classes of this
// assembly provide and their callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.WPF.Base
{
    public delegate void ad_SubmitMessagesHandler(object sender, AB_SubmitMessagesEventArgs e);
    public delegate void ad_ChangeBrowserCursorHandler(object sender, AB_SetMouseCursorRoutedEventArgs e);
    public delegate void ad_RecordCountCompleted(object sender, AB_SelectReturnArgs returnArgs);
    public delegate void AB_TimeSelectedChangedEventHandler(object sender, AB_TimeSelectedChangedRoutedEventArgs e);

    public static class AB_DetailEventDelegates
    {
        public delegate void ad_RecordIoDelegate(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, AB_DetailBase Sender, object[] AdditionalParms);
        public delegate void ad_ActiveDetailerChangedDelegate(AB_DetailBase ActiveDetailer, System.EventArgs e);
    }

    /// <summary>
    /// A tab of an AB_ITabHost (AB_TabItem, the sub-browser tabs, the docking tabs).
    /// </summary>
    public interface AB_ITabItem
    {
        object DataContext { get; set; }
        Visibility Visibility { get; set; }
        bool IsSelected { get; set; }
        object ToolTip { get; set; }
        object Content { get; set; }
        bool IsVisible { get; set; }
        string Name { get; set; }
    }

    /// <summary>
    /// A tab control that holds AB_ITabItems (AB_TabControl, AB_DockingTabControl).
    /// </summary>
    public interface AB_ITabHost
    {
        object DataContext { get; set; }
        ObservableCollection<AB_ITabItem> ap_TabItems { get; set; }
        int ap_SelectedIndex { get; set; }
        AB_ITabItem ap_SelectedItem { get; set; }
        event SelectionChangedEventHandler ae_SelectionChanged;
        void am_AddTabItem(AB_ITabItem tabToAdd);
        void am_InsertTabItem(int index, AB_ITabItem tabToInsert);
        void am_RemoveTabItem(AB_ITabItem tabToRemove);
        void am_RefreshDataContext();
        void am_Focus();
    }

    public interface AB_ISubBrowserTabItem : AB_ITabItem
    {
        AB_SubBrowser ap_SubBrowser { get; }
        AB_ModuleEntity ap_SubBrowserModule { get; set; }
        string ap_UniqueId { get; }
        bool ap_ShowRecordCount { get; set; }
        void am_GetRecordCount();
    }

    public interface AB_IDataContainer
    {
        AB_DataGridMode ap_DataGridMode { get; set; }
        bool ap_CanUserAddRows { get; set; }
        bool ap_FreezeDataGridMode { get; set; }
        AB_DataPresenterBase ap_DataPresenterBase { get; set; }
        event EventHandler<AB_OpenRecordEventArgs> ae_OpenRecord;
        event SelectionChangedEventHandler ae_SelectionChanged;
        Dictionary<string, string> am_BuildColumnDictionary(bool isForFilter = false);
        bool am_CanFilterRecords();
        void am_CancelEdit();
        ObservableCollection<AB_DataContainerColumnEntity> am_GetColumns();
        IList am_GetItems();
        IEnumerable am_GetItemsSource();
        int am_GetSelectedIndex();
        object am_GetSelectedItem();
        IList am_GetSelectedItems();
        bool am_IsEditing();
        void am_ScrollIntoView(object o);
        void am_SelectAll();
        void am_SetContextMenu(ContextMenu contextMenu);
        void am_SetItemsSource(IEnumerable itemsSource);
        void am_SetSelectedIndex(int index);
        void am_SetSelectedItem(object item);
        void am_SetSelectionMode(SelectionMode selectionMode);
        void am_SetStyle(Style style);
        void am_SetupForAddRemovePresenter();
    }

    public interface AB_IDataContainerGrid : AB_IDataContainer
    {
        void am_AddColumn(DependencyObject column);
        DependencyObject am_AddOverrideColumn(AB_ColumnOverrideContainer overrideContainer, AB_IPropertyMetadata propertyMetadata, Type entityType, System.Windows.Data.Binding columnBinding, AB_DataGridMode dataGridMode, AB_ViewColumnEntity viewColumn, DataGridLength columnWidth);
        void am_ClearColumnBindings();
        void am_ClearColumns();
        DependencyObject am_CreateColumn(AB_IPropertyMetadata propertyMetadata, Type entityType, System.Windows.Data.Binding columnBinding, AB_DataGridMode dataGridMode, string columnDescription, DataGridLength columnWidth);
        DependencyObject am_GetColumnForHeaderContextMenu();
        string am_GetColumnHeader(DependencyObject dependencyObject);
        void am_HideColumn(DependencyObject dependencyObject);
        void am_SetColumnSort(string sortMemberPath, ListSortDirection sortDirection);
        ContextMenu ap_HeaderContextMenu { get; set; }
        event EventHandler<AB_ColumnReorderedEventArgs> ae_ColumnReordered;
        event EventHandler<AB_ColumnWidthChangedEventArgs> ae_ColumnWidthChanged;
        event EventHandler<AB_SortingEventArgs> ae_Sorting;
        AB_DataContainerCellInfo am_GetCurrentCell();
        IEnumerable<AB_DataContainerCellInfo> am_GetSelectedCells();
        AB_GridSelectionUnit am_GetSelectionUnit();
        void am_HandlePastingCellClipboardContent(DependencyObject column, object item, string textToPaste);
        void am_SetCurrentCell(AB_DataContainerCellInfo currentCellInfo);
        void am_SetSelectedCells(IEnumerable<AB_DataContainerCellInfo> selectedCellInfos);
    }

    public interface AB_IDataGridColumn
    {
        AB_IPropertyMetadata ap_PropertyMetaData { get; set; }
        bool ap_AllowFilter { get; set; }
        AB_DataGrid ap_DataGridOwner { get; }
        void am_BeginCellEdit(System.Windows.Input.InputEventArgs e);
        void am_OnDeletePressed(object objectToDelete);
    }

    public interface AB_IDataContainerGridColumn
    {
        AB_IPropertyMetadata ap_PropertyMetaData { get; set; }
        void am_OnDeletePressed(object objectToDelete);
    }

    public interface AB_IDataPresenter
    {
        AB_ToolBarTray ap_ToolBarTray { get; set; }
        OBMERA.Core.WPF.Base.DataPresentation.AB_TreeListView ap_TreeList { get; }
        IList ap_SelectedItems { get; }
        IEnumerable ap_ItemsSource { get; set; }
        object ap_SelectedItem { get; set; }
        int ap_SelectedIndex { get; set; }
        AB_DataGridMode ap_DataGridMode { get; set; }
        IList ap_Items { get; }
        AB_SearchTextBox ap_FilterTextBox { get; set; }
        bool ap_CanUserAddRows { get; set; }
        SelectionMode ap_SelectionMode { get; set; }
        bool ap_SelectionChangedByMouse { get; set; }
        bool ap_PopulatingItemsSourceBasedOnFilter { get; set; }
        bool ap_IsFiltered { get; }
        ContextMenu ap_HeaderContextMenu { get; set; }
        ContextMenu ap_ContextMenu { get; set; }
        Dictionary<string, HashSet<string>> ap_FilteredEntityPropertyNames { get; }
        List<string> ap_FilterTokens { get; }
        bool ap_FilterSaved { get; }
        event SelectionChangedEventHandler ae_SelectionChanged;
        event EventHandler ae_FilterStarted;
        event EventHandler<FilterCompleteEventArgs> ae_FilterCompleted;
        event EventHandler ae_FilterCleared;
        event EventHandler ae_ExportStarted;
        event EventHandler ae_ExportCompleted;
        event EventHandler ae_DataGridModeChanged;
        void Dispose();
        void ItemsSource_CollectionChanged();
        void am_FilterClear(bool ignoreFilterTextBoxSearchEvent = false);
        void am_Focus();
        int am_GetItemPosition(AB_BusinessObjectEntityBase entityToFind);
        void am_RetrieveFilter();
        void am_SaveFilter();
        void am_ScrollIntoView(object o);
        void am_ScrollToTopOfView(object o);
        void am_SelectAll();
        void am_SendToExcelDoc();
        void am_SetDataPresentationStyle(Style s);
        bool am_SwapChildEntityInCurrentResults(int Level, AB_BusinessObjectEntityBase ChangedEntity, bool SetSelectedItemToChangedEntity = false);
        bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase ChangedEntity, bool SetSelectedItemToChangedEntity = false);
        bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase ChangedEntity, out AB_BusinessObjectEntityBase EntitySwappedIntoDataGrid, bool SetSelectedItemToChangedEntity = false);
        void am_SwitchView();
        void am_TrySetSelectedItem(object item);
    }

    public interface AB_IContentWindow
    {
        AB_ModuleEntity ap_ModuleEntity { get; set; }
        AB_ExplorerBarBase ap_ExplorerBarComponent { get; set; }
        int ap_MaxCount { get; set; }
        event AB_ContentWindowBase.ad_MoreRecordsDelegate ae_MoreRecordsBoolChanged;
        event AB_ContentWindowBase.ad_PreviousRecordsDelegate ae_PrevRecordsBoolChanged;
        event AB_ContentWindowBase.ad_IntDelegate ae_RecordCountChanged;
        event AB_ContentWindowBase.ad_SearchFinished ae_SearchFinished;
        event AB_ContentWindowBase.ad_SimpleDeleage ae_SearchStarted;
        event AB_ContentWindowBase.ad_IntDelegate ae_SearchTotalRecordCountChanged;
        void am_DoSearch(AB_SelectInputArgs inputArgs, AB_ModuleExplorerViewEntity viewEntity, List<AB_KeyValueHolder> searchParentKeys);
        void am_ProcessCommand(AB_Command command, RoutedEventArgs e);
        void am_SearchCanceled();
    }

    public interface AB_ICommandBarHost
    {
        ObservableCollection<AB_CommandBarEntity> ap_CurrentCommandBars { get; }
        bool ap_IsLoaded { get; }
        event AB_ToolBarTray.ad_CommandClick ae_CommandClicked;
        void am_AddDynamicToolbars(IList commandBarCollection);
        bool am_GetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null);
        void am_HandleUserShortCutKey(string shortCutKeyCombo, System.Windows.Input.KeyEventArgs e);
        void am_LoadCommandBars(ObservableCollection<AB_CommandBarEntity> commandBars, string location, bool showNextPrevToolbar, AB_INextPrevManager nextPrevBindingObject);
        void am_RegisterPostLoadAction(Action action);
        void am_RemoveAllCmdBars();
        void am_SetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null);
        void am_SetDefaultButtonStatesForSelectionOrDetailMode(string selectionType);
    }

    public interface AB_INextPrevManager
    {
        int ap_MaxCount { get; set; }
        bool ap_MoreRecords { get; set; }
        bool ap_PreviousRecords { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        void am_SetMaxCount(int Value);
    }

    /// <summary>
    /// A command bar host that enables its commands by the selection (none, one, several) and the open state of a record.
    /// </summary>
    public interface AB_RespondsToDifferentSelectionAndOpenStatesInterface
    {
        void am_ZeroSelected();
        void am_OneSelected();
        void am_MultipleSelected();
        void am_NewState();
        void am_OpenState();
        void am_DisplayState();
    }

    public interface AB_IDataInputControl
    {
        bool IsEnabled { get; set; }
        bool IsReadOnly { get; set; }
        void am_SetFocus();
    }

    public interface AB_IDetailListener
    {
        void am_OnActiveDetailChanged(AB_DetailBase activeDetail, EventArgs e);
        void am_OnDetailRecordIO(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender, object[] additionalParms);
    }

    public interface AB_ITaskPaneCurrentModuleListener
    {
        void am_OnSelectedModuleChanged(AB_SelectedModuleChangedEventArgs e);
        void am_OnSelectedRecordChanged(AB_SelectedRecordChangedEventArgs e);
    }
}
