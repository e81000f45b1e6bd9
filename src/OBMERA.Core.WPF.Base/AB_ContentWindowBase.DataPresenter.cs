/*
 * Builds the data presenter that shows this window's records and keeps the user's saved view
 * (column width, order and visibility) in step with what the presenter displays.
 * _SetUpDataPresenter calls am_SetupDataPresenter, which creates either an AB_DataPresenterBase,
 * filled from declared data containers or from presentation styles, or an AB_DataPresenter, and
 * subscribes this window's handlers to its events. The width, reorder and hide handlers write into
 * ap_currentView.ViewColumns and then call _SaveViewAsync, which sends the view to the framework
 * view model only when view settings are enabled. Selection changes become ap_SelectedEntity,
 * ap_SelectedItems and a ZERO, ONE or MULTIPLE button state, and are then acted on at once or
 * deferred through ap_selectedChangedTimer.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.SharedResources;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.LogonBase;
using System.Windows.Threading;
using static OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController;
using System.Windows.Automation.Peers;
using System.Windows.Automation;
using OBMERA.Core.WPF.OfficeInterop;

namespace OBMERA.Core.WPF.Base
{
    public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
    {
        private void _SetUpDataPresenter()
        {
            // In design mode no presenter or summary is created; only the supporting resources are
            // merged so the designer can resolve them.
            if (AB_DataPropertyController.ap_IsDesignMode)
            {
                AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
            }
            else
            {
                ap_DataPresenter = am_SetupDataPresenter();
                ap_SummaryContent = new AB_DataSummary();

                // The OneWayToSource binding pushes the window's switch-view visibility into the
                // summary control. The current value is read before SetBinding and assigned again
                // afterwards, so a value already set on the window is kept and pushed to the
                // summary instead of being replaced when the binding takes over the property.
                Binding bind1 = new Binding(AB_DataSummary.ap_IsSwitchViewButtonVisibleProperty.Name);
                bind1.Source = ap_SummaryContent;
                bind1.Mode = BindingMode.OneWayToSource;
                bind1.FallbackValue = AB_DataPropertyController.ap_EnableSwitchView;
                bool? switchVisible = ap_IsSwitchViewButtonVisible;
                SetBinding(ap_IsSwitchViewButtonVisibleProperty, bind1);
                ap_IsSwitchViewButtonVisible = switchVisible;

                // Same pattern as above for the view-settings button, with the controller's
                // ap_EnableViewSettings as fallback.
                bind1 = new Binding(AB_DataSummary.ap_IsViewSettingsButtonVisibleProperty.Name);
                bind1.Source = ap_SummaryContent;
                bind1.Mode = BindingMode.OneWayToSource;
                bind1.FallbackValue = AB_DataPropertyController.ap_EnableViewSettings;
                bool? viewSettingsVisible = ap_IsViewSettingsButtonVisible;
                SetBinding(ap_IsViewSettingsButtonVisibleProperty, bind1);
                ap_IsViewSettingsButtonVisible = viewSettingsVisible;

                // Lookup windows allow only single selection, and a base presenter is switched to
                // its search-and-select container so the lookup opens in that layout.
                if (ap_ContentWindowLocation == AB_ComponentLocation.LOOKUP)
                {
                    ap_DataPresenter.ap_SelectionMode = SelectionMode.Single;
                    if (ap_DataPresenter is AB_DataPresenterBase)
                    {
                        AB_DataPresenterBase dpb = ap_DataPresenter as AB_DataPresenterBase;
                        dpb.ap_CurrentDataContainer = dpb.ap_DefaultSearchAndSelectDataContainer;
                    }
                }
                // Passing true for handledEventsToo makes the handler run even when the inner
                // button has already marked the click as handled.
                ap_SummaryContent.ap_NextPrevious.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ap_SummaryContent_ClickHandler), true);
                ap_SummaryContent.ap_NextPrevious.SetResourceReference(ToolBar.StyleProperty, "AB_ToolBarStyleNoThumbOrOverflow");
                // The navigation bar binds against the module explorer component, so that
                // component must be set before setup runs.
                ap_SummaryContent.ap_NextPrevious.am_PerformBindings(ap_ModuleExplorerComponent);

                ap_SummaryContent.ap_SwitchView.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ap_SummaryContent_ClickHandler), true);
                ap_SummaryContent.ap_SwitchView.SetResourceReference(ToolBar.StyleProperty, "AB_ToolBarStyleNoThumbOrOverflow");
            }
        }

        /// <summary>
        /// Only columns generated for a DataGrid container reach am_OnColumnGenerated; columns from
        /// list boxes and tree list views are ignored here.
        /// </summary>
        private void ap_DataPresenterBase_ae_ColumnGenerated(object sender, AB_ColumnGeneratedEventArgs e)
        {
            if (e.DataContainer is DataGrid)
            {
                am_OnColumnGenerated(e.Column as DataGridColumn, e.PropertyMetaData);
            }
        }

        private void ap_DataPresenterBase_ae_ColumnWidthChanged(object sender, AB_ColumnWidthChangedEventArgs e)
        {
            am_UpdateColumnWidth(e.SortMemberPath, e.Width);
        }

        /// <summary>
        /// Finds the view column whose ViewField equals the grid's sort member path and stores the
        /// new pixel width on it. An empty path or an unmatched column leaves the view untouched
        /// and nothing is saved.
        /// </summary>
        protected virtual void am_UpdateColumnWidth(string sortMemberPath, DataGridLength columnWidth)
        {
            if (!string.IsNullOrEmpty(sortMemberPath))
            {
                var viewColumns = ap_currentView.ViewColumns;
                var column = viewColumns.FirstOrDefault(c => c.ViewField == sortMemberPath);
                if (column != null)
                {
                    // A missing stored width is treated as 0 so the comparison below always has a
                    // value.
                    if (column.ColumnWidth == null)
                        column.ColumnWidth = 0;
                    // A plain Auto length carries Value 1, so an Auto width of 1 is skipped and
                    // never stored as a one-pixel column; any other changed width, including an
                    // Auto with a different value, is persisted.
                    if (columnWidth != column.ColumnWidth && (!columnWidth.IsAuto || (columnWidth.IsAuto && columnWidth.Value != 1)))
                    {
                        // Math.Round with no mode rounds halves to even, so 143.6 becomes 144 but
                        // 142.5 becomes 142. The column is flagged as overriding its width in
                        // pixels and the whole view is saved.
                        double actual = columnWidth.Value;
                        column.ColumnWidth = Convert.ToInt32(Math.Round(actual, 0));
                        column.OverrideColumnWidth = "Y";
                        column.WidthType = "Pixel";
                        _SaveViewAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Lazily takes the controller's default the first time it is read while unset; a value
        /// assigned beforehand wins, so it must be set before _SetUpDataPresenter to affect which
        /// presenter is created.
        /// </summary>
        public bool ap_UseDataPresenterBase
        {
            get
            {
                if (!_UseDataPresenterBase.HasValue)
                    _UseDataPresenterBase = AB_DataPropertyController.ap_UseDataPresenterBaseForContentWindow;
                return Convert.ToBoolean(_UseDataPresenterBase);
            }
            set
            {
                _UseDataPresenterBase = value;
            }
        }

        /// <summary>
        /// Chooses and wires the presenter. When neither declared containers nor presentation
        /// styles are present, the base presenter keeps whatever containers its constructor gave
        /// it. The three subscriptions at the end are shared by both presenter kinds.
        /// </summary>
        protected virtual AB_IDataPresenter am_SetupDataPresenter()
        {
            AB_IDataPresenter res = null;
            if (ap_UseDataPresenterBase)
            {
                AB_DataPresenterBase dataPresenterBase = am_CreateDataPresenterBase(ap_InitializationArgs, ap_MainDetailType);

                // Declared containers replace the presenter's own: its collection and all three
                // defaults are cleared first, so only the flags read from each container's
                // attached properties decide the defaults.
                if (ap_DataContainers != null && ap_DataContainers.Any())
                {
                    dataPresenterBase.ap_DataContainers.Clear();
                    dataPresenterBase.ap_CurrentDataContainer = null;
                    dataPresenterBase.ap_DefaultFilterDataContainer = null;
                    dataPresenterBase.ap_DefaultSearchAndSelectDataContainer = null;

                    foreach (AB_IDataContainer container in ap_DataContainers)
                    {
                        // The attached-property getters take a UIElement, so each container is
                        // expected to also be a UI element.
                        UIElement element = container as UIElement;
                        dataPresenterBase.am_AddDataContainer(container, AB_ContentWindow.Getap_IsDefaultContainer(element));

                        if (AB_ContentWindow.Getap_IsDefaultSearchAndSelectContainer(element))
                        {
                            dataPresenterBase.ap_DefaultSearchAndSelectDataContainer = container;
                        }

                        if (AB_ContentWindow.Getap_IsDefaultFilterContainer(element))
                        {
                            dataPresenterBase.ap_DefaultFilterDataContainer = container;
                        }
                    }

                    // Check if there's a Default Instance
                    if (dataPresenterBase.ap_CurrentDataContainer == null)
                    {
                        // Fallbacks run only for roles no container claimed: current and
                        // search-and-select fall back to the first declared container, and filter
                        // falls back to the first one that can filter, which stays null if none
                        // can.
                        dataPresenterBase.ap_CurrentDataContainer = ap_DataContainers.First();
                    }

                    // Set the SearchAndSelect default
                    if (dataPresenterBase.ap_DefaultSearchAndSelectDataContainer == null)
                    {
                        dataPresenterBase.ap_DefaultSearchAndSelectDataContainer = ap_DataContainers.First();
                    }

                    // Set the Filter default
                    if (dataPresenterBase.ap_DefaultFilterDataContainer == null)
                    {
                        dataPresenterBase.ap_DefaultFilterDataContainer = ap_DataContainers.FirstOrDefault(x => x.am_CanFilterRecords());
                    }
                }
                else if (ap_DataPresentationStyles != null && ap_DataPresentationStyles.Any())
                {
                    // Styles path: one container is built per style according to its TargetType. A
                    // style targeting any type other than DataGrid, ListBox or AB_TreeListView
                    // adds nothing. Unlike the path above, the current container is not reset
                    // here.
                    dataPresenterBase.ap_DataContainers.Clear();

                    foreach (AB_StyleHolder item in ap_DataPresentationStyles)
                    {
                        if (item.ap_Style.TargetType == typeof(DataGrid))
                        {
                            AB_DataGrid grid = new AB_DataGrid(dataPresenterBase) { ap_Style = item.ap_Style };
                            dataPresenterBase.am_AddDataContainer(grid, item.ap_IsDefault);
                        }
                        else if (item.ap_Style.TargetType == typeof(ListBox))
                        {
                            AB_ListBox lb = new AB_ListBox(dataPresenterBase) { ap_Style = item.ap_Style };
                            dataPresenterBase.am_AddDataContainer(lb, item.ap_IsDefault);
                        }
                        else if (item.ap_Style.TargetType == typeof(AB_TreeListView))
                        {
                            AB_TreeListView stv = new AB_TreeListView() { ap_Style = item.ap_Style };
                            // Only the first tree list view becomes the presenter's ap_TreeList;
                            // later ones are still added as containers.
                            if (dataPresenterBase.ap_TreeList == null) dataPresenterBase.ap_TreeList = stv;
                            dataPresenterBase.am_AddDataContainer(stv, item.ap_IsDefault);
                        }
                    }

                    // the first container that can filter records is used for the filter and search containers
                    AB_IDataContainer srDefault = dataPresenterBase.ap_DataContainers.FirstOrDefault(x => x.am_CanFilterRecords());
                    // The filter and search defaults are assigned together, so both are null when
                    // no built container can filter.
                    dataPresenterBase.ap_DefaultFilterDataContainer = srDefault;
                    dataPresenterBase.ap_DefaultSearchAndSelectDataContainer = srDefault;
                }

                // Sorting, column, width and open-record events exist only on the base presenter;
                // the handlers they reach translate them into view changes.
                dataPresenterBase.ae_Sorting += ap_DataPresenterBase_ae_Sorting;
                dataPresenterBase.ae_ColumnReordered += ap_DataPresenterBase_ae_ColumnReordered;
                dataPresenterBase.ae_ColumnWidthChanged += ap_DataPresenterBase_ae_ColumnWidthChanged;
                dataPresenterBase.ae_ColumnGenerated += ap_DataPresenterBase_ae_ColumnGenerated;
                dataPresenterBase.ae_RequestOpenRecord += ap_DataPresenterBase_ae_RequestOpenRecord;
                res = dataPresenterBase;
            }
            else
            {
                AB_DataPresenter dataPresenter = am_CreateDataPresenter(ap_InitializationArgs, ap_MainDetailType);
                // The non-base presenter exposes raw key, mouse and context menu events, which are
                // routed to the window's own open and preview handling.
                dataPresenter.ae_PreviewKeyDown += ap_DataPresenter_ae_PreviewKeyDown;
                dataPresenter.ae_MouseDoubleClick += ap_DataPresenter_ae_MouseDoubleClick;
                dataPresenter.ae_Sorting += ap_DataPresenter_ae_Sorting;
                dataPresenter.ae_ColumnReordered += ap_DataPresenter_ae_ColumnReordered;
                dataPresenter.ae_ContextMenuOpening += ap_DataPresenter_ae_ContextMenuOpening;
                res = dataPresenter;
            }

            res.ae_SelectionChanged += ap_DataPresenter_ae_SelectionChanged;
            res.ae_FilterStarted += ap_DataPresenter_ae_FilterStarted;
            res.ae_DataGridModeChanged += ap_DataPresenter_ae_DataGridModeChanged;

            return res;
        }

        /// <summary>
        /// Virtual factory so a derived window can supply its own presenter subclass;
        /// am_SetupDataPresenter still wires events and containers on whatever it returns.
        /// </summary>
        protected virtual AB_DataPresenterBase am_CreateDataPresenterBase(AB_VisualComponentInitializationArgs initArgs, Type detailType)
        {
            AB_DataPresenterBase dataPresenterBase = new AB_DataPresenterBase(initArgs, detailType);
            return dataPresenterBase;
        }

        /// <summary>
        /// Same factory hook for the non-base presenter.
        /// </summary>
        protected virtual AB_DataPresenter am_CreateDataPresenter(AB_VisualComponentInitializationArgs initArgs, Type detailType)
        {
            AB_DataPresenter dataPresenter = new AB_DataPresenter(initArgs, detailType);
            return dataPresenter;
        }

        /// <summary>
        /// Skipped while _BuildingColumns is true, so a mode change raised during a build does not
        /// start a nested am_BuildColumns.
        /// </summary>
        private void ap_DataPresenter_ae_DataGridModeChanged(object sender, EventArgs eventArgs)
        {
            // if there is no view set, do nothing i.e. dont refresh data in DataPresenter Content as it has already loaded
            if (ap_currentView != null && !_BuildingColumns)
            {
                am_BuildColumns();
            }
        }

        /// <summary>
        /// Re-derives every view column's DisplaySequence from the presenter's current order:
        /// (DisplayIndex + 1) * 5, so indexes 0, 1 and 2 become 5, 10 and 15. Columns with no
        /// matching ViewField are left as they were.
        /// </summary>
        private void ap_DataPresenterBase_ae_ColumnReordered(object sender, AB_ColumnReorderedEventArgs e)
        {
            if (_DataPresenterBase == null)
                return;
            foreach (AB_DataContainerColumnEntity item in _DataPresenterBase.ap_Columns.OrderBy(col => col.DisplayIndex))
            {
                var viewColumn = ap_currentView.ViewColumns.FirstOrDefault(col => col.ViewField == item.SortMemberPath);
                if (viewColumn != null)
                {
                    viewColumn.DisplaySequence = (item.DisplayIndex + 1) * 5;
                }
            }

            // ViewColumns is replaced by a newly ordered observable collection rather than sorted
            // in place, so anything bound to the old collection keeps the old instance.
            ap_currentView.ViewColumns = ap_currentView.ViewColumns.OrderBy(x => x.DisplaySequence).am_ToObservable();
            _SaveViewAsync();
        }

        /// <summary>
        /// Applies the moved column's new DisplayIndex to every presenter column with the same sort
        /// member path, then recomputes sequences and saves. This path updates DisplaySequence but
        /// does not reorder the ViewColumns collection.
        /// </summary>
        private void ap_DataPresenter_ae_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            var evtArgs = e;
            var evtColNewDisplayIndex = evtArgs.Column.DisplayIndex;
            var evtColSortMemberPath = evtArgs.Column.SortMemberPath;
            for (int i = 0; i < _DataPresenter.ap_Columns.Count; i++)
            {
                DataGridColumn col = _DataPresenter.ap_Columns[i];
                if (col.SortMemberPath == evtColSortMemberPath)
                {
                    col.DisplayIndex = evtColNewDisplayIndex;
                }
            }

            _CalculateSequence();

            _SaveViewAsync();
        }

        /// <summary>
        /// Same numbering rule as the base presenter path: DisplaySequence = (DisplayIndex + 1) *
        /// 5, applied only to view columns whose ViewField matches a grid column's sort member
        /// path.
        /// </summary>
        private void _CalculateSequence()
        {
            if (_DataPresenter == null)
                return;
            foreach (DataGridColumn item in _DataPresenter.ap_Columns.OrderBy(col => col.DisplayIndex))
            {
                var viewColumn = ap_currentView.ViewColumns.FirstOrDefault(col => col.ViewField == item.SortMemberPath);
                if (viewColumn != null)
                {
                    viewColumn.DisplaySequence = (item.DisplayIndex + 1) * 5;
                }
            }
        }

        /// <summary>
        /// Does nothing unless view settings are enabled, so width, order and visibility changes
        /// then stay in memory only.
        /// </summary>
        private void _SaveViewAsync()
        {
            if (AB_DataPropertyController.ap_EnableViewSettings)
            {
                // Each column is stamped with the current user and view name before saving, so the
                // saved rows belong to this user's copy of the view.
                foreach (var viewColumn in ap_currentView.ViewColumns)
                {
                    viewColumn.User = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
                    viewColumn.ViewName = ap_currentView.ViewName;
                }

                AB_SaveUserViewInputArgs inputArgs = new AB_SaveUserViewInputArgs()
                {
                    ap_View = ap_currentView,
                    ap_UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
                    ap_DataMaps = ap_DataMaps
                };

                // The data maps travel with the view in the input arguments, and the save is
                // issued against this window's module entity.
                _FrameworkViewModel.am_SaveUserViewAsync(inputArgs, ap_ModuleEntity);
            }
        }

        private void ap_DataPresenter_ae_FilterStarted(object sender, EventArgs eventArgs)
        {
            if (_DataPresenter == null)
                return;

            // When the current container differs from the default AB_DataContainers value, every
            // style targeting DataGrid is reapplied through _SetStyleAndControlVisibility.
            if (_DataPresenter.ap_CurrentDataContainer != default(AB_DataContainers))
            {
                foreach (AB_StyleHolder item in ap_DataPresentationStyles)
                {
                    if (item.ap_Style != null && item.ap_Style.TargetType == typeof(DataGrid))
                        _SetStyleAndControlVisibility(item.ap_Style);
                }
            }
        }

        /// <summary>
        /// Only clicks whose original source is a Button are handled. The button's DataContext is
        /// cast directly, so a DataContext of another type raises InvalidCastException instead of
        /// being skipped.
        /// </summary>
        private void ap_SummaryContent_ClickHandler(object sender, RoutedEventArgs e)
        {
            if (!(e.OriginalSource is Button button))
                return;
            AB_CommandBarElementEntity entity = (AB_CommandBarElementEntity)button.DataContext;
            AB_Command command = new AB_Command(entity);
            am_ProcessCommand(command, e);
        }

        /// <summary>
        /// Opens the view settings dialog modally. Only an OK result (DialogResult true) replaces
        /// the view: the old view's columns are cleared, the dialog's view becomes current, columns
        /// are rebuilt and the last search is rerun with the same input args, view and parent keys.
        /// </summary>
        private void am_ShowViewSettingsDialog()
        {
            if (ap_currentView != null)
            {
                AB_ViewSettingsDialog dialog = new AB_ViewSettingsDialog(ap_currentView, ap_DataMaps, ap_ModuleEntity);
                dialog.ShowDialog();

                bool? result = dialog.DialogResult;
                if (result.HasValue && result.Value == true)
                {
                    ap_currentView.ViewColumns.Clear();
                    ap_currentView = dialog.ap_UserView;
                    am_BuildColumns();
                    am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
                }
            }
            else
            {
                // Without a current view the dialog is not shown and the message is posted to the
                // browser's console with its second argument set to true.
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage("Current View Entity cannot be null", true);
            }
        }

        /// <summary>
        /// Hides one column in the presenter and then marks the matching view column invisible and
        /// saves. Nothing is saved when no header path was found.
        /// </summary>
        private void am_HideColumn()
        {
            string headerPath = null;
            if (_DataPresenter != null)
            {
                headerPath = _DataPresenter.ap_HeaderPath;
                // First throws when no column's sort member path equals the presenter's header
                // path.
                DataGridColumn dgc = _DataPresenter.ap_Columns
                    .First(dc => dc.SortMemberPath == _DataPresenter.ap_HeaderPath);

                dgc.Visibility = Visibility.Collapsed;
            }
            else if (_DataPresenterBase != null)
            {
                // For the base presenter only grid containers can hide columns; the column is the
                // one the header context menu was opened on, and a null result leaves headerPath
                // empty.
                if (_DataPresenterBase.ap_CurrentDataContainer is AB_IDataContainerGrid)
                {
                    AB_IDataContainerGrid gridContainer = _DataPresenterBase.ap_CurrentDataContainer as AB_IDataContainerGrid;
                    DependencyObject dependencyObject = gridContainer.am_GetColumnForHeaderContextMenu();
                    if (dependencyObject != null)
                    {
                        headerPath = gridContainer.am_GetColumnHeader(dependencyObject);
                        gridContainer.am_HideColumn(dependencyObject);
                    }
                }
            }
            if (!string.IsNullOrEmpty(headerPath))
            {
                var tmp = ap_currentView.ViewColumns.FirstOrDefault(co => co.ViewField == headerPath);
                if (tmp != null)
                    tmp.Visible = false;

                _SaveViewAsync();
            }
        }

        /// <summary>
        /// Both sorting events end in am_CustomSort: the base presenter passes the sort member
        /// path, the other passes the sender.
        /// </summary>
        private void ap_DataPresenterBase_ae_Sorting(object sender, AB_SortingEventArgs eventArgs)
        {
            am_CustomSort(eventArgs.SortMemberPath, eventArgs);
        }

        private void ap_DataPresenter_ae_Sorting(object sender, DataGridSortingEventArgs e)
        {
            am_CustomSort(sender, e);
        }

        /// <summary>
        /// Copies the checked state of the command bar's PREVIEW command onto the context menu's
        /// PREVIEW item, so the menu shows the same toggle state as the bar. It runs only when the
        /// menu's ItemsSource is an ObservableCollection of command bar elements.
        /// </summary>
        private void ap_DataPresenter_ae_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var itemSource = ap_ContextMenu.ItemsSource as ObservableCollection<AB_CommandBarElementEntity>;

            if (itemSource == null)
                return;

            // get the preview element from the context menu in the command bar.
            AB_CommandBarElementEntity preview = itemSource.FirstOrDefault(o => o.Command != null && o.Command.CommandID == "PREVIEW");

            if (preview != null)
            {
                if (ap_CommandBarHost != null)
                {
                    // Searches every element of every current command bar and takes the first with
                    // CommandID PREVIEW.
                    var source = ap_CommandBarHost.ap_CurrentCommandBars.SelectMany(o => o.CommandBarElements).FirstOrDefault(o => o.Command != null && o.Command.CommandID == "PREVIEW");
                    if (source != null)
                        preview.Command.IsChecked = source.Command.IsChecked;
                }
            }
        }

        private void ap_DataPresenter_ae_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _list_MouseDoubleClick(sender, e);
        }

        private void ap_DataPresenter_ae_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            _DataGridOrListBox_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Outside editable mode, Enter opens the record when open is enabled and otherwise
        /// displays it. Marking the event handled stops the grid from also processing the key, such
        /// as moving to the next row.
        /// </summary>
        private void _DataGridOrListBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (ap_DataPresenter.ap_DataGridMode != AB_DataGridMode.Editable && (e.Key == Key.Return || e.Key == Key.Enter))
            {
                if (ap_IsOpenEnabled)
                {
                    am_ProcessCommand(AB_Command.OpenCommand, e);
                }
                else
                {
                    am_ProcessCommand(AB_Command.DisplayCommand, e);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Turns the presenter's selection into ap_SelectedEntity, ap_SelectedItems and
        /// ap_NumSelected and updates button states. It returns early when
        /// _AreDifferentItemsSelected reports the same items, so a repeated event does no work.
        /// </summary>
        protected virtual void am_OnDataPresenter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_AreDifferentItemsSelected(ap_DataPresenter.ap_SelectedItems))
            {
                return;
            }

            // The deferred-selection timer is stopped before the new selection is computed.
            ap_selectedChangedTimer.Stop();


            _PontentialSelectedItems = new List<AB_BusinessObjectEntityBase>();
            if (ap_DataPresenter.ap_SelectedItems.Count > 0)
            {
                // The type of the first selected item decides which type is collected, so in a
                // mixed selection items of the other type are dropped. Tree list entries
                // contribute their wrapped ap_Entity.
                object item = ap_DataPresenter.ap_SelectedItems[0];
                if (item is AB_BusinessObjectEntityBase)
                {
                    foreach (AB_BusinessObjectEntityBase selected in ap_DataPresenter.ap_SelectedItems.OfType<AB_BusinessObjectEntityBase>())
                    {
                        _PontentialSelectedItems.Add(selected);
                    }
                }
                else if (item is AB_TreeListEntity)
                {
                    foreach (AB_TreeListEntity selected in ap_DataPresenter.ap_SelectedItems.OfType<AB_TreeListEntity>())
                    {
                        _PontentialSelectedItems.Add(selected.ap_Entity);
                    }
                }
            }

            AB_BusinessObjectEntityBase entity = ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
            if (entity != null)
            {
                _PotentialSelectedEntity = entity;
            }
            else
            {
                // When the selected item is a tree list entry, the current detail is also set from
                // its tree level.
                AB_TreeListEntity treeListEntity = ap_DataPresenter.ap_SelectedItem as AB_TreeListEntity;
                if (treeListEntity != null)
                {
                    _PotentialSelectedEntity = treeListEntity.ap_Entity;

                    _SetCurrentDetailFromTreeLevel(treeListEntity);
                }
            }

            ap_SelectedEntity = _PotentialSelectedEntity;
            ap_SelectedItems = _PontentialSelectedItems;
            ap_NumSelected = _PontentialSelectedItems.Count;

            // Count maps to state and button mode: 0 gives ZERO, 1 gives SINGLE with mode ONE, and
            // more than 1 gives MULTIPLE. Both the command bar host and the presenter's toolbar
            // tray get the same mode when present.
            AB_SelectionState state = AB_SelectionState.SINGLE;
            if (ap_NumSelected == 0)
            {
                state = AB_SelectionState.ZERO;
                if (ap_CommandBarHost != null)
                {
                    ap_CommandBarHost.am_SetDefaultButtonStatesForSelectionOrDetailMode("ZERO");
                }

                if (ap_DataPresenter.ap_ToolBarTray != null)
                {
                    ap_DataPresenter.ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("ZERO");
                }
            }
            else if (ap_NumSelected > 1)
            {
                state = AB_SelectionState.MULTIPLE;

                if (ap_CommandBarHost != null)
                {
                    ap_CommandBarHost.am_SetDefaultButtonStatesForSelectionOrDetailMode("MULTIPLE");
                }

                if (ap_DataPresenter.ap_ToolBarTray != null)
                {
                    ap_DataPresenter.ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("MULTIPLE");
                }
            }
            else if (ap_NumSelected == 1)
            {
                state = AB_SelectionState.SINGLE;

                if (ap_CommandBarHost != null)
                {
                    ap_CommandBarHost.am_SetDefaultButtonStatesForSelectionOrDetailMode("ONE");
                }

                if (ap_DataPresenter.ap_ToolBarTray != null)
                {
                    ap_DataPresenter.ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode("ONE");
                }
            }

            // With nothing selected the record mode falls back to A. The visual model is updated
            // only when a command bar host exists, and the view model must implement
            // AB_IVisualStateManager or the cast throws.
            AB_RecordMode recordMode = ap_SelectedEntity != null ? ap_SelectedEntity.ap_RecordMode :
                AB_RecordMode.A;
            if (ap_CommandBarHost != null)
                ((AB_IVisualStateManager)ap_ViewModel).am_CallSetUpVisualModelForSelection(
                new AB_VisualModelInitArgs(ap_ContentWindowRole,
                                ap_ContentWindowLocation, recordMode,
                                ap_CommandBarHost.ap_CurrentCommandBars, state), ap_SelectedItems, ap_SelectedEntity);

            // A mouse-made selection is processed at once unless a delay was requested; otherwise,
            // for example for keyboard navigation, processing waits for the timer. Both flags are
            // reset afterwards, so each delay request covers only one change.
            if (_PotentialSelectedEntity != null)
            {
                if (ap_DataPresenter.ap_SelectionChangedByMouse && !ap_DelayNextSelectionChanged)
                {
                    am_OnSelectionChanged();
                }
                else
                {
                    am_StartSelectionChangedTimer(_PotentialSelectedEntity);
                }

                ap_DelayNextSelectionChanged = false;
                ap_DataPresenter.ap_SelectionChangedByMouse = false;
            }
        }

        /// <summary>
        /// The base version ignores the entity and only starts the timer; overrides receive it to
        /// act on the pending selection.
        /// </summary>
        protected virtual void am_StartSelectionChangedTimer(AB_BusinessObjectEntityBase newSelectedItem)
        {
            ap_selectedChangedTimer.Start();
        }

        /// <summary>
        /// Forwards to the virtual handler so derived windows can change selection handling.
        /// </summary>
        private void ap_DataPresenter_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            am_OnDataPresenter_SelectionChanged(sender, e);
        }
    }
}
