/*
 * Hosts one or more data containers, such as a grid or a tree list, shows the current one as its
 * Content, and pushes its own settings to every container as containers are added or settings
 * change: items source, selection mode, context menus, edit mode and whether rows can be added.
 * Events from containers are passed on to this presenter's subscribers only when the sender is the
 * current container. Text filtering copies the items source once into a snapshot, empties the live
 * list, filters the snapshot asynchronously and refills the live list with the results; clearing
 * the filter restores the snapshot. Clipboard paste, Delete-key clearing, swapping in saved
 * entities and background Excel export all act on the current container. Edit mode and adding rows
 * depend on a command-bar security check, which waits until that host has loaded unless security
 * is set to be ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.OfficeInterop;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Both constructors end in the same shared setup routine. The parameterless one leaves the
    /// initialization args and detail type null.
    /// </summary>
    public class AB_DataPresenterBase : ContentControl, AB_IDataPresenter, IDisposable
    {
        /// <summary>
        /// Signature for a caller-supplied replacement of am_BuildColumnDictionary. am_FilterItems
        /// calls it with the current container and true for the flag.
        /// </summary>
        public delegate Dictionary<string, string> ad_FilterColumnSelector(AB_IDataContainer dataGrid, bool ssForFilter = false);

        /// <summary>
        /// Raised through am_FireSelectionChanged. It is either passed on from the current
        /// container or raised once at the end of a multi-cell paste, while container events are
        /// being suppressed.
        /// </summary>
        public event SelectionChangedEventHandler ae_SelectionChanged;

        /// <summary>
        /// Raised from a container's PreviewKeyDown only when the sender is a grid container. It
        /// fires before the built-in Delete handling, so a subscriber that sets e.Handled stops the
        /// cells from being cleared.
        /// </summary>
        public event KeyEventHandler ae_PreviewKeyDown;

        /// <summary>
        /// Created lazily on first read and then kept for the life of the instance. A null or empty
        /// backing value is what triggers a new GUID.
        /// </summary>
        public string ap_Guid
        {
            get
            {
                if (string.IsNullOrEmpty(_Guid))
                    _Guid = System.Guid.NewGuid().ToString();
                return _Guid;
            }
        }
        private string _Guid;

        /// <summary>
        /// With this path ap_InitializationArgs and ap_DetailType stay null. So no Excel file name
        /// is taken from a module, and added containers get no drag-drop detail type or module
        /// entity.
        /// </summary>
        public AB_DataPresenterBase()
        {
            _DoConstructorIndependentInit();
        }

        /// <summary>
        /// The args are stored before the shared setup runs, so that setup can build
        /// ap_ExcelExportFileName and am_OnDataContainerAdded can attach the detail type and module
        /// entity. initializationArgs must not be null because its property is read first.
        /// </summary>
        public AB_DataPresenterBase(AB_VisualComponentInitializationArgs initializationArgs, Type detailType)
        {
            ap_OverrideDefaultDragDropBehavior = initializationArgs.ap_OverrideDefaultDragDropBehavior;
            ap_InitializationArgs = initializationArgs;
            ap_DetailType = detailType;
            _DoConstructorIndependentInit();
        }

        /// <summary>
        /// The order matters. Resources and style come first, then the collections. The default
        /// containers are added next, and each is set up through the collection-changed hook. Then
        /// the filter controls, then the template, and finally the Paste command binding.
        /// </summary>
        private void _DoConstructorIndependentInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
            SetResourceReference(StyleProperty, "AB_DataPresenterBaseDefaultStyle");
            ap_ToolBarTray = new AB_ToolBarTray();
            // A fresh collection per instance, so instances never share the single default
            // collection object registered in the ap_Columns property metadata.
            ap_Columns = new ObservableCollection<AB_DataContainerColumnEntity>();
            // A collection is created only when none is present. Assigning it runs
            // _DataContainer_DepedencyPropertyChanged, which subscribes to CollectionChanged so
            // that later Adds reach am_OnDataContainerAdded.
            if (ap_DataContainers == null)
                ap_DataContainers = new ObservableCollection<AB_IDataContainer>();
            // This is virtual and called from the constructor, so an override runs before the
            // derived class's own constructor body has executed.
            am_CreateDefaultDataContainers();
            am_SetupDataPresenterFilter();
            if (ap_InitializationArgs != null && ap_InitializationArgs.ap_ModuleEntity != null)
            {
                // The module name, with invalid file-name characters and spaces removed, becomes
                // the base name for exported workbooks.
                ap_ExcelExportFileName = ap_InitializationArgs.ap_ModuleEntity.ModuleName.am_StripInvalidFileNameCharsAndSpaces();
            }
            if (VisualChildrenCount == 0)
                ApplyTemplate(); // so that the template parts will be found by the framework element
            // The binding is created once per instance and added only if it is absent, so Paste is
            // never registered twice on this control.
            if (_PasteCmdBinding == null)
                _PasteCmdBinding = new CommandBinding(ApplicationCommands.Paste, _PasteCmdExecuted, _PasteCmdCanExecute);
            if (!CommandBindings.Contains(_PasteCmdBinding))
                CommandBindings.Add(_PasteCmdBinding);
        }

        /// <summary>
        /// Cached selection index. -1 means no selection, and it is what ap_SelectedIndex returns
        /// while there is no current container.
        /// </summary>
        private int _SelectedIndex = -1;

        /// <summary>
        /// While true, container_ae_SelectionChanged drops selection events from containers. It is
        /// set during a multi-cell paste and cleared at the end of _PasteCmdExecuted.
        /// </summary>
        private bool _IgnoreSelectionChanged = false;

        /// <summary>
        /// Handles ApplicationCommands.Paste for grid containers only. Tabular clipboard text is
        /// laid out from the top-most selected row and the left-most selected column, adding rows
        /// when the container allows it. A single value is written into every selected cell. Cells
        /// whose property model is read-only or disabled are skipped, with at most one warning per
        /// paste.
        /// </summary>
        private void _PasteCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            var dataGrid = ap_CurrentDataContainer as AB_IDataContainerGrid;
            if (dataGrid == null)
                return;
            // got my paste data that we are interested in copying
            var pasteData = Clipboard.GetText();

            var items = dataGrid.am_GetItems();
            var selectedCells = dataGrid.am_GetSelectedCells();
            var currentCell = dataGrid.am_GetCurrentCell();

            // how we paste depends on whether we are pasting tabular data or just one value
            if (pasteData.Contains("\t") || pasteData.IndexOf(Environment.NewLine, StringComparison.Ordinal) != pasteData.LastIndexOf(Environment.NewLine, StringComparison.Ordinal))
            {
                List<String[]> data = null;

                try
                {
                    // If parsing fails, a message is shown and data stays null, so the paste ends
                    // before selection suppression is switched on.
                    data = AB_DataGridClipboardHelper.am_ParseClipboardData();
                }
                catch
                {
                    MessageBox.Show(
                        DescriptionResource.ErrorParsingClipboardDataMsg);
                }

                if (data == null)
                    return;

                // Sorted by DisplayIndex so list position follows on-screen order. The ColumnIndex
                // and DisplayIndex values below are used directly as indexes into this list.
                var columns = dataGrid.am_GetColumns().OrderBy(x => x.DisplayIndex).ToList();

                // top left cell is the current cell
                AB_DataContainerCellInfo topLeftCell = selectedCells.OrderBy(x => x.RowIndex).FirstOrDefault();

                int startRow = topLeftCell.RowIndex;
                // The last existing row index. It is recomputed later if rows are added.
                int endRow = items.Count - 1;

                AB_DataContainerCellInfo topLeftCell1 = selectedCells.OrderBy(x => x.ColumnIndex).FirstOrDefault();

                int startCol = topLeftCell1.ColumnIndex;
                // The right-most column position. Clipboard columns past it are cut off.
                int endCol = columns.Last().DisplayIndex;

                bool readOnlyWarningAlreadyShown = false;

                var selectedItems = dataGrid.am_GetSelectedItems();

                // ignore my selectionchange stuff while pasting
                _IgnoreSelectionChanged = true;

                ObservableCollection<AB_BusinessObjectEntityBase> itemModels = new ObservableCollection<AB_BusinessObjectEntityBase>();

                // the +1 is due to the way pasting inserts at the next line
                int numberOfNewItems = startRow + data.Count - 1 - endRow;

                // When the grid's new-item placeholder is in the list it takes the last index and
                // was counted in endRow, so one more real row is needed. Example: 11 items
                // including the placeholder, start 8, 4 rows: 8 + 4 - 1 - 10 = 1, then incremented
                // to 2.
                var isFilterRecord = ((IList)items).Contains(CollectionView.NewItemPlaceholder);
                if (isFilterRecord)
                {
                    numberOfNewItems++;
                }

                // Rows are only added when the current container allows it. Otherwise the block is
                // trimmed at the last row by cellEndRow.
                if (numberOfNewItems > 0)
                {
                    // populating new models
                    if (ap_CurrentDataContainer.ap_CanUserAddRows)
                    {
                        // Rows are added through the default collection view of the items. If that
                        // view is not an IEditableCollectionView, nothing is added, but endRow is
                        // still recomputed below.
                        IEditableCollectionView newItemTrigger = CollectionViewSource.GetDefaultView(items) as IEditableCollectionView;

                        if (newItemTrigger != null)
                        {
                            // Adds the needed rows, then commits the pending new item once after
                            // the loop.
                            for (int i = 0; i < numberOfNewItems; i++)
                            {
                                newItemTrigger.AddNew();
                            }
                            newItemTrigger.CommitNew();
                        }

                        // Recomputed from the larger list. With a placeholder, the last index is
                        // the placeholder itself, so the code steps back one to reach the last
                        // real row.
                        endRow = items.Count - 1;

                        if (isFilterRecord)
                        {
                            endRow--; // we are past the NewItemPlaceholder
                        }

                        if (numberOfNewItems > 0)
                        {
                            // Once we have populated new records, need to get hold of the collection of recently created entities.
                            for (var i = 0; i < numberOfNewItems; i++)
                            {
                                // New rows sit at the end of the list, so they are read back from
                                // endRow downward.
                                var entity = ap_Items[endRow - i] as AB_BusinessObjectEntityBase;
                                if (entity != null)
                                {
                                    itemModels.Add(entity);
                                }
                            }
                        }
                    }
                }

                // actually do the pasting of cell values
                var cellEndRow = Math.Min(endRow, startRow + data.Count - 1);  // ensures we don't try to paste more data than the number of existing cells

                // also fire off a mouseclick to the last pasted row and the first pasted col in it
                var cellEndCell = new AB_DataContainerCellInfo() { Column = columns[startCol].Column, Item = items[startRow], RowIndex = startRow, ColumnIndex = startCol };
                // The current cell is moved to the origin before any values are written.
                dataGrid.am_SetCurrentCell(cellEndCell);

                //prepare to update selected cells if they need it
                AB_DataContainerCellInfo newDCellInfo = null;
                // This selection collection is extended in place while pasting, when it is an
                // IList, and written back to the grid after the loop.
                var oldSelectedCells = dataGrid.am_GetSelectedCells();

                // Walks rows from the bottom up, keeping dataRow equal to row - startRow. It stops
                // at the origin row or at the first clipboard row, whichever comes first.
                for (int row = cellEndRow, dataRow = cellEndRow - startRow; row >= startRow && dataRow >= 0; row--, dataRow--)
                {

                    // for full row mode select the rows too
                    if (dataGrid.am_GetSelectionUnit() == AB_GridSelectionUnit.FullRow)
                    {
                        // In full-row selection mode, each pasted row is also set as the selected
                        // item.
                        dataGrid.am_SetSelectedItem(items[row]);
                    }

                    // for cellmode, make sure we stay within the range at all times
                    var cellEndCol = Math.Min(endCol, startCol + data[dataRow].Length - 1);
                    for (int col = cellEndCol, colData = cellEndCol - startCol;
                        col >= startCol && colData >= 0; col--, colData--)
                    {
                        DependencyObject gridColumn = columns[col].Column;
                        // The target item is read through ap_Items, which is the current
                        // container's item list.
                        var item = ap_Items[row];
                        var cellContent = data[dataRow][colData];
                        var dataContainerColumn = gridColumn as AB_IDataContainerGridColumn;

                        // A business entity in a column with metadata is checked against its
                        // property model first. For an entity in a column without metadata nothing
                        // is pasted. Any other item or column type goes straight to the grid's
                        // paste handler.
                        if (item is AB_BusinessObjectEntityBase && dataContainerColumn != null)
                        {
                            var entity = item as AB_BusinessObjectEntityBase;

                            if ((dataContainerColumn.ap_PropertyMetaData != null))
                            {
                                var model = entity.am_GetPropertyModelObject(dataContainerColumn.ap_PropertyMetaData.ap_PropertyName);

                                // Read-only or disabled properties are skipped. The flag limits
                                // the warning box to one per paste.
                                if ((model.ap_IsReadOnly || !model.ap_IsEnabled))
                                {
                                    if (!readOnlyWarningAlreadyShown)
                                    {
                                        MessageBox.Show(DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxTxt,
                                            DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxCaption, MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                                        readOnlyWarningAlreadyShown = true;
                                    }
                                }
                                else
                                {
                                    dataGrid.am_HandlePastingCellClipboardContent(dataContainerColumn as DependencyObject, entity, cellContent);
                                }
                            }
                        }
                        else
                        {
                            dataGrid.am_HandlePastingCellClipboardContent(gridColumn, item, cellContent);
                        }
                        // In cell selection mode, each written cell is added to the selection if
                        // it is not already there. Because rows run bottom-up and columns
                        // right-to-left, the last cell visited is the origin (startRow, startCol),
                        // and it ends up as newDCellInfo.
                        if (dataGrid.am_GetSelectionUnit() == AB_GridSelectionUnit.Cell)
                        {
                            // traditional mode
                            // add each cell to the new selection list
                            var cell = new AB_DataContainerCellInfo { Item = items[row], Column = columns[col].Column, ColumnIndex = col, RowIndex = row };
                            newDCellInfo = cell;
                            if (!oldSelectedCells.Any(x => x.ColumnIndex == cell.ColumnIndex && x.RowIndex == cell.RowIndex) && oldSelectedCells is IList)
                            {
                                (oldSelectedCells as IList).Add(cell);
                            }
                        }
                    }
                }

                // Writes the extended selection back and makes the last visited cell the current
                // cell.
                dataGrid.am_SetSelectedCells(oldSelectedCells);
                if (newDCellInfo != null) dataGrid.am_SetCurrentCell(newDCellInfo);

                _IgnoreSelectionChanged = true;
                // Raised by hand with the selection before and after the paste, because the
                // container's own selection events were ignored while pasting.
                am_FireSelectionChanged(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, selectedItems, dataGrid.am_GetSelectedItems()));
            }
            else
            {
                // if the pasted content is a single cell
                // make sure the pasted content is not empty or a single line return
                if (!string.IsNullOrEmpty(pasteData))
                {
                    // strip off the trailing line return if there is one
                    if (pasteData.Length > 0 && pasteData[pasteData.Length - 1] == '\n')
                        pasteData = pasteData.Substring(0, pasteData.Length - 1);
                    // After one trailing LF has been removed, one trailing CR is removed too, so
                    // "abc\r\n" becomes "abc". Only a single line ending is stripped.
                    if (pasteData.Length > 0 && pasteData[pasteData.Length - 1] == '\r')
                        pasteData = pasteData.Substring(0, pasteData.Length - 1);

                    // only do the paste if we have something left to paste
                    if (!string.IsNullOrEmpty(pasteData))
                    {
                        bool readOnlyWarningAlreadyShown = false;

                        // if there's only one cell selected, paste there
                        // go down selected cells pasting as we go in order of the displayindex
                        foreach (var dataContainerCellInfo in selectedCells)
                        {
                            var item = dataContainerCellInfo.Item;

                            // The same read-only check as the tabular branch. Here, though,
                            // columns without metadata and non-entity items are pasted directly.
                            if ((item is AB_BusinessObjectEntityBase && dataContainerCellInfo.Column is AB_IDataContainerGridColumn))
                            {
                                var entity = item as AB_BusinessObjectEntityBase;
                                var dataContainerColumn = dataContainerCellInfo.Column as AB_IDataContainerGridColumn;

                                if (dataContainerColumn.ap_PropertyMetaData != null)
                                {
                                    var model = entity.am_GetPropertyModelObject(dataContainerColumn.ap_PropertyMetaData.ap_PropertyName);

                                    if ((model.ap_IsReadOnly || !model.ap_IsEnabled))
                                    {
                                        if (!readOnlyWarningAlreadyShown)
                                        {
                                            MessageBox.Show(DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxTxt,
                                                DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxCaption, MessageBoxButton.OK,
                                                MessageBoxImage.Asterisk);
                                            readOnlyWarningAlreadyShown = true;
                                        }
                                    }
                                    else
                                    {
                                        dataGrid.am_HandlePastingCellClipboardContent(dataContainerCellInfo.Column, dataContainerCellInfo.Item, pasteData);
                                    }
                                }
                                else
                                {
                                    dataGrid.am_HandlePastingCellClipboardContent(dataContainerCellInfo.Column, dataContainerCellInfo.Item, pasteData);
                                }
                            }
                            else

                                dataGrid.am_HandlePastingCellClipboardContent(dataContainerCellInfo.Column, dataContainerCellInfo.Item, pasteData);
                        }
                        // e.Handled is set only in this single-value branch, and only when there
                        // was something to paste.
                        e.Handled = true;
                    }
                }
            }

            // Every path that reaches this point clears the suppression flag. The early returns
            // above all happen before the flag is set.
            _IgnoreSelectionChanged = false;
        }

        /// <summary>
        /// The Find command (Ctrl+F) moves focus to the filter box.
        /// </summary>
        private void _FilterCommandExecuted(object target, ExecutedRoutedEventArgs e)
        {
            ap_FilterTextBox.am_Focus();
        }

        /// <summary>
        /// Find is always available while this control is in the command route.
        /// </summary>
        private void _FilterCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Normalizes pasted text for numeric property types only; any other type is returned
        /// unchanged. Spaces, '%' and '$' are removed, accounting-style parentheses become a
        /// leading minus, and any remaining whitespace is dropped. Example: " (1,234.50)$ " becomes
        /// "(1,234.50)" and then "-1,234.50", with commas kept. A percent sign is dropped without
        /// scaling, so "50%" gives "50". propertyMetadata must not be null.
        /// </summary>
        private string _CleanDataBeforePaste(string textToClean, AB_IPropertyMetadata propertyMetadata)
        {
            if (!(propertyMetadata.ap_PropertyType == typeof(decimal?) ||
                propertyMetadata.ap_PropertyType == typeof(decimal) ||
                propertyMetadata.ap_PropertyType == typeof(int?) ||
                propertyMetadata.ap_PropertyType == typeof(int) ||
                propertyMetadata.ap_PropertyType == typeof(double?) ||
                propertyMetadata.ap_PropertyType == typeof(double) ||
                propertyMetadata.ap_PropertyType == typeof(long?) ||
                propertyMetadata.ap_PropertyType == typeof(long) ||
                propertyMetadata.ap_PropertyType == typeof(double?) ||
                propertyMetadata.ap_PropertyType == typeof(double) ||
                propertyMetadata.ap_PropertyType == typeof(float?) ||
                propertyMetadata.ap_PropertyType == typeof(float)))
            {
                return textToClean;
            }

            // The type check comes first, so null text for a non-numeric type is returned
            // unchanged.
            if (textToClean == null)
                return null;
            // remove _anything_ that could mess with values
            textToClean = textToClean.Replace(" ", "").Replace("%", "").Replace("$", "");

            // check for negative statement in parenthesis
            if (textToClean.Length > 0 && textToClean[0] == '(' &&
                textToClean[textToClean.Length - 1] == ')')
            {
                // Every parenthesis is removed and a single minus is put in front. Example: "(42)"
                // becomes "-42".
                textToClean = "-" + textToClean.Replace("(", "").Replace(")", "");
            }

            // strip out white space
            var cleanString = string.Empty;
            // Removes tabs, line breaks and other whitespace that the space-only Replace above
            // leaves behind.
            for (var i = 0; i < textToClean.Length; ++i)
            {
                if (!char.IsWhiteSpace(textToClean[i]))
                    cleanString += textToClean[i];
            }
            return cleanString;
        }

        /// <summary>
        /// Paste is enabled only for an editable grid container with at least one selected cell. In
        /// every other case CanExecute is false and the event is not marked handled.
        /// ap_CurrentDataContainer must not be null.
        /// </summary>
        private void _PasteCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ap_CurrentDataContainer.ap_DataGridMode == AB_DataGridMode.Editable)
            {
                // if control is pressed, enable the ability to continue with adding new entities
                // just make sure cells are selected
                var dataGrid = ap_CurrentDataContainer as AB_IDataContainerGrid;
                if (dataGrid == null)
                {
                    e.CanExecute = false;
                    return;
                }
                var cellsSelected = dataGrid.am_GetSelectedCells();
                if (cellsSelected != null && cellsSelected.Any())
                {
                    e.CanExecute = true;
                    e.Handled = true;
                    return;
                }
            }
            e.CanExecute = false;
        }

        /// <summary>
        /// Default setup: a single grid that is the current container, the default filter container
        /// and the default search-and-select container. Filtering and column building fall back to
        /// ap_DefaultFilterDataContainer, so overrides should set it.
        /// </summary>
        public virtual void am_CreateDefaultDataContainers()
        {
            var dataGrid = new AB_DataGrid(this);
            am_AddDataContainer(dataGrid, true);

            ap_DefaultFilterDataContainer = dataGrid;
            ap_DefaultSearchAndSelectDataContainer = dataGrid;
        }

        /// <summary>
        /// Adding to the collection runs am_OnDataContainerAdded through CollectionChanged before
        /// the container becomes current. Making it current then replaces Content.
        /// </summary>
        public virtual void am_AddDataContainer(AB_IDataContainer dataContainer, bool isCurrentContainer = false)
        {
            ap_DataContainers.Add(dataContainer);
            if (isCurrentContainer)
                ap_CurrentDataContainer = dataContainer;
        }

        /// <summary>
        /// Copies the presenter's settings to a newly added container so it starts in step with the
        /// others, then subscribes to its events. The selected index and item come from the current
        /// container at that moment, or from the cached values when there is none.
        /// </summary>
        protected virtual void am_OnDataContainerAdded(AB_IDataContainer container)
        {
            container.am_SetItemsSource(ap_ItemsSource);
            container.am_SetSelectionMode(ap_SelectionMode);

            container.am_SetSelectedIndex(ap_SelectedIndex);
            container.am_SetSelectedItem(ap_SelectedItem);
            container.am_SetContextMenu(ap_ContextMenu);
            // The mode and the add-rows flag are copied as they stand on the presenter's own
            // properties.
            container.ap_DataGridMode = ap_DataGridMode;
            container.ap_CanUserAddRows = ap_CanUserAddRows;
            container.ap_DataPresenterBase = this;

            var dataContainerGrid = container as AB_IDataContainerGrid;
            if (dataContainerGrid != null)
            {
                dataContainerGrid.ap_HeaderContextMenu = ap_HeaderContextMenu;
            }

            // Containers added while add/remove mode is on get the same setup that
            // am_OnIsAddRemoveDataPresenterChanged gives existing ones.
            if (ap_AddRemoveDataPresenter)
            {
                container.am_SetupForAddRemovePresenter();
            }

            var element = container as UIElement;
            if (element != null)
            {
                // The drag-drop attached properties can only be set on UIElement containers, so
                // other container types get no detail type or module entity.
                if (ap_DetailType != null)
                {
                    AB_DragDropAttachedProperties.Setap_DetailType(element, ap_DetailType);
                }
                if (ap_InitializationArgs != null && ap_InitializationArgs.ap_ModuleEntity != null)
                {
                    AB_DragDropAttachedProperties.Setap_ModuleEntity(element, ap_InitializationArgs.ap_ModuleEntity);
                }
            }
            am_AttachEvents(container);
        }

        /// <summary>
        /// Only the event handlers are removed. Settings already pushed to the container stay on
        /// it.
        /// </summary>
        protected virtual void am_OnDataContianerRemoved(AB_IDataContainer container)
        {
            am_DetachEvents(container);
        }

        /// <summary>
        /// Must match am_DetachEvents subscription for subscription so that removing a container
        /// leaves no handler behind. An override that adds subscriptions needs a matching override
        /// of am_DetachEvents.
        /// </summary>
        protected virtual void am_AttachEvents(AB_IDataContainer container)
        {
            container.ae_SelectionChanged += container_ae_SelectionChanged;
            container.ae_OpenRecord += container_ae_OpenRecord;

            var fe = container as FrameworkElement;
            if (fe != null)
            {
                // Preview handlers record whether the latest input in a container came from the
                // mouse or the keyboard, in ap_SelectionChangedByMouse.
                fe.PreviewKeyDown += frameworkElementContainer_PreviewKeyDown;
                fe.PreviewMouseDown += frameworkElementContainer_PreviewMouseDown;
            }
            var dataGrid = container as AB_IDataContainerGrid;
            if (dataGrid != null)
            {
                dataGrid.ae_ColumnReordered += gridContainer_ae_ColumnReordered;
                dataGrid.ae_ColumnWidthChanged += gridContainer_ae_ColumnWidthChanged;
                dataGrid.ae_Sorting += gridContainer_ae_Sorting;
            }
        }

        /// <summary>
        /// The mirror of am_AttachEvents. It runs for each container removed from, or replaced
        /// along with, ap_DataContainers.
        /// </summary>
        protected virtual void am_DetachEvents(AB_IDataContainer container)
        {
            container.ae_SelectionChanged -= container_ae_SelectionChanged;
            container.ae_OpenRecord -= container_ae_OpenRecord;

            var fe = container as FrameworkElement;
            if (fe != null)
            {
                fe.PreviewKeyDown -= frameworkElementContainer_PreviewKeyDown;
                fe.PreviewMouseDown -= frameworkElementContainer_PreviewMouseDown;
            }
            var dataGrid = container as AB_IDataContainerGrid;
            if (dataGrid != null)
            {
                dataGrid.ae_ColumnReordered -= gridContainer_ae_ColumnReordered;
                dataGrid.ae_ColumnWidthChanged -= gridContainer_ae_ColumnWidthChanged;
                dataGrid.ae_Sorting -= gridContainer_ae_Sorting;
            }
        }

        /// <summary>
        /// Sorting from a container that is not current is ignored.
        /// </summary>
        private void gridContainer_ae_Sorting(object sender, AB_SortingEventArgs e)
        {
            var dataContainer = sender as AB_IDataContainer;

            if (dataContainer == null)
                return;

            if (dataContainer == ap_CurrentDataContainer)
            {
                am_FireSorting(sender, e);
            }
        }

        /// <summary>
        /// Any mouse button press inside a container sets the flag, before the container handles
        /// the press.
        /// </summary>
        private void frameworkElementContainer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ap_SelectionChangedByMouse = true;
        }

        /// <summary>
        /// Keyboard input clears the mouse flag for every container, but senders that are not grids
        /// stop here, so ae_PreviewKeyDown is raised only for grids.
        /// </summary>
        private void frameworkElementContainer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ap_SelectionChangedByMouse = false;
            var dataGrid = sender as AB_IDataContainerGrid;
            if (dataGrid == null)
                return;

            if (ae_PreviewKeyDown != null)
            {
                ae_PreviewKeyDown.Invoke(sender, e);
            }

            // Delete clears cells only in editable mode, not while a cell is being edited (where
            // Delete edits text), and only if no subscriber handled the key first.
            if (!e.Handled && e.Key == Key.Delete && dataGrid.ap_DataGridMode == AB_DataGridMode.Editable
                && !dataGrid.am_IsEditing())
            {
                var selectedCells = dataGrid.am_GetSelectedCells();
                if (selectedCells != null)
                {
                    // A snapshot is taken before the dialog, so the count shown and the cells
                    // cleared are the cells selected when Delete was pressed.
                    var cellInfo = selectedCells.ToList();
                    if (cellInfo.Any())
                    {
                        // The confirmation shows the number of cells and defaults to No, so
                        // pressing Enter on the dialog clears nothing.
                        var confirmMessage = String.Format(DescriptionResource.ConfirmMultipleCellDeleteMessage, cellInfo.Count());
                        var result = MessageBox.Show(confirmMessage,
                            DescriptionResource.ConfirmMultipleCellDeleteCaption, MessageBoxButton.YesNo,
                            MessageBoxImage.Warning, MessageBoxResult.No);
                        if (result == MessageBoxResult.No)
                            return;
                        foreach (var cell in cellInfo)
                        {
                            // Each grid column decides how to clear its value for the row item.
                            // Cells in other column types are left as they are.
                            var column = cell.Column as AB_IDataContainerGridColumn;
                            if (column != null)
                                column.am_OnDeletePressed(cell.Item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Open-record requests are passed on only from the current container.
        /// </summary>
        private void container_ae_OpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            var dataContainer = sender as AB_IDataContainer;

            if (dataContainer == null)
                return;

            if (dataContainer == ap_CurrentDataContainer)
            {
                am_FireRequestOpenRecord(sender, e);
            }
        }

        /// <summary>
        /// ap_Columns is refreshed from the grid before the event is passed on, so the filter
        /// settings control, which is bound to it, sees the new widths.
        /// </summary>
        private void gridContainer_ae_ColumnWidthChanged(object sender, AB_ColumnWidthChangedEventArgs e)
        {
            var dataContainer = sender as AB_IDataContainerGrid;

            if (dataContainer == null)
                return;

            if (dataContainer == ap_CurrentDataContainer)
            {
                ap_Columns = dataContainer.am_GetColumns();
                am_FireColumnWidthChanged(sender, e);
            }
        }

        /// <summary>
        /// The same as width changes: ap_Columns is re-read so that bound consumers see the new
        /// column order before subscribers are notified.
        /// </summary>
        private void gridContainer_ae_ColumnReordered(object sender, AB_ColumnReorderedEventArgs e)
        {
            var dataContainer = sender as AB_IDataContainerGrid;

            if (dataContainer == null)
                return;

            if (dataContainer == ap_CurrentDataContainer)
            {
                ap_Columns = dataContainer.am_GetColumns();
                am_FireColumnReordered(sender, e);
            }
        }

        /// <summary>
        /// Ignored while a multi-cell paste is writing values, and for containers that are not
        /// current.
        /// </summary>
        private void container_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_IgnoreSelectionChanged) return;

            var dataContainer = sender as AB_IDataContainer;
            if (dataContainer == null)
                return;

            if (dataContainer == ap_CurrentDataContainer)
            {
                am_FireSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Picks a container by the style's TargetType. The first container that is an instance of
        /// it gets the style and becomes current, which swaps Content. A null style, or no matching
        /// container, changes nothing.
        /// </summary>
        public virtual void am_SetDataPresentationStyle(Style style)
        {
            if (style == null)
                return;

            var targetType = style.TargetType;
            var dataContainer = ap_DataContainers.FirstOrDefault(targetType.IsInstanceOfType);
            if (dataContainer == null)
                return;

            dataContainer.am_SetStyle(style);
            ap_CurrentDataContainer = dataContainer;
        }

        /// <summary>
        /// Rebuilds the columns on every grid container from the view column definitions. A new
        /// instance of entityType supplies property metadata keyed by ViewField, so the type needs
        /// a public parameterless constructor. Each visible view column becomes one column per
        /// grid, taken from a matching override container or from the grid's own factory.
        /// </summary>
        public virtual void am_CreateColumns(IEnumerable<AB_ViewColumnEntity> viewColumns, Type entityType, IEnumerable<AB_ColumnOverrideContainer> columnOverrideContainers = null)
        {
            var businessEntity = Activator.CreateInstance(entityType) as AB_BusinessObjectEntityBase;

            var dataGrids = ap_DataContainers.Where(x => x is AB_IDataContainerGrid).Cast<AB_IDataContainerGrid>().ToList();

            if (dataGrids.Any())
            {
                foreach (var dataGrid in dataGrids)
                {
                    dataGrid.am_ClearColumns();
                }

                foreach (var viewColumn in viewColumns)
                {
                    // Widths default to Auto. A stored positive width is used in pixels unless the
                    // global ignore flag is set or WidthType is "Auto". Example: ColumnWidth 120
                    // with WidthType null gives Pixel 120, and ColumnWidth 0 gives Auto. WidthType
                    // is written back before the visibility check, so hidden columns are updated
                    // too.
                    var columnSize = new DataGridLength(-1d, DataGridLengthUnitType.Auto);
                    if (!AB_DataPropertyController.ap_IgnoreDbColumnWidth &&
                        (viewColumn.ColumnWidth != null && viewColumn.ColumnWidth.Value > 0
                         && (string.IsNullOrEmpty(viewColumn.WidthType) || viewColumn.WidthType != "Auto")))
                    {
                        viewColumn.WidthType = "Pixel";
                        columnSize = (double)viewColumn.ColumnWidth.Value;
                    }
                    else
                    {
                        viewColumn.WidthType = "Auto";
                    }
                    if (!viewColumn.Visible)
                        continue;

                    AB_IPropertyMetadata propMetadata = null;
                    if (businessEntity != null)
                        businessEntity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(viewColumn.ViewField, out propMetadata);

                    foreach (var dataContainer in dataGrids)
                    {
                        DependencyObject column = null;

                        if (columnOverrideContainers != null)
                        {
                            // The first override container that matches the container type, the
                            // property name and the mode wins.
                            var columnOverrideContainer = columnOverrideContainers.FirstOrDefault(x =>
                                am_IsColumnOverrideContainer(x, viewColumn, dataContainer));

                            if (columnOverrideContainer != null)
                            {
                                column = dataContainer.am_AddOverrideColumn(columnOverrideContainer, propMetadata, entityType, null, 
                                    ap_DataGridMode, viewColumn, columnSize);
                                // The override path goes straight on to the next grid, so
                                // am_AddColumn and ae_ColumnGenerated are not called for it here.
                                continue;
                            }
                        }

                        if (column == null)
                        {
                            column = dataContainer.am_CreateColumn(propMetadata, entityType, null, ap_DataGridMode,
                                viewColumn.ColumnDescription, columnSize);
                        }

                        // A factory can return null, for example when no column fits. That view
                        // column is then skipped for this grid only.
                        if (column == null)
                            continue;

                        dataContainer.am_AddColumn(column);

                        am_FireColumnGenerated(this, new AB_ColumnGeneratedEventArgs(dataContainer, column, propMetadata));
                    }
                }
            }
            // if we can filter records (with the current/existing data) it means we are 'dynamic'
            if (ap_CurrentDataContainer.am_CanFilterRecords())
            {
                ap_Columns = ap_CurrentDataContainer.am_GetColumns();
            }
            else
            {
                if (ap_DefaultFilterDataContainer != null)
                    ap_Columns = ap_DefaultFilterDataContainer.am_GetColumns();
                else
                    ap_Columns.Clear();
            }
        }

        /// <summary>
        /// All three conditions must hold: the container type matches, the property name equals
        /// ViewField, and the usage fits the container's mode. Example: an override marked Editable
        /// applies to an editable grid but is skipped for the same grid in ReadOnly mode, while
        /// Always applies in both.
        /// </summary>
        protected virtual bool am_IsColumnOverrideContainer(AB_ColumnOverrideContainer columnOverrideContainer,
            AB_ViewColumnEntity viewColumn, AB_IDataContainer dataContainer)
        {
            var dataContainerMatched = columnOverrideContainer.ap_DataContainerType.IsInstanceOfType(dataContainer);

            if (!dataContainerMatched)
                return false;

            var propertiesMatched = columnOverrideContainer.ap_PropertyName == viewColumn.ViewField;

            if (!propertiesMatched)
                return false;

            var columnOverrideUseMatched = (columnOverrideContainer.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.Always
                || (columnOverrideContainer.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.Editable
                        && dataContainer.ap_DataGridMode == AB_DataGridMode.Editable)
                || (columnOverrideContainer.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.ReadOnly
                        && dataContainer.ap_DataGridMode == AB_DataGridMode.ReadOnly));

            return columnOverrideUseMatched;
        }

        public event EventHandler<AB_ColumnGeneratedEventArgs> ae_ColumnGenerated;

        /// <summary>
        /// Raised once per column that am_CreateColumns adds through the factory path, with the
        /// grid, the column and its metadata, which may be null.
        /// </summary>
        protected virtual void am_FireColumnGenerated(object sender, AB_ColumnGeneratedEventArgs e)
        {
            if (ae_ColumnGenerated != null)
            {
                ae_ColumnGenerated(sender, e);
            }
        }

        /// <summary>
        /// Hook for derived presenters. The base class builds columns only through
        /// am_CreateColumns.
        /// </summary>
        public virtual void am_CreateColumnsForDataContainer(AB_IDataContainerGrid dataContainer, Type entityType)
        {
            // NoOp
        }

        /// <summary>
        /// Builds the filter box, the async filter engine and the filter settings control, and
        /// wires each into this presenter's filtering. It is called from the shared setup routine,
        /// so it runs once for every instance. MaxLength caps the filter text at 50 characters.
        /// </summary>
        protected virtual void am_SetupDataPresenterFilter()
        {
            ap_FilterTextBox = new AB_SearchTextBox { IsEnabled = true, MaxLength = 50 };
            // The box label is bound one-way to ap_FilterTextBoxPlaceholderText, so changing that
            // property later updates the label.
            var placeholderBinding = new Binding(ap_FilterTextBoxPlaceholderTextProperty.Name) { Source = this, Mode = BindingMode.OneWay };
            ap_FilterTextBox.SetBinding(AB_SearchTextBox.LabelTextProperty, placeholderBinding);
            ap_FilterTextBox.Search += ap_FilterTextBox_Search;
            ap_FilterTextBox.ae_Clear += ap_FilterTextBox_ae_Clear;
            // Set after the binding exists, so the default label shows straight away. The shortcut
            // hint matches the Find binding added below.
            ap_FilterTextBoxPlaceholderText = DescriptionResource.FilterResults + string.Format(" ({0})", "Ctrl+F");

            _DataPresenterFilter = new AB_DataPresenterFilter();
            // Results come back through this handler, which refills ap_ItemsSource.
            _DataPresenterFilter.ae_FilterResultsAsyncCompleted += filter_ae_FilterResultsAsyncCompleted;

            ap_FilterSettingsControl = new AB_FilterSettingsControl();
            // The settings control follows ap_Columns, which is replaced whenever columns are
            // rebuilt, reordered or resized.
            var columnsBinding = new Binding("ap_Columns") { Source = this, Mode = BindingMode.OneWay };
            ap_FilterSettingsControl.SetBinding(AB_FilterSettingsControl.ap_ColumnsProperty, columnsBinding);
            ap_FilterSettingsControl.ae_FilterRecords += ap_FilterSettingsControl_ae_FilterRecords;

            if (_FilterCommandBinding == null)
                _FilterCommandBinding = new CommandBinding(ApplicationCommands.Find, _FilterCommandExecuted, _FilterCommandCanExecute);
            if (!CommandBindings.Contains(_FilterCommandBinding))
                CommandBindings.Add(_FilterCommandBinding);
        }

        /// <summary>
        /// Replaced as a whole, rather than changed in place, by am_CreateColumns and the column
        /// event handlers. The filter settings control binds to it.
        /// </summary>
        public ObservableCollection<AB_DataContainerColumnEntity> ap_Columns
        {
            get
            {
                return
                    (ObservableCollection<AB_DataContainerColumnEntity>)GetValue(ap_ColumnsProperty);
            }
            set
            {
                SetValue(ap_ColumnsProperty, value);
            }
        }

        /// <summary>
        /// When set, this is used instead of am_BuildColumnDictionary to choose the columns for
        /// filtering.
        /// </summary>
        public ad_FilterColumnSelector ap_FilterColumnSelector;

        /// <summary>
        /// Indicates whether this instance is filtering entities (filtering over a filtered set of entities will have this property as true).
        /// <remarks>Use ap_OriginalItems to get the entities before filtering if needed</remarks>
        /// </summary>
        public bool ap_IsFiltered
        {
            get { return (bool)GetValue(ap_IsFilteredProperty); }
            protected set { SetValue(ap_IsFilteredProperty, value); }
        }

        /// <summary>
        /// Tokens from the most recent filter result. Set to null when the filter is cleared.
        /// </summary>
        public List<string> ap_FilterTokens
        {
            get { return (List<string>)GetValue(ap_FilterTokensProperty); }
            protected set { SetValue(ap_FilterTokensProperty, value); }
        }

        /// <summary>
        /// Replaced as a whole by each filter result and emptied in place by am_FilterClear.
        /// </summary>
        public Dictionary<string, HashSet<string>> ap_FilteredEntityPropertyNames
        {
            get { return _FilteredEntityPropertyNames; }
            protected set { _FilteredEntityPropertyNames = value; }
        }

        private Dictionary<string, HashSet<string>> _FilteredEntityPropertyNames = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// True only while filter results are being added back into ap_ItemsSource.
        /// am_OnItemsSourceChanged skips re-filtering while it is true.
        /// </summary>
        public bool ap_PopulatingItemsSourceBasedOnFilter { get; set; }

        /// <summary>
        /// True until the first non-empty filter copies ap_ItemsSource into _OriginalItems. It is
        /// set back to true when the filter is cleared or the items source is replaced, so the next
        /// filter takes a fresh copy.
        /// </summary>
        private bool _IsFirstFilterPass = true;
        /// <summary>
        /// The unfiltered copy. It has the same runtime type as the items source, is created with
        /// Activator, and holds the same item references.
        /// </summary>
        private IList _OriginalItems { get; set; }

        /// <summary>
        /// While filtered, this returns the snapshot. Otherwise it returns the live items source,
        /// which is then the full set.
        /// </summary>
        public IList ap_OriginalItems
        {
            get
            {
                return ap_IsFiltered ? _OriginalItems : (IList)ap_ItemsSource;
            }
        }

        private string _SavedFilterString { get; set; }
        public bool ap_FilterSaved { get; private set; }

        /// <summary>
        /// Stores the current text and clears the filter, restoring the full list.
        /// am_RetrieveFilter puts the text back later.
        /// </summary>
        public void am_SaveFilter()
        {
            _SavedFilterString = ap_FilterTextBox.Text;
            ap_FilterSaved = true;
            am_FilterClear();
        }

        /// <summary>
        /// Puts the saved text back into the filter box and resets the saved state. It does not
        /// call am_FilterItems itself.
        /// </summary>
        public void am_RetrieveFilter()
        {
            ap_FilterTextBox.Text = _SavedFilterString;
            ap_FilterSaved = false;
            _SavedFilterString = String.Empty;
        }

        /// <summary>
        /// Resets the filter state. If a filter pass had run, it rebuilds ap_ItemsSource as a new
        /// list of the snapshot's type holding all original items. When
        /// ignoreFilterTextBoxSearchEvent is true and the box had text, the next Search raised by
        /// the box is ignored once. ae_FilterCleared is raised even when there is no filter box.
        /// </summary>
        public void am_FilterClear(bool ignoreFilterTextBoxSearchEvent = false)
        {
            if (ap_FilterTextBox != null)
            {
                ap_IsFiltered = false;
                ap_FilterTokens = null;
                ap_FilteredEntityPropertyNames.Clear();

                if (!string.IsNullOrWhiteSpace(ap_FilterTextBox.Text))
                {
                    _IgnoreFilterTextBoxSearchEvent = ignoreFilterTextBoxSearchEvent;
                    ap_FilterTextBox.Text = string.Empty;
                }

                if (!_IsFirstFilterPass)
                {
                    if (ap_ItemsSource != null)
                    {
                        //is the items source observable?
                        var originalObservable = (IList)Activator.CreateInstance(_OriginalItems.GetType());
                        foreach (var item in _OriginalItems)
                            originalObservable.Add(item);
                        ap_ItemsSource = originalObservable;
                    }
                    _IsFirstFilterPass = true;
                }
            }
            FireFilterCleared();
        }

        /// <summary>
        /// The settings control asks for the current text to be filtered again, for example after
        /// the chosen columns change.
        /// </summary>
        private void ap_FilterSettingsControl_ae_FilterRecords(object sender, EventArgs e)
        {
            am_FilterItems(ap_FilterTextBox.Text);
        }

        /// <summary>
        /// Raises FilterCleared and then filters with empty text. Before any filter pass this
        /// returns at once. After one, the empty text is still sent to the async filter over the
        /// snapshot.
        /// </summary>
        private void ap_FilterTextBox_ae_Clear(object sender, RoutedEventArgs e)
        {
            FireFilterCleared();
            am_FilterItems("");
        }

        protected virtual void FireFilterCleared()
        {
            if (ae_FilterCleared != null)
                ae_FilterCleared(this, new EventArgs());
        }

        public event EventHandler ae_FilterCleared;

        /// <summary>
        /// The ignore flag, set by am_FilterClear, is used up by exactly one Search event, which is
        /// then skipped.
        /// </summary>
        private void ap_FilterTextBox_Search(object sender, RoutedEventArgs e)
        {
            if (_IgnoreFilterTextBoxSearchEvent)
            {
                _IgnoreFilterTextBoxSearchEvent = false;
            }
            else
            {
                FireFilterStarted();
                am_FilterItems(ap_FilterTextBox.Text);
            }
        }

        protected virtual void FireFilterStarted()
        {
            if (ae_FilterStarted != null)
                ae_FilterStarted(this, new EventArgs());
        }

        public event EventHandler ae_FilterStarted;

        /// <summary>
        /// The data is filtered according to the filter text passed in
        /// </summary>
        /// <param name="filterText">The text with which to filter on</param>
        public void am_FilterItems(string filterText)
        {
            // With no items source, ae_FilterCompleted reports zero items and no filtering, and
            // nothing else happens.
            if (ap_ItemsSource == null)
            {
                if (ae_FilterCompleted != null)
                    ae_FilterCompleted(this, new FilterCompleteEventArgs(0, 0, false));
                return;
            }

            // Moves to the default filter container when the current one cannot filter, if
            // switching is enabled.
            if (ap_SwitchToDefaultFilterDataContainer && !ap_CurrentDataContainer.am_CanFilterRecords())
            {
                ap_CurrentDataContainer = ap_DefaultFilterDataContainer;
            }

            // Empty text before any filter pass does nothing and raises no completed event.
            if (_IsFirstFilterPass)
            {
                // we don't want to filter just nothing
                if (string.IsNullOrEmpty(filterText))
                    return;

                _IsFirstFilterPass = false;

                //clone the original data
                _OriginalItems = (IList)Activator.CreateInstance(ap_ItemsSource.GetType());
                foreach (var obj in ap_ItemsSource)
                    _OriginalItems.Add(obj);
            }

            // The live list is emptied before the async call and stays empty until
            // filter_ae_FilterResultsAsyncCompleted refills it.
            var sourceItems = (IList)ap_ItemsSource;
            sourceItems.Clear();
            ap_SelectedIndex = -1;

            //prepare a list of columns from grid cols
            var columns = ap_FilterColumnSelector != null ? ap_FilterColumnSelector(ap_CurrentDataContainer, true) : am_BuildColumnDictionary(ap_CurrentDataContainer, true);
            _DataPresenterFilter.am_FilterResultsAsync(new AB_FilterInputArgs() { Items = _OriginalItems, Columns = columns, FilterText = filterText });
        }

        #region filtering events

        /// <summary>
        /// Refills the live list item by item, so bound views get change notifications and the
        /// items source property itself does not change. The first result is selected when there is
        /// one, then the tree containers are rebuilt.
        /// </summary>
        private void filter_ae_FilterResultsAsyncCompleted(AB_FilterReturnArgs retArgs)
        {
            ap_PopulatingItemsSourceBasedOnFilter = true;

            var sourceItems = (IList)ap_ItemsSource;
            var resultsCount = retArgs.Items.Count;

            ap_IsFiltered = retArgs.IsFiltered;
            ap_FilterTokens = retArgs.FilterTokens;
            ap_FilteredEntityPropertyNames = retArgs.MatchedEntityProperties;

            foreach (var obj in retArgs.Items)
                sourceItems.Add(obj); // this is to make change notification kick in

            if (resultsCount > 0)
                ap_SelectedIndex = 0;

            ap_PopulatingItemsSourceBasedOnFilter = false;
            // Tree containers do not show the flat list directly. This reruns their level-0
            // transform on the refilled list.
            ItemsSource_CollectionChanged();

            // Reports the snapshot size and the match count. Example: 200 originals with 12
            // matches reports (200, 12, IsFiltered).
            if (ae_FilterCompleted != null)
                ae_FilterCompleted(this, new FilterCompleteEventArgs(_OriginalItems.Count, resultsCount, retArgs.IsFiltered));
        }

        public event EventHandler<FilterCompleteEventArgs> ae_FilterCompleted;

        #endregion

        // useful function for refreshing actual items collection after filtering
        public void ItemsSource_CollectionChanged()
        {
            try
            {
                var treeSources = ap_DataContainers.OfType<AB_TreeListView>();
                foreach (var treeSource in treeSources)
                {
                    var level0Config =
                        treeSource.ap_LevelSettings.FirstOrDefault(
                            o => o.ap_Level == 0);
                    if (level0Config != null && level0Config.ap_DataTransform != null)
                        treeSource.ap_ItemsSource = level0Config.ap_DataTransform(ap_ItemsSource).am_ToObservable();
                }
            }
            catch (Exception exception)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERROR,
                      MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        /// <summary>
        /// Replacing the whole collection detaches every old container and attaches every new one
        /// through _DataContainer_DepedencyPropertyChanged.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<AB_IDataContainer> ap_DataContainers
        {
            get
            {
                return
                    (System.Collections.ObjectModel.ObservableCollection<AB_IDataContainer>)GetValue(ap_DataContainersProperty);
            }
            set
            {
                SetValue(ap_DataContainersProperty, value);
            }
        }

        /// <summary>
        /// Created in the shared setup routine and disposed in Dispose(true).
        /// </summary>
        public AB_ToolBarTray ap_ToolBarTray
        {
            get
            {
                return
                    (AB_ToolBarTray)GetValue(ap_ToolBarTrayProperty);
            }
            set
            {
                SetValue(ap_ToolBarTrayProperty, value);
            }
        }

        public bool ap_AddRemoveDataPresenter
        {
            get { return (bool)GetValue(ap_AddRemoveDataPresenterProperty); }
            set { SetValue(ap_AddRemoveDataPresenterProperty, value); }
        }

        private static void IsAddRemoveDataPresenter_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenter = (AB_DataPresenterBase)dependencyObject;
            dataPresenter.am_OnIsAddRemoveDataPresenterChanged();
        }

        /// <summary>
        /// Turning it on subscribes the Drop handler, lets the presenter accept drops and prepares
        /// every container. Turning it off only unsubscribes and blocks drops, and containers keep
        /// their setup.
        /// </summary>
        protected virtual void am_OnIsAddRemoveDataPresenterChanged()
        {
            if (ap_AddRemoveDataPresenter)
            {
                Drop += _AddRemoveDataPresenter_Drop;
                AllowDrop = true;
                foreach (var dataContainer in ap_DataContainers)
                {
                    dataContainer.am_SetupForAddRemovePresenter();
                }
            }
            else
            {
                Drop -= _AddRemoveDataPresenter_Drop;
                AllowDrop = false;
            }
        }

        /// <summary>
        /// Accepts only AB_DragDropDataObject payloads. Each dragged entity is added unless an item
        /// with the same ap_UniqueKey is already in the current container's items. It goes into the
        /// items source when that is an IList, otherwise into ap_Items. The dragged entities must
        /// all be AB_BusinessObjectEntityBase for the foreach cast to work.
        /// </summary>
        private void _AddRemoveDataPresenter_Drop(object sender, DragEventArgs dragEventArgs)
        {
            if (dragEventArgs.Data.GetDataPresent(typeof(AB_DragDropDataObject)))
            {
                var dataObject = dragEventArgs.Data.GetData(typeof(AB_DragDropDataObject)) as AB_DragDropDataObject;
                if (dataObject != null)
                {
                    foreach (AB_BusinessObjectEntityBase draggedEntity in dataObject.ap_DraggedEntities)
                    {
                        var isDuplicate = ap_Items.Cast<AB_BusinessObjectEntityBase>().Any(item => item.ap_UniqueKey == draggedEntity.ap_UniqueKey);
                        if (!isDuplicate)
                        {
                            var itemsSourceList = ap_ItemsSource as IList;
                            if (itemsSourceList != null)
                                itemsSourceList.Add(draggedEntity);
                            else
                                ap_Items.Add(draggedEntity);
                        }
                    }

                }
            }
        }

        public ContextMenu ap_ContextMenu
        {
            get
            {
                return
                    (ContextMenu)GetValue(ap_ContextMenuProperty);
            }
            set
            {
                SetValue(ap_ContextMenuProperty, value);
            }
        }

        private static void ContextMenu_DepedencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;
            if (dataPresenterBase == null)
                return;

            // Every change, including a change to null, is pushed to every container.
            dataPresenterBase.am_SetContextMenuOnDataContainers(dataPresenterBase.ap_ContextMenu);
        }

        protected virtual void am_SetContextMenuOnDataContainers(ContextMenu contextMenu)
        {
            foreach (var dataContainer in ap_DataContainers)
            {
                dataContainer.am_SetContextMenu(contextMenu);
            }
        }

        public ContextMenu ap_HeaderContextMenu
        {
            get
            {
                return
                    (ContextMenu)GetValue(ap_HeaderContextMenuProperty);
            }
            set
            {
                SetValue(ap_HeaderContextMenuProperty, value);
            }
        }

        private static void HeaderContextMenu_DepedencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;
            if (dataPresenterBase == null)
                return;

            dataPresenterBase.am_OnHeaderContextMenuChanged();
        }

        /// <summary>
        /// Only grid containers have a header menu, so other containers are skipped.
        /// </summary>
        protected virtual void am_OnHeaderContextMenuChanged()
        {
            foreach (var dataContainer in ap_DataContainers)
            {
                var dataContainerGrid = dataContainer as AB_IDataContainerGrid;
                if (dataContainerGrid == null)
                    continue;

                dataContainerGrid.ap_HeaderContextMenu = ap_HeaderContextMenu;
            }
        }

        public IEnumerable ap_ItemsSource
        {
            get
            {
                return
                    (IEnumerable)GetValue(ap_ItemsSourceProperty);
            }
            set
            {
                SetValue(ap_ItemsSourceProperty, value);
            }
        }

        private static void ap_ItemsSource_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = sender as AB_DataPresenterBase;
            if (dataGrid == null)
                return;

            dataGrid.am_OnItemsSourceChanged();
        }

        /// <summary>
        /// Cancels any pending add or edit in the current container before sources are swapped,
        /// passes the new source to every container, then runs the current filter text against the
        /// new data using a fresh snapshot.
        /// </summary>
        protected virtual void am_OnItemsSourceChanged()
        {
            //don't get in screws lose here!
            if (ap_CurrentDataContainer != null)
            {
                // When the container's items are an editable view, its own add or edit is
                // cancelled. Otherwise the container is asked to cancel editing.
                var editable = ap_CurrentDataContainer.am_GetItemsSource() as IEditableCollectionView;
                if (editable != null)
                {
                    if (editable.IsAddingNew)
                        editable.CancelNew();
                    if (editable.IsEditingItem)
                        editable.CancelEdit();
                }
                else
                {
                    //null -> new item workaround since CanEditItem doesn't work for grid edit data context...
                    ap_CurrentDataContainer.am_CancelEdit();
                }
            }

            foreach (var dataContainer in ap_DataContainers)
            {
                dataContainer.am_SetItemsSource(ap_ItemsSource);
            }

            //reapply the filter after items source changed with the same text
            if (ap_ItemsSource != null && ap_FilterTextBox != null && !ap_PopulatingItemsSourceBasedOnFilter)
            {
                // Reset first, so that am_FilterItems takes its snapshot from the new source and
                // not from the previous one.
                _IsFirstFilterPass = true;
                if (!string.IsNullOrWhiteSpace(ap_FilterTextBox.Text))
                    am_FilterItems(ap_FilterTextBox.Text);
            }
        }

        protected virtual  void am_FireSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ae_SelectionChanged != null)
            {
                ae_SelectionChanged(sender, e);
            }
        }

        public event EventHandler<AB_ColumnReorderedEventArgs> ae_ColumnReordered;

        protected virtual void am_FireColumnReordered(object sender, AB_ColumnReorderedEventArgs e)
        {
            if (ae_ColumnReordered != null)
            {
                ae_ColumnReordered(sender, e);
            }
        }

        public event EventHandler<AB_ColumnWidthChangedEventArgs> ae_ColumnWidthChanged;

        protected virtual void am_FireColumnWidthChanged(object sender, AB_ColumnWidthChangedEventArgs e)
        {
            if (ae_ColumnWidthChanged != null)
            {
                ae_ColumnWidthChanged(sender, e);
            }
        }

        /// <summary>
        /// Needs a current container and reads straight through to its item list.
        /// </summary>
        public IList ap_Items
        {
            get
            {
                return ap_CurrentDataContainer.am_GetItems();
            }
        }

        /// <summary>
        /// Refreshes a cache from the current container. With no current container it returns the
        /// last cached list, which is null before any read.
        /// </summary>
        public IList ap_SelectedItems
        {
            get
            {
                if (ap_CurrentDataContainer != null)
                    _SelectedItems = ap_CurrentDataContainer.am_GetSelectedItems();

                return _SelectedItems;
            }
        }
        private IList _SelectedItems;

        /// <summary>
        /// The getter refreshes from the current container, and the setter caches the value and
        /// passes it on. am_FilterItems sets -1 before clearing the live list.
        /// </summary>
        public int ap_SelectedIndex
        {
            get
            {
                if (ap_CurrentDataContainer != null)
                    _SelectedIndex = ap_CurrentDataContainer.am_GetSelectedIndex();

                return _SelectedIndex;
            }
            set
            {
                _SelectedIndex = value;
                if (ap_CurrentDataContainer != null)
                    ap_CurrentDataContainer.am_SetSelectedIndex(_SelectedIndex);
            }
        }

        public bool ap_ConsiderOnlySelectedRowsToBeSelectedItems { get; set; }

        /// <summary>
        /// Same caching pattern as ap_SelectedIndex. The setter passes the object on without
        /// checking that it is among the items.
        /// </summary>
        public object ap_SelectedItem
        {
            get
            {
                if (ap_CurrentDataContainer != null)
                    _SelectedItem = ap_CurrentDataContainer.am_GetSelectedItem();

                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;
                if (ap_CurrentDataContainer != null)
                    ap_CurrentDataContainer.am_SetSelectedItem(_SelectedItem);
            }
        }

        /// <summary>
        /// Null when nothing is selected or the selection is not a business entity, such as a tree
        /// node.
        /// </summary>
        public AB_BusinessObjectEntityBase ap_SelectedEntity
        {
            get { return ap_SelectedItem as AB_BusinessObjectEntityBase; }
        }
        private object _SelectedItem;

        /// <summary>
        /// Defaults to Extended. Each change is pushed to every container.
        /// </summary>
        public SelectionMode ap_SelectionMode
        {
            get
            {
                return
                    (SelectionMode)GetValue(ap_SelectionModeProperty);
            }
            set
            {
                SetValue(ap_SelectionModeProperty, value);
            }
        }

        private static void SelectionMode_DepedencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;
            if (dataPresenterBase != null)
            {
                dataPresenterBase.am_OnSelectionModeChanged();
            }
        }

        protected virtual void am_OnSelectionModeChanged()
        {
            foreach (var dataContainer in ap_DataContainers)
            {
                dataContainer.am_SetSelectionMode(ap_SelectionMode);
            }
        }

        public AB_FilterSettingsControl ap_FilterSettingsControl
        {
            get
            {
                return
                    (AB_FilterSettingsControl)GetValue(ap_FilterSettingsControlProperty);
            }
            set
            {
                SetValue(ap_FilterSettingsControlProperty, value);
            }
        }

        public AB_SearchTextBox ap_FilterTextBox
        {
            get
            {
                return
                    (AB_SearchTextBox)GetValue(ap_FilterTextBoxProperty);
            }
            set
            {
                SetValue(ap_FilterTextBoxProperty, value);
            }
        }

        public Visibility ap_FilterTextBoxVisibility
        {
            get
            {
                return
                    (Visibility)GetValue(ap_FilterTextBoxVisibilityProperty);
            }
            set
            {
                SetValue(ap_FilterTextBoxVisibilityProperty, value);
            }
        }

        public string ap_FilterTextBoxPlaceholderText
        {
            get
            {
                return
                    (string)GetValue(ap_FilterTextBoxPlaceholderTextProperty);
            }
            set
            {
                SetValue(ap_FilterTextBoxPlaceholderTextProperty, value);
            }
        }

        public bool ap_OverrideDefaultDragDropBehavior
        {
            get
            {
                return
                    (bool)GetValue(ap_OverrideDefaultDragDropBehaviorProperty);
            }
            set
            {
                SetValue(ap_OverrideDefaultDragDropBehaviorProperty, value);
            }
        }

        /// <summary>
        /// Defaults to ReadOnly. Because the callback fires only on a change, a presenter that
        /// stays ReadOnly never runs am_OnDataGridModeChanged.
        /// </summary>
        public AB_DataGridMode ap_DataGridMode
        {
            get
            {
                return
                    (AB_DataGridMode)GetValue(ap_DataGridModeProperty);
            }
            set
            {
                SetValue(ap_DataGridModeProperty, value);
            }
        }

        private static void DataGridMode_DepedencyPropertyChanged(DependencyObject dependencyObject,
           DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;
            if (dataPresenterBase != null)
            {
                dataPresenterBase.am_OnDataGridModeChanged();
            }
        }

        /// <summary>
        /// Command ID passed to the security check before containers may add rows.
        /// </summary>
        private string _CanUserAddRowCommand = "NEW";
        public string ap_CanUserAddRowCommand
        {
            get
            {
                return _CanUserAddRowCommand;
            }
            set
            {
                _CanUserAddRowCommand = value;
            }
        }

        /// <summary>
        /// Command ID checked before containers may switch to Editable.
        /// </summary>
        private string _CanUserEditCommand = "OPEN";
        public string ap_CanUserEditCommand
        {
            get
            {
                return _CanUserEditCommand;
            }
            set
            {
                _CanUserEditCommand = value;
            }
        }

        /// <summary>
        /// When true, Editable mode and adding rows are applied without asking the command bar
        /// host.
        /// </summary>
        public bool ap_IgnoreSecurityForEditMode { get; set; }

        /// <summary>
        /// Containers with ap_FreezeDataGridMode keep their own mode. For Editable there are three
        /// cases. If security is ignored, Editable is applied directly. If the command bar has
        /// loaded, containers become Editable only when the edit command is enabled, and the
        /// presenter property stays Editable either way. If it has not loaded, the mode is
        /// requested again after load and drops to ReadOnly in the meantime.
        /// </summary>
        protected virtual void am_OnDataGridModeChanged()
        {
            switch (ap_DataGridMode)
            {
                case AB_DataGridMode.ReadOnly:
                    foreach (var dataContainer in ap_DataContainers.Where(dc => !dc.ap_FreezeDataGridMode))
                    {
                        dataContainer.ap_DataGridMode = AB_DataGridMode.ReadOnly;
                    }
                    break;
                case AB_DataGridMode.Editable:
                    if (ap_IgnoreSecurityForEditMode)
                    {
                        foreach (var dataContainer in ap_DataContainers.Where(dc => !dc.ap_FreezeDataGridMode))
                        {
                            dataContainer.ap_DataGridMode = AB_DataGridMode.Editable;
                        }
                    }
                    else if (am_IsSecurityReady())
                    {
                        var dataGridMode = am_CheckSecurityForDataGrid(ap_CanUserEditCommand) ? AB_DataGridMode.Editable : AB_DataGridMode.ReadOnly;// set it again but with the proper security context
                        foreach (var dataContainer in ap_DataContainers.Where(dc => !dc.ap_FreezeDataGridMode))
                        {
                            dataContainer.ap_DataGridMode = dataGridMode;
                        }
                    }
                    else
                    {
                        // Registering comes first. Setting ReadOnly then calls this method again,
                        // which updates containers and raises ae_DataGridModeChanged, and this
                        // outer call raises it a second time. The registered action later sets
                        // Editable, which triggers a real change because the value is ReadOnly by
                        // then.
                        am_RegisterSecurityAction(() => ap_DataGridMode = AB_DataGridMode.Editable);
                        ap_DataGridMode = AB_DataGridMode.ReadOnly;
                    }
                    break;
                default:
                    // Only the two defined modes are handled. Any other enum value throws.
                    throw new ArgumentOutOfRangeException();
            }

            FireDataGridModeChanged();
        }

        public event EventHandler ae_DataGridModeChanged;

        protected virtual void FireDataGridModeChanged()
        {
            if (ae_DataGridModeChanged != null)
                ae_DataGridModeChanged(this, new EventArgs());
        }

        public event EventHandler<AB_SortingEventArgs> ae_Sorting;

        protected virtual void am_FireSorting(object sender, AB_SortingEventArgs e)
        {
            if (ae_Sorting != null)
                ae_Sorting(sender, e);
        }

        public event EventHandler<AB_OpenRecordEventArgs> ae_RequestOpenRecord;

        protected virtual void am_FireRequestOpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            if (ae_RequestOpenRecord != null)
                ae_RequestOpenRecord(sender, e);
        }

        /// <summary>
        /// True only when the host recognizes the command and reports it enabled. A null IsEnabled
        /// counts as false.
        /// </summary>
        internal bool am_CheckSecurityForDataGrid(string commandID)
        {
            var commandBarHost = _GetSecurityCommandBarHost();
            var commandState = new AB_CommandState { ap_CommandID = commandID };
            if (commandBarHost.am_GetCommandVisualState(commandState, null))
                return commandState.ap_IsEnabled.GetValueOrDefault();
            return false;
        }

        /// <summary>
        /// Explorer-role components that have a command bar host use that host. Everything else
        /// uses the main window's current host, and the main window must be an AB_Browser for the
        /// cast to work.
        /// </summary>
        private AB_ICommandBarHost _GetSecurityCommandBarHost()
        {
            AB_ICommandBarHost commandBarHost;
            if (ap_InitializationArgs != null && ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.Explorer
                && ap_InitializationArgs.ap_ModuleExplorerBase != null && ap_InitializationArgs.ap_ModuleExplorerBase.ap_CommandBarHost != null)
            {
                commandBarHost = ap_InitializationArgs.ap_ModuleExplorerBase.ap_CommandBarHost;
            }
            else
            {
                var browser = (AB_Browser)Application.Current.MainWindow;
                commandBarHost = browser.ap_CurrentCommandBarHost;
            }
            return commandBarHost;
        }

        /// <summary>
        /// Edit and add-row checks apply immediately only after the host has loaded.
        /// </summary>
        internal bool am_IsSecurityReady()
        {
            var commandBarHost = _GetSecurityCommandBarHost();
            return commandBarHost.ap_IsLoaded;
        }

        /// <summary>
        /// The action runs once the host finishes loading. Both mode and add-rows use this to retry
        /// their Editable or true request.
        /// </summary>
        internal void am_RegisterSecurityAction(Action action)
        {
            var commandBarHost = _GetSecurityCommandBarHost();
            commandBarHost.am_RegisterPostLoadAction(action);
        }

        private CommandBinding _PasteCmdBinding = null;

        #region filter command spectific stuff
        private CommandBinding _FilterCommandBinding = null;
        #endregion

        /// <summary>
        /// A single filter engine per presenter, shared by every filter pass. Its completion
        /// handler is subscribed once in am_SetupDataPresenterFilter.
        /// </summary>
        private AB_DataPresenterFilter _DataPresenterFilter;


        /// <summary>
        /// When set, this is used instead of am_BuildColumnDictionary to choose the columns for
        /// Excel export.
        /// </summary>
        public ad_ExcelColumnSelector ap_ExcelColumnSelector;

        /// <summary>
        /// Convenience overload that discards the swapped-in copy.
        /// </summary>
        public virtual bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase changedEntity, bool setSelectedItemToChangedEntity = false)
        {
            AB_BusinessObjectEntityBase entity;
            return am_SwapEntityInCurrentResults(changedEntity, out entity, setSelectedItemToChangedEntity);
        }

        /// <summary>
        /// Swaps entity into data presenter results without refreshing entire list and as such, messing up sorting, etc.
        /// Fires no events, for use when saving data or going into and out of edit modes, shifting records, etc and nothing else
        /// </summary>
        /// <param name="changedEntity"></param>
        /// <param name="entitySwappedIntoDataGrid"></param>
        /// <returns></returns>
        public virtual bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase changedEntity, out AB_BusinessObjectEntityBase entitySwappedIntoDataGrid, bool setSelectedItemToChangedEntity = false)
        {
            // A swap is programmatic, so any later selection change is not reported as
            // mouse-driven.
            ap_SelectionChangedByMouse = false;
            entitySwappedIntoDataGrid = null;

            // If the grid is editing this very entity, it reports success without swapping,
            // leaving the object under the editor in place. The out value stays null.
            if (ap_CurrentDataContainer.ap_DataGridMode == AB_DataGridMode.Editable && ap_CurrentDataContainer.am_IsEditing() && ap_SelectedEntity != null
                && ap_SelectedEntity.ap_UniqueKey == changedEntity.ap_UniqueKey)
            {
                //trying to update the same entity while in edit mode (editor)
                return true;
            }

            // Found by unique key in the items source. -1, or an items source that is not an
            // IList, makes the method return false.
            var itemPosition = am_GetItemPosition(changedEntity);

            var listItemsSource = ap_ItemsSource as IList;
            if (listItemsSource != null && itemPosition != -1)
            {
                // better make a copy so that filtering doesn't pick up my dirty entity -- unless in edit mode
                changedEntity = changedEntity.am_CreateDeepCopy();
                // The deep copy is what gets inserted and returned through the out parameter. The
                // caller's instance is never placed in the list.
                entitySwappedIntoDataGrid = changedEntity;
                changedEntity.ap_RecordMode = AB_RecordMode.BrowserSelection;
                // now make my big switch
                List<AB_DataContainerCellInfo> selectedCells = null;
                var dataGrid = ap_CurrentDataContainer as AB_IDataContainerGrid;
                if (dataGrid != null)
                {
                    // Selected cells are remembered only when the caller did not ask to select the
                    // entity, the grid is editable but not editing, and a selected cell points at
                    // this entity. After the swap those cells are pointed at the copy.
                    if (!setSelectedItemToChangedEntity && ap_DataGridMode == AB_DataGridMode.Editable && !ap_CurrentDataContainer.am_IsEditing())
                    {
                        var cells = dataGrid.am_GetSelectedCells().ToList();
                        var hasCurrentEntity =
                            cells.Any(
                                selCell =>
                                    selCell.Item is AB_BusinessObjectEntityBase &&
                                    ((AB_BusinessObjectEntityBase)selCell.Item).ap_UniqueKey ==
                                    changedEntity.ap_UniqueKey);
                        if (hasCurrentEntity)
                        {
                            selectedCells = cells;
                        }
                    }
                }

                // Removing and then inserting at the same index keeps the item's place in the sort
                // order, and views see a removal followed by an addition.
                listItemsSource.RemoveAt(itemPosition);
                listItemsSource.Insert(itemPosition, changedEntity);
                if (selectedCells != null)
                {
                    foreach (var cell in selectedCells)
                    {
                        if (cell.Item is AB_BusinessObjectEntityBase && ((AB_BusinessObjectEntityBase)cell.Item).ap_UniqueKey == changedEntity.ap_UniqueKey)
                        {
                            cell.Item = changedEntity;
                        }
                    }
                }
                if (setSelectedItemToChangedEntity)
                    ap_SelectedIndex = itemPosition;

                // For a tree as the current container, only the level-0 node at the same index is
                // replaced instead of rebuilding the tree. This relies on the tree's root items
                // matching the flat items source index for index. With no level-0 transform it
                // returns true and leaves the tree unchanged.
                var treeSource = ap_CurrentDataContainer as AB_TreeListView;
                if (treeSource != null)
                {
                    try
                    {
                        var level0Config =
                            treeSource.ap_LevelSettings.FirstOrDefault(
                                o => o.ap_Level == 0);
                        if (level0Config == null || level0Config.ap_DataTransform == null)
                            return true;
                        treeSource.ap_ItemsSource.RemoveAt(itemPosition);
                        var newItem = level0Config.ap_DataTransform(new List<object> { changedEntity }).ElementAt(0);
                        treeSource.ap_ItemsSource.Insert(itemPosition, newItem);
                        if (setSelectedItemToChangedEntity)
                            ap_SelectedItem = newItem;
                    }
                    catch (Exception ex)
                    {
                        // The item position is logged with the message so a mismatch between tree
                        // and list can be traced.
                        AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERROR,
                        MethodBase.GetCurrentMethod().Name, ex.Message + "; itemPosition: " + itemPosition);
                    }
                }
                else
                {
                    // When the current container is not a tree, every tree container is rebuilt
                    // from the updated list.
                    ItemsSource_CollectionChanged();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces a child node at the given tree level under its parent, keeping its position
        /// among the siblings. It returns false when the items source is not an IList or the level
        /// has no transform. It returns true when the swap succeeds, when the current container is
        /// not a tree, or when no node matches.
        /// </summary>
        public virtual bool am_SwapChildEntityInCurrentResults(int level ,AB_BusinessObjectEntityBase changedEntity, bool setSelectedItemToChangedEntity = false)
        {
            if (ap_ItemsSource as IList != null)
            {
                var treeSource = ap_CurrentDataContainer as AB_TreeListView;
                if (treeSource != null)
                {
                    var treeEntity = treeSource.am_GetTreeEntityFromBusinessEntity(changedEntity, level);
                    if (treeEntity != null)
                    {
                        var parent = treeEntity.ap_Parent;
                        var itemPosition = parent.ap_Children.IndexOf(treeEntity);
                        parent.ap_Children.RemoveAt(itemPosition);

                        var levelConfig =
                            treeSource.ap_LevelSettings.ElementAtOrDefault(level);
                        if (levelConfig == null || levelConfig.ap_DataTransform == null)
                            return false;
                        var newItem = levelConfig.ap_DataTransform(new List<object> { changedEntity }).ElementAt(0);
                        parent.ap_Children.Insert(itemPosition, newItem);
                        if (setSelectedItemToChangedEntity)
                            ap_SelectedItem = newItem;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Created with Activator.CreateInstance and cast to AB_ExcelExporter, so the type must be
        /// that class or derive from it and have a parameterless constructor.
        /// </summary>
        public System.Type ap_ExcelExporterType
        {
            get
            {
                return _ExcelExporterType;
            }
            set
            {
                _ExcelExporterType = value;
            }
        }

        private System.Type _ExcelExporterType = typeof(AB_ExcelExporter);

        /// <summary>
        /// By default a timestamp is added to the export file name.
        /// </summary>
        public bool ap_ExcelExportAppendTimestampToFileName = true;

        public string ap_ExcelExportFileName { get; set; }
        public string ap_ExcelExportLocation { get; set; }

        /// <summary>
        /// Copies the current container's items into a plain list and builds the column map on the
        /// calling thread, then exports on a BackgroundWorker thread so the worker reads a
        /// snapshot. ae_ExportStarted fires right after the worker starts, and ae_ExportCompleted
        /// fires from RunWorkerCompleted even after a failure.
        /// </summary>
        public void am_SendToExcelDoc()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += _BackgroundWorkerExcelExport_DoWork;
            worker.RunWorkerCompleted += _BackgroundWorkerExcelExport_RunWorkerCompleted;

            IList entities = null;

            // With no item list, null is passed on as the entity list.
            if (ap_Items != null)
            {
                var list = new List<object>();
                foreach (var item in ap_Items)
                {
                    list.Add(item);
                }
                entities = list;
            }

            var columns = ap_ExcelColumnSelector != null ? ap_ExcelColumnSelector(ap_CurrentDataContainer) : am_BuildColumnDictionary(ap_CurrentDataContainer);
            object[] args = new object[] { entities, columns };
            worker.RunWorkerAsync(args);
            am_FireExcelExportStarted();
        }

        protected virtual void am_FireExcelExportStarted()
        {
            if (ae_ExportStarted != null)
                ae_ExportStarted(this, new EventArgs());
        }

        public event EventHandler ae_ExportCompleted;

        public event EventHandler ae_ExportStarted;

        private void _BackgroundWorkerExcelExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument array is unpacked in the same order it was packed: entities, then
            // columns.
            var args = (object[])e.Argument;
            _ExportToExcelDoc((IList)args[0], (Dictionary<string, string>)args[1]);
        }

        /// <summary>
        /// Exceptions thrown in DoWork arrive here as e.Error and are logged and shown, never
        /// rethrown.
        /// </summary>
        private void _BackgroundWorkerExcelExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERROR,
                    MethodBase.GetCurrentMethod().Name, e.Error.Message);
                MessageBox.Show(DescriptionResource.EXPORTTOEXCELFAILED);
            }
            am_FireExcelExportCompleted();
        }

        protected virtual void am_FireExcelExportCompleted()
        {
            if (ae_ExportCompleted != null)
                ae_ExportCompleted(this, new EventArgs());
        }

        /// <summary>
        /// Runs on the worker thread. Apart from its arguments it reads only plain CLR members
        /// (file name, location, timestamp flag, exporter type), because WPF dependency properties
        /// may only be read on the thread that owns the control.
        /// </summary>
        private void _ExportToExcelDoc(IList resultEntities, Dictionary<string, string> columns)
        {
            var excelData = new AB_ExcelData(columns, resultEntities);
            excelData.am_SetSaveLocation(ap_ExcelExportFileName, ap_ExcelExportLocation, ap_ExcelExportAppendTimestampToFileName);
            var exporter = (AB_ExcelExporter)Activator.CreateInstance(ap_ExcelExporterType);
            exporter.ae_ExcelInitializationFailed += _Exporter_ae_ExcelInitializationFailed;
            exporter.am_WriteGridToExcel(excelData);
        }

        private void _Exporter_ae_ExcelInitializationFailed(object sender, EventArgs e)
        {
            MessageBox.Show(DescriptionResource.EXPORTTOEXCELFAILED);
        }

        /// <summary>
        /// Set by am_FilterClear and cleared by the next Search event, which is then skipped.
        /// </summary>
        private bool _IgnoreFilterTextBoxSearchEvent;

        public delegate Dictionary<string, string> ad_ExcelColumnSelector(AB_IDataContainer dataContainer);

        /// <summary>
        /// Uses the given container when it can filter, otherwise the default filter container. It
        /// returns an empty dictionary when neither applies.
        /// </summary>
        public Dictionary<string, string> am_BuildColumnDictionary(AB_IDataContainer dataContainer, bool isForFilter = false)
        {
            var columns = new Dictionary<string, string>();

            if (dataContainer != null && dataContainer.am_CanFilterRecords())
            {
                columns = dataContainer.am_BuildColumnDictionary(isForFilter);
            }
            else
            {
                if (ap_DefaultFilterDataContainer != null)
                    columns = ap_DefaultFilterDataContainer.am_BuildColumnDictionary(isForFilter);
            }

            return columns;
        }

        /// <summary>
        /// Gets the position in the items lists of an entity.
        /// </summary>
        /// <param name="entityToFind"></param>
        /// <returns></returns>
        public int am_GetItemPosition(AB_BusinessObjectEntityBase entityToFind)
        {
            var returnIndex = -1;

            if (ap_ItemsSource == null)
                return returnIndex;

            int i = 0;
            foreach (var item in ap_ItemsSource)
            {
                var entity = (AB_BusinessObjectEntityBase)item;
                if (entity.ap_UniqueKey == entityToFind.ap_UniqueKey)
                {
                    returnIndex = i;
                    break;
                }
                i++;
            }

            return returnIndex;
        }

        /// <summary>
        /// Accepts a business entity, or a tree list entity by way of its wrapped entity's key, and
        /// selects the item in the items source with the same unique key, then scrolls it into
        /// view. The selected object is the list's own instance, not the argument. For other types
        /// no key is taken from the item.
        /// </summary>
        public void am_TrySetSelectedItem(object item)
        {
            if (ap_ItemsSource == null)
                return;
            string uniqueKey = "";

            var bItem = item as AB_BusinessObjectEntityBase;
            if (bItem != null)
            {
                uniqueKey = bItem.ap_UniqueKey;
            }else
            {
                var tItem = item as AB_TreeListEntity;
                if (tItem != null)
                {
                    uniqueKey = tItem.ap_Entity.ap_UniqueKey;
                }
            }
            var entityToSelect =
                ap_ItemsSource.Cast<AB_BusinessObjectEntityBase>().FirstOrDefault(obj => obj.ap_UniqueKey == uniqueKey);

           
            if (entityToSelect == null)
                return;

            ap_SelectedItem = entityToSelect;
            am_ScrollIntoView(ap_SelectedItem);
        }

        /// <summary>
        /// True after a mouse press in a container. False after a key press or an entity swap,
        /// which lets subscribers tell mouse-driven selection from keyboard or code.
        /// </summary>
        public bool ap_SelectionChangedByMouse { get; set; }

        /// <summary>
        /// Scroll the given item into view in the current data container
        /// </summary>
        /// <param name="o"></param>
        public void am_ScrollIntoView(object o)
        {
            if (ap_CurrentDataContainer == null)
                return;

            ap_CurrentDataContainer.am_ScrollIntoView(o);
        }

        /// <summary>
        /// Scroll to the top of the current data container
        /// </summary>
        /// <param name="o"></param>
        public void am_ScrollToTopOfView(object o)
        {
            if (ap_CurrentDataContainer == null)
                return;
            if (ap_Items.Count > 0)
                ap_CurrentDataContainer.am_ScrollIntoView(ap_Items[ap_Items.Count - 1]);
            ap_CurrentDataContainer.am_ScrollIntoView(o);
        }

        /// <summary>
        /// Select all items in the current data container
        /// </summary>
        public void am_SelectAll()
        {
            if (ap_CurrentDataContainer == null)	
                return;

            ap_CurrentDataContainer.am_SelectAll();
        }

        /// <summary>
        /// Changing the current container runs am_SetContent, so the displayed control always
        /// follows this property.
        /// </summary>
        public static readonly DependencyProperty ap_CurrentDataContainerProperty = DependencyProperty.Register("ap_CurrentDataContainer", typeof(AB_IDataContainer), typeof(AB_DataPresenterBase), new PropertyMetadata(null, CurrentDataContainer_DependencyPropertyChanged));

        private static void CurrentDataContainer_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;

            if (dataPresenterBase == null)
                return;

            dataPresenterBase.am_SetContent(dataPresenterBase.ap_CurrentDataContainer);
        }

        public AB_IDataContainer ap_CurrentDataContainer
        {
            get { return (AB_IDataContainer)GetValue(ap_CurrentDataContainerProperty); }
            set { SetValue(ap_CurrentDataContainerProperty, value); }
        }

        /// <summary>
        /// Virtual so derived presenters can wrap or decorate the container instead of showing it
        /// directly.
        /// </summary>
        public virtual void am_SetContent(AB_IDataContainer container)
        {
            Content = container;
        }

        /// <summary>
        /// Used whenever the current container cannot filter: for column lists, for column
        /// dictionaries, and as the target of the automatic switch in am_FilterItems.
        /// </summary>
        public static readonly DependencyProperty ap_DefaultFilterDataContainerProperty = DependencyProperty.Register("ap_DefaultFilterDataContainer", typeof(AB_IDataContainer), typeof(AB_DataPresenterBase), new PropertyMetadata(null));

        public AB_IDataContainer ap_DefaultFilterDataContainer
        {
            get { return (AB_IDataContainer)GetValue(ap_DefaultFilterDataContainerProperty); }
            set { SetValue(ap_DefaultFilterDataContainerProperty, value); }
        }


        /// <summary>
        /// Defaults to true, so filtering moves to the default filter container unless this is
        /// turned off.
        /// </summary>
        public static readonly DependencyProperty ap_SwitchToDefaultFilterDataContainerProperty = DependencyProperty.Register("ap_SwitchToDefaultFilterDataContainer", typeof(bool), typeof(AB_DataPresenterBase), new PropertyMetadata(true));

        public bool ap_SwitchToDefaultFilterDataContainer
        {
            get { return (bool)GetValue(ap_SwitchToDefaultFilterDataContainerProperty); }
            set { SetValue(ap_SwitchToDefaultFilterDataContainerProperty, value); }
        }

        /// <summary>
        /// Set to the default grid by am_CreateDefaultDataContainers.
        /// </summary>
        public static readonly DependencyProperty ap_DefaultSearchAndSelectDataContainerProperty = DependencyProperty.Register("ap_DefaultSearchAndSelectDataContainer", typeof(AB_IDataContainer), typeof(AB_DataPresenterBase), new PropertyMetadata(null));

        public AB_IDataContainer ap_DefaultSearchAndSelectDataContainer
        {
            get { return (AB_IDataContainer)GetValue(ap_DefaultSearchAndSelectDataContainerProperty); }
            set { SetValue(ap_DefaultSearchAndSelectDataContainerProperty, value); }
        }

        public static readonly DependencyProperty ap_DataContainersProperty = DependencyProperty.Register("ap_DataContainers", typeof(ObservableCollection<AB_IDataContainer>), typeof(AB_DataPresenterBase), new PropertyMetadata(null, _DataContainer_DepedencyPropertyChanged));

        /// <summary>
        /// Unsubscribes from the old collection and detaches each of its containers before
        /// subscribing to the new one and attaching its containers, so no container keeps handlers
        /// from a collection that is no longer used.
        /// </summary>
        private static void _DataContainer_DepedencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;

            if (dataPresenterBase == null)
                return;

            var oldValue = dependencyPropertyChangedEventArgs.OldValue as ObservableCollection<AB_IDataContainer>;

            if (oldValue != null)
            {
                oldValue.CollectionChanged -= dataPresenterBase.ap_DataContainers_CollectionChanged;
                foreach (var dataContainer in oldValue)
                {
                    dataPresenterBase.am_OnDataContianerRemoved(dataContainer);
                }
            }

            if (dataPresenterBase.ap_DataContainers != null)
            {
                dataPresenterBase.ap_DataContainers.CollectionChanged += dataPresenterBase.ap_DataContainers_CollectionChanged;
                foreach (var dataContainer in dataPresenterBase.ap_DataContainers)
                {
                    dataPresenterBase.am_OnDataContainerAdded(dataContainer);
                }
            }
        }

        /// <summary>
        /// A Replace action supplies both OldItems and NewItems and is handled as a removal and
        /// then an addition. A Reset, as raised by Clear, supplies neither, so this handler makes
        /// no calls for it.
        /// </summary>
        private void ap_DataContainers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (AB_IDataContainer dataContainer in e.OldItems)
                {
                    am_OnDataContianerRemoved(dataContainer);
                }
            }

            if (e.NewItems != null)
            {
                foreach (AB_IDataContainer dataContainer in e.NewItems)
                {
                    am_OnDataContainerAdded(dataContainer);
                }
            }
        }

        protected AB_VisualComponentInitializationArgs ap_InitializationArgs { get; set; }

        protected Type ap_DetailType { get; set; }

        public void am_Focus()
        {
            Focus();
        }

        /// <summary>
        /// Moves the current container to the next one in collection order, wrapping back to the
        /// first. Example: with 3 containers and the current one at index 2, index 0 becomes
        /// current. If the current container is not in the collection, IndexOf gives -1 and index 0
        /// is chosen.
        /// </summary>
        public void am_SwitchView()
        {
            var index = ap_DataContainers.IndexOf(ap_CurrentDataContainer);
            var nextIndex = index + 1;
            var count = ap_DataContainers.Count;
            if (nextIndex == count)
                nextIndex = 0;
            ap_CurrentDataContainer = ap_DataContainers[nextIndex];
        }


        public static readonly DependencyProperty ap_ColumnsProperty = DependencyProperty.Register("ap_Columns", typeof(ObservableCollection<AB_DataContainerColumnEntity>), typeof(AB_DataPresenterBase), new PropertyMetadata(new ObservableCollection<AB_DataContainerColumnEntity>()));


        public static readonly DependencyProperty ap_IsFilteredProperty = DependencyProperty.Register("ap_IsFiltered", typeof(bool), typeof(AB_DataPresenterBase), new PropertyMetadata(false));

        public static readonly DependencyProperty ap_FilterTokensProperty = DependencyProperty.Register("ap_FilterTokens", typeof(List<string>), typeof(AB_DataPresenterBase), new PropertyMetadata(null));
        public static readonly DependencyProperty ap_ToolBarTrayProperty = DependencyProperty.Register("ap_ToolBarTray", typeof(AB_ToolBarTray), typeof(AB_DataPresenterBase), new PropertyMetadata(null));

        public static readonly DependencyProperty ap_AddRemoveDataPresenterProperty = DependencyProperty.Register("ap_AddRemoveDataPresenter", typeof(bool), typeof(AB_DataPresenterBase), new PropertyMetadata(false, IsAddRemoveDataPresenter_DependencyPropertyChanged));

        public static readonly DependencyProperty ap_ContextMenuProperty = DependencyProperty.Register("ap_ContextMenu", typeof(ContextMenu), typeof(AB_DataPresenterBase), new PropertyMetadata(null, ContextMenu_DepedencyPropertyChanged));

        public static readonly DependencyProperty ap_HeaderContextMenuProperty = DependencyProperty.Register("ap_HeaderContextMenu", typeof(ContextMenu), typeof(AB_DataPresenterBase), new PropertyMetadata(null, HeaderContextMenu_DepedencyPropertyChanged));


        /// <summary>
        /// Each change runs am_OnItemsSourceChanged, which re-sends the source to every container
        /// and may apply the filter again.
        /// </summary>
        public static readonly DependencyProperty ap_ItemsSourceProperty = DependencyProperty.Register("ap_ItemsSource", typeof(IEnumerable), typeof(AB_DataPresenterBase), new UIPropertyMetadata(null, ap_ItemsSource_PropertyChanged));

        public static readonly DependencyProperty ap_ItemsProperty = DependencyProperty.Register("ap_Items", typeof(IList), typeof(AB_DataPresenterBase), new PropertyMetadata(null));


        /// <summary>
        /// Extended is the default, and it is pushed to each container as it is added.
        /// </summary>
        public static readonly DependencyProperty ap_SelectionModeProperty = DependencyProperty.Register("ap_SelectionMode", typeof(SelectionMode), typeof(AB_DataPresenterBase), new PropertyMetadata(SelectionMode.Extended, SelectionMode_DepedencyPropertyChanged));

        public static readonly DependencyProperty ap_FilterSettingsControlProperty = DependencyProperty.Register("ap_FilterSettingsControl", typeof(AB_FilterSettingsControl), typeof(AB_DataPresenterBase), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ap_FilterTextBoxProperty = DependencyProperty.Register("ap_FilterTextBox", typeof(AB_SearchTextBox), typeof(AB_DataPresenterBase));

        public static readonly DependencyProperty ap_FilterTextBoxVisibilityProperty = DependencyProperty.Register("ap_FilterTextBoxVisibility", typeof(Visibility), typeof(AB_DataPresenterBase), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_FilterTextBoxPlaceholderTextProperty = DependencyProperty.Register("ap_FilterTextBoxPlaceholderText", typeof(string), typeof(AB_DataPresenterBase), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ap_OverrideDefaultDragDropBehaviorProperty = DependencyProperty.Register("ap_OverrideDefaultDragDropBehavior", typeof(bool), typeof(AB_DataPresenterBase), new PropertyMetadata(false));

        public static readonly DependencyProperty ap_DataGridModeProperty = DependencyProperty.Register("ap_DataGridMode", typeof(AB_DataGridMode), typeof(AB_DataPresenterBase), new PropertyMetadata(AB_DataGridMode.ReadOnly, DataGridMode_DepedencyPropertyChanged));

        /// <summary>
        /// Registers this type as its own default style key for theme style lookup. The shared
        /// setup routine additionally sets Style through a resource reference.
        /// </summary>
        static AB_DataPresenterBase()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_DataPresenterBase),
                new FrameworkPropertyMetadata(typeof(AB_DataPresenterBase)));
        }


        public static readonly DependencyProperty ap_TreeListProperty = DependencyProperty.Register("ap_TreeList", typeof(AB_TreeListView), typeof(AB_DataPresenterBase), new PropertyMetadata(null));

        public AB_TreeListView ap_TreeList
        {
            get
            {
                return
                    (AB_TreeListView)GetValue(ap_TreeListProperty);
            }
            set
            {
                SetValue(ap_TreeListProperty, value);
            }
        }

        /// <summary>
        /// Defaults to false. A change to true goes through the security check in
        /// am_OnCanUserAddRowsChanged.
        /// </summary>
        public static readonly DependencyProperty ap_CanUserAddRowsProperty =
            DependencyProperty.Register("ap_CanUserAddRows", typeof(bool),
            typeof(AB_DataPresenterBase), new PropertyMetadata(false, CanUserAddRows_DependencyPropertyChanged));

        public bool ap_CanUserAddRows
        {
            get { return (bool)GetValue(ap_CanUserAddRowsProperty); }
            set { SetValue(ap_CanUserAddRowsProperty, value); }
        }

        private static void CanUserAddRows_DependencyPropertyChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var dataPresenterBase = dependencyObject as AB_DataPresenterBase;
            if (dataPresenterBase == null)
                return;

            dataPresenterBase.am_OnCanUserAddRowsChanged(dataPresenterBase.ap_CanUserAddRows);
        }

        /// <summary>
        /// Mirrors the edit-mode logic for adding rows, but without the freeze check. If security
        /// denies the add command, the property is set back to false, which calls this method again
        /// and sets false on every container. False is always pushed to all containers without any
        /// check.
        /// </summary>
        protected virtual void am_OnCanUserAddRowsChanged(bool canUserAddRows)
        {
            if (canUserAddRows)
            {
                if (ap_IgnoreSecurityForEditMode)
                {
                    foreach (var dataContainer in ap_DataContainers)
                    {
                        dataContainer.ap_CanUserAddRows = canUserAddRows;
                    }
                    return;
                }

                if (am_IsSecurityReady())
                {
                    if (am_CheckSecurityForDataGrid(ap_CanUserAddRowCommand))
                    {
                        foreach (var dataContainer in ap_DataContainers)
                        {
                            dataContainer.ap_CanUserAddRows = true;
                        }
                    }
                    else
                    {
                        ap_CanUserAddRows = false;
                    }
                }
                else
                {
                    // The registered action asks for true again after the host loads. Until then
                    // the property drops to false, which calls this method again and turns adding
                    // off on every container.
                    am_RegisterSecurityAction(() => ap_CanUserAddRows = true);
                    ap_CanUserAddRows = false;
                }
            }
            else
            {
                foreach (var dataContainer in ap_DataContainers)
                {
                    dataContainer.ap_CanUserAddRows = false;
                }
            }
        }
        #region IDisposable
        /// <summary>
        /// The standard dispose pattern. The finalizer is suppressed once managed cleanup has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _Disposed;

        /// <summary>
        /// Runs once per instance. Managed cleanup (disposing the toolbar tray and clearing grid
        /// column bindings) happens only when called from Dispose, not from the finalizer, because
        /// referenced objects may already have been finalized by then.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (disposing)
                {
                    if (ap_ToolBarTray != null)
                    {
                        ap_ToolBarTray.Dispose();
                    }
                    foreach (var dataContainer in ap_DataContainers.OfType<AB_IDataContainerGrid>())
                    {
                        dataContainer.am_ClearColumnBindings();
                    }

                }
            }
        }

        /// <summary>
        /// Calls Dispose(false), which only marks the instance as disposed.
        /// </summary>
        ~AB_DataPresenterBase()
        {
            Dispose(false);
        }
        #endregion
    }
}
