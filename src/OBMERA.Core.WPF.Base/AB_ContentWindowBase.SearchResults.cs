/*
 * Processes the results of asynchronous searches in a content window and drives the UI state
 * around them. am_ExecuteSearch fills in the select arguments and starts the select on the view
 * model; for a first page it can also start a separate counting select on a fresh view model,
 * whose completion sets the total record count. am_AsyncSearchCompleted merges each returned batch
 * into ap_ResultEntities, applies sorting, updates the no-records and preview visibility, restores
 * or sets the selection, and signals whether previous or more records exist. A completion status
 * of "LP" stores the paging flags but holds back the prev/more signal, the search-finished
 * handling and the auto-refresh restart. Further handlers mark rows the user adds in editable
 * grids as new, marshal timer-driven selection changes to the UI thread, and swap preview tabs
 * when a tree row of another level is selected.
 */
namespace OBMERA.Core.WPF.Base {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;

    public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow {
        #region Methods

        #region protected methods

        /// <summary>
        /// Runs when the view model's asynchronous select returns. It fixes up the returned
        /// entities, forwards messages, stores the paging flags, then either binds a first batch,
        /// inserts or appends a later batch, or reports an error, before updating visibility and
        /// selection in that order.
        /// </summary>
        protected virtual void am_AsyncSearchCompleted(IList entityRecords,AB_SelectReturnArgs selectReturnArgs) {
            // Image assigned below to returned entities that have none; it is left unchanged when
            // the module lookup finds nothing.
            String defaultImage = "";

            var module = AB_FrameworkViewModel.am_GetModuleEntity(this.ap_ModuleEntity.ModuleNumber);
            if(module != null)
                defaultImage = module.Image;

            //If this is a content window for a browser, check to see if the returned
            //records are for this browser
            if(this.ap_ComponentRole == AB_ComponentRole.Browser) {
                // A browser drops stale results only when both user states are non-blank strings
                // that differ. For example, with a current state of "B" and a result state of "A",
                // the method returns here and nothing changes. If either state is missing or is
                // not a string, the results are accepted.
                if(selectReturnArgs.ap_UserState is string && !String.IsNullOrWhiteSpace(selectReturnArgs.ap_UserState as string) &&
                    this.ap_CurrentSearchInputArgs.ap_UserState is string && !String.IsNullOrWhiteSpace(this.ap_CurrentSearchInputArgs.ap_UserState as string)) {
                    if(!Object.Equals(selectReturnArgs.ap_UserState, this.ap_CurrentSearchInputArgs.ap_UserState))
                        return;
                }
            }

            // Each returned entity gets the module image if it has none and is marked Original, so
            // the grid treats it as unchanged data from the source.
            if(entityRecords != null) {
                foreach(AB_BusinessObjectEntityBase entity in entityRecords) {
                    if(String.IsNullOrEmpty(entity.OBMERA_EntityImage))
                        entity.OBMERA_EntityImage = defaultImage;

                    entity.ap_RecordMode = AB_RecordMode.Original;
                }
            }

            // On any return code other than OK, the output records are emptied so that a cancel or
            // error cannot leave earlier entities in them.
            if(selectReturnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString()) {
                if(selectReturnArgs.ap_OutputRecords != null) {
                    selectReturnArgs.ap_OutputRecords.Clear(); //make sure cancel or error doesn't keep previous entities
                }
            }
            // Messages go to the browser's message console when there is one, otherwise to the
            // parent window. A failure here is only logged, so the results are still processed.
            try {
                if(selectReturnArgs.ap_Messages != null && selectReturnArgs.ap_Messages.Count > 0) {
                    if(this.ap_InitializationArgs.ap_Browser != null) {
                        this.ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(selectReturnArgs.ap_Messages,false);
                    } else {
                        AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this,new AB_SubmitMessagesEventArgs(selectReturnArgs.ap_Messages,false,this));
                    }
                }
            } catch(Exception ex) {
                _Logger.am_WriteLog(this.ap_ModuleEntity.ModuleName,AB_LogLevel.Error,"AB_ContentWindowBase.am_AsyncSearchCompleted",ex.ToString());
            }

            // The paging flags are kept in fields so that am_SearchCanceled can signal them again
            // later without a new result.
            int nRecordCount = selectReturnArgs.ap_RecordCount;
            bool previousRecord = selectReturnArgs.ap_PreviousRecord;
            bool moreRecords = selectReturnArgs.ap_MoreRecords;
            String completionStatus = selectReturnArgs.ap_CompletionStatus;
            this.ap_completionStatus = completionStatus;
            this.ap_prevRecord = previousRecord;
            this.ap_moreRecord = moreRecords;
            // Captured before the result list changes so the selection can be restored near the
            // end of this method.
            AB_BusinessObjectEntityBase savedEntity = this.ap_SelectedEntity;
            this.ap_DataAccessLayerType = selectReturnArgs.ap_DataAccessLayerType;

            // With "LP" the flags are still stored above, but the buttons are not signalled for
            // this batch.
            if(completionStatus != "LP")
                am_SignalPrevAndMore(this.ap_prevRecord,this.ap_moreRecord);

            // Editable grids get the output records prepared only when the select succeeded and
            // returned a list.
            if(this.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Editable && selectReturnArgs != null &&
                selectReturnArgs.ap_OutputRecords != null && selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) {
                am_PrepareEntitiesForEditableDataGrid(selectReturnArgs.ap_OutputRecords);
            }

            // An empty or missing result list together with an OK return code means this is the
            // first batch. A missing list is created with the same runtime type as entityRecords
            // through Activator, so that type needs a parameterless constructor.
            if((this.ap_ResultEntities == null || this.ap_ResultEntities.Count == 0) && selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) {
                //These are new records
                if(this.ap_ResultEntities == null)
                    this.ap_ResultEntities = Activator.CreateInstance(entityRecords.GetType()) as IList;

                foreach(Object o in entityRecords)
                    this.ap_ResultEntities.Add(o);

                // The default view is the one the grid sorts, so sort descriptions set on it are
                // applied to the bound list.
                var view = CollectionViewSource.GetDefaultView(this.ap_ResultEntities);
                // Sort descriptions are rebuilt from the view columns that have a sort direction,
                // in SortPosition order. For example, column A at position 2 descending and column
                // B at position 1 ascending give B ascending, then A descending.
                if(AB_DataPropertyController.ap_UseNativeGridSorting) {
                    view.SortDescriptions.Clear();
                    var sortCols = this.ap_currentView.ViewColumns.Where(x => !x.IsSortDirectionNone).OrderBy(x => x.SortPosition);
                    foreach(AB_ViewColumnEntity column in sortCols) {
                        // SortDescription is a struct, so when no match exists FirstOrDefault
                        // returns a default value whose PropertyName is blank, and that leads to
                        // the Add branch.
                        var pi = view.SortDescriptions.FirstOrDefault(x => x.PropertyName == column.ViewField);
                        if(String.IsNullOrWhiteSpace(pi.PropertyName)) {
                            view.SortDescriptions.Add(new SortDescription(column.ViewField,_GetListSortDirection(column.SortDirection)));
                        } else {
                            pi.Direction = _GetListSortDirection(column.SortDirection);
                        }
                    }
                }
                // The list is bound only after it has been filled and sorted.
                this.ap_DataPresenter.ap_ItemsSource = this.ap_ResultEntities;
            } else if(selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) {
                //These are subsequent records that we are appending to the existing list of resutls
                if(selectReturnArgs.ap_IsBackwardsSubSearchResult) {
                    // A backwards batch goes in front of the existing rows in its own order.
                    // Records r0 and r1 are inserted at 0 and 1, giving r0, r1, then the old rows.
                    for(int i = 0;i < entityRecords.Count;i++) {
                        this.ap_ResultEntities.Insert(i,entityRecords[i]);
                    }
                    // After rows are inserted in front, the current selection is scrolled back
                    // into view. A failure is logged without stopping the rest of the method.
                    try {
                        if(this.ap_DataPresenter.ap_SelectedIndex != -1) {
                            Object item = this.am_GetSelectedItem();
                            if(item != null) {
                                this.ap_DataPresenter.am_ScrollIntoView(item);
                            }
                        }
                    } catch(Exception ex) {
                        _Logger.am_WriteLog(ap_ModuleEntity.ModuleName,AB_LogLevel.Error,"AB_ContentWindowBase.am_AsyncSearchCompleted",ex.ToString());
                    }
                } else {
                    foreach(AB_BusinessObjectEntityBase entity in entityRecords)
                        this.ap_ResultEntities.Add(entity);
                }
                // Tells the presenter that its bound collection changed, because the list was
                // changed in place rather than reassigned.
                this.ap_DataPresenter.ItemsSource_CollectionChanged();
            } else {
                // Any non-OK return code reaches this branch and produces one generic error
                // message, routed the same way as the returned messages above.
                var m = new AB_Message("There was an error selecting data");

                if(this.ap_InitializationArgs.ap_Browser != null)
                    this.ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(m,false);
                else
                    AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this,new AB_SubmitMessagesEventArgs(new List<AB_Message>() { m },false,this));
            }

            // The reported count comes from the return arguments, not from the size of
            // ap_ResultEntities.
            am_SetLoadedRecordCount(nRecordCount);
            ap_NoRecordSelectedTextBlockVisibility = Visibility.Collapsed;
            // There are three cases. No records and no add-row gives the "no records" text. No
            // records with add-row hides the preview without that text. Any records enable the
            // preview. In each case the sub-browser tabs follow only when the preview pane is
            // visible.
            if(nRecordCount == 0 && !this.ap_DataPresenter.ap_CanUserAddRows) {
                ap_NoRecordsTextBlockVisibility = Visibility.Visible;
                ap_NoRecordsText = Properties.DescriptionResource.NoRecordsFound;
                ap_PreviewCanBeShown = false;
                if(ap_PreviewPaneIsVisible) {
                    ap_SubBrowserTabControlVisibility = Visibility.Collapsed;
                }
            } else if(nRecordCount == 0 && this.ap_DataPresenter.ap_CanUserAddRows) {
                ap_PreviewCanBeShown = false;
                if(ap_PreviewPaneIsVisible) {
                    ap_SubBrowserTabControlVisibility = Visibility.Collapsed;
                }
            } else {
                ap_PreviewCanBeShown = true;
                if(ap_PreviewPaneIsVisible)
                    ap_SubBrowserTabControlVisibility = Visibility.Visible;
            }

            // A control that is not hosted in a window is treated below as being in an active
            // window.
            var win = Window.GetWindow(this);

            // The first batch of a backwards sub-search clears the selection. Otherwise the first
            // row is selected automatically only in an active window (or with no window), and only
            // for the first forward batch or for a non-"LP" backwards batch while nothing is
            // selected.
            if(_FirstTimeBack && selectReturnArgs.ap_IsBackwardsSubSearchResult) {
                this.ap_DataPresenter.ap_SelectedIndex = -1;
            } else if((win == null || win.IsActive)
                && ((_FirstTimeBack && !selectReturnArgs.ap_IsBackwardsSubSearchResult)
                || (selectReturnArgs.ap_IsBackwardsSubSearchResult && completionStatus != "LP"))) {
                if(!selectReturnArgs.ap_IsBackwardsSubSearchResult || (selectReturnArgs.ap_IsBackwardsSubSearchResult && this.ap_DataPresenter.ap_SelectedIndex == -1)) {
                    if(ap_ResultEntities != null && ap_ResultEntities.Count > 0) {
                        // Read-only grids select the item. An editable DataGrid selects the first
                        // cell of the first row, and other presenters set the cell at row 0,
                        // column 0 through their grid container.
                        if(this.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.ReadOnly)
                            this.ap_DataPresenter.ap_SelectedItem = this.ap_ResultEntities[0];
                        else if(this._DataPresenter != null && this._DataPresenter.ap_DataGrid.Columns.Count > 0) {
                            this._DataPresenter.ap_DataGrid.SelectedCells.Clear();
                            this._DataPresenter.ap_DataGrid.SelectedCells.Add(new DataGridCellInfo(this.ap_ResultEntities[0],this._DataPresenter.ap_DataGrid.Columns[0]));
                        } else if(this._DataPresenterBase != null) {
                            var g = this._DataPresenterBase.ap_CurrentDataContainer as AB_IDataContainerGrid;
                            if(g != null) {
                                g.am_SetSelectedCells(new List<AB_DataContainerCellInfo>() { new AB_DataContainerCellInfo() {
                                    ColumnIndex = 0,RowIndex = 0,Item = this.ap_ResultEntities[0]
                                }
                                });
                            }
                        }
                        // Only explorer-bar content windows take keyboard focus after the
                        // automatic selection.
                        if(this.ap_ContentWindowRole == AB_ComponentRole.ExplorerBar)
                            this.ap_DataPresenter.am_Focus();
                    }
                }
            }

            // Cleared after every batch, so automatic first-row selection applies only to the
            // first batch after the flag is set.
            _FirstTimeBack = false;

            // A pending new entity is selected at its position if the presenter finds it, then
            // cleared so this applies only once.
            if(_NewEntity != null) {
                var newSelectedIndex = this.ap_DataPresenter.am_GetItemPosition(_NewEntity);
                if(newSelectedIndex != -1) {
                    this.ap_DataPresenter.ap_SelectedIndex = newSelectedIndex;
                }
                _NewEntity = null;
            }
            // Runs after the automatic selection, so an earlier selection still present in the
            // results wins unless ap_DoNotSetPreviousSelectionAfterAsyncSelectCompleted is set.
            if(savedEntity != null && !this.ap_DoNotSetPreviousSelectionAfterAsyncSelectCompleted) {
                ap_DataPresenter.am_TrySetSelectedItem(savedEntity);
            }
            // Search-finished handling, the event and the auto-refresh restart all run only for a
            // status other than "LP".
            if(completionStatus != "LP") {
                this.am_SearchCompleted();
                if(ae_SearchFinished != null)
                    ae_SearchFinished(selectReturnArgs);
            }
            if(completionStatus != "LP" && ap_IsAutoRefreshEnabled)
                this.ap_AutoRefreshTimer.Start();
        }

        /// <summary>
        /// A null or empty value, or "ascending" in any letter case, gives Ascending. Any other
        /// string, including an unknown one, gives Descending.
        /// </summary>
        private ListSortDirection _GetListSortDirection(string sortDirection) {
            if(String.IsNullOrEmpty(sortDirection) || sortDirection.Equals("ASCENDING",StringComparison.InvariantCultureIgnoreCase))
                return ListSortDirection.Ascending;
            else
                return ListSortDirection.Descending;

        }

        /// <summary>
        /// Setting the items source to null and then back to the same list makes the presenter
        /// rebind to it from scratch.
        /// </summary>
        private void _UpdateDataGridItemsSource() {
            if(this.ap_DataPresenter != null && this.ap_DataPresenter.ap_ItemsSource != null) {
                IEnumerable items = this.ap_DataPresenter.ap_ItemsSource;
                this.ap_DataPresenter.ap_ItemsSource = null;
                this.ap_DataPresenter.ap_ItemsSource = items;
            }
        }

        /// <summary>
        /// Enables the filter box when there are records or a filter is active, and reapplies a
        /// saved filter. It then resets the cursor, notifies the explorer bar, hooks the new-row
        /// handler and rebuilds the add/remove presenter's columns.
        /// </summary>
        protected virtual void am_SearchCompleted() {
            if(ap_DataPresenter != null && ap_DataPresenter.ap_FilterTextBox != null && (ap_RecordCount > 0
                || ap_DataPresenter.ap_IsFiltered)) {
                ap_DataPresenter.ap_FilterTextBox.IsEnabled = true;
                if(ap_DataPresenter.ap_FilterSaved)
                    ap_DataPresenter.am_RetrieveFilter();
            }

            if(this.ap_ModuleExplorerComponent != null)
                this.ap_ModuleExplorerComponent.Cursor = Cursors.Arrow;

            ap_ExplorerBarComponent.am_SearchHasCompleted();

            // The handler is removed before it is added, so repeated searches leave exactly one
            // subscription on the bound collection.
            if(this.ap_DataPresenter != null && this.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Editable &&
                this.ap_DataPresenter.ap_CanUserAddRows && this.ap_DataPresenter.ap_ItemsSource is INotifyCollectionChanged) {
                ((INotifyCollectionChanged)this.ap_DataPresenter.ap_ItemsSource).CollectionChanged -= new NotifyCollectionChangedEventHandler(_ContentWindowBase_CollectionChanged);
                ((INotifyCollectionChanged)this.ap_DataPresenter.ap_ItemsSource).CollectionChanged += new NotifyCollectionChangedEventHandler(_ContentWindowBase_CollectionChanged);
            }

            // Assign columns in AddRemoveDataPresenter
            if(ap_ContentWindowLocation == AB_ComponentLocation.TopContainer &&
                this.ap_InitializationArgs.ap_IsMultipleReturnSearchAndSelect &&
                ap_AddRemoveDataPresenter != null) {

                // An AB_DataPresenter receives a copy of the retrieved columns. Any other
                // AB_DataPresenterBase builds its columns itself, and the AB_DataPresenter cast is
                // tried first.
                var basePres = this.ap_AddRemoveDataPresenter as AB_DataPresenterBase;
                var pres = this.ap_AddRemoveDataPresenter as AB_DataPresenter;

                if(pres != null) {
                    pres.ap_Columns.Clear();
                    ObservableCollection<DataGridColumn> cols = this.am_RetrieveColumns();
                    foreach(DataGridColumn newCol in cols) {
                        pres.ap_Columns.Add(newCol);
                    }
                } else if(basePres != null) {
                    this.am_RetrieveAndCreateColumns(basePres);
                }

            }
        }

        /// <summary>
        /// Subscribes the count handler before starting the select, so the completion cannot be
        /// missed. Null arguments return silently, and exceptions are logged with their message
        /// only.
        /// </summary>
        protected virtual void am_GetSearchTotalRecordCount(AB_SelectInputArgs inputArgs,AB_ViewModel viewModel) {
            try {

                if(viewModel == null)
                    return;

                if(inputArgs == null)
                    return;

                viewModel.ae_SelectAsyncCompleted += new AB_ViewModel.ad_SelectCompletedDelegate(this.ViewModel_ae_SelectAsyncCompleted);

                viewModel.am_SelectAsync(inputArgs);

            } catch(Exception e) {
                _Logger.am_WriteLog("Unknown",AB_LogLevel.Error,"AB_ContentWindowBase._GetSearchTotalRecordCount",e.Message);
            }
        }

        private void ViewModel_ae_SelectAsyncCompleted(IList EntityRecords,AB_SelectReturnArgs selectReturnArgs) {
            // Only a successful count updates the total. A failed count leaves the null set when
            // the first page was requested.
            if(selectReturnArgs.ap_IsSuccess) {
                this.am_SetSearchTotalRecordCount(selectReturnArgs.ap_RecordCount);
            }
        }

        /// <summary>
        /// A null count stands for a total that is not known yet. Listeners receive the same value
        /// through the event.
        /// </summary>
        protected virtual void am_SetSearchTotalRecordCount(int? recordCount) {
            this.ap_SearchTotalRecordCount = recordCount;
            if(ae_SearchTotalRecordCountChanged != null) {
                ae_SearchTotalRecordCountChanged(recordCount);
            }
        }

        /// <summary>
        /// Only raises the event; the loaded count is not stored here.
        /// </summary>
        protected virtual void am_SetLoadedRecordCount(int recordCount) {
            if(ae_RecordCountChanged != null) {
                ae_RecordCountChanged(recordCount);
            }
        }

        /// <summary>
        /// Treats an Add as the user starting a new row only when all of these hold: handling is
        /// not suppressed, the item was appended at the last index, the first new item's type is
        /// exactly ap_EntityType, it did not come from the database, and the presenter is not
        /// refilling from a filter. For example, a collection of 5 after the add with
        /// NewStartingIndex 4 passes the index check.
        /// </summary>
        private void _ContentWindowBase_CollectionChanged(object sender,NotifyCollectionChangedEventArgs e) {
            if(_DoNotProcessCollectionChanged)
                return;

            IList currentCollection = sender as IList;
            if(currentCollection != null && e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null && e.NewItems.Count > 0 && e.NewStartingIndex == currentCollection.Count - 1 && e.NewItems[0].GetType() == this.ap_EntityType
                && !((AB_BusinessObjectEntityBase)e.NewItems[0]).ap_IsFromDB && !this.ap_DataPresenter.ap_PopulatingItemsSourceBasedOnFilter) {

                // Set before the new row is prepared, so that the next selection change is
                // delayed.
                this.ap_DelayNextSelectionChanged = true;
                this.am_OnUserBeginEditNewRow(currentCollection,e);
            }
        }

        /// <summary>
        /// Created on first use for ap_EntityType and reused after that.
        /// </summary>
        protected AB_ForeignKeySetter ap_ForeignKeySetter {
            get {
                if(_ForeignKeySetter == null)
                    _ForeignKeySetter = new AB_ForeignKeySetter(this.ap_EntityType);

                return _ForeignKeySetter;
            }
        }

        /// <summary>
        /// Collects the new items into a list of the same runtime type as the source collection.
        /// Each item gets parent keys when there are any, the module image when it has none, and
        /// the Added mode, and the whole list is then prepared for the editable grid.
        /// </summary>
        protected virtual void am_OnUserBeginEditNewRow(IList currentCollection,NotifyCollectionChangedEventArgs e) {
            IList entitiesToMarkAdded = Activator.CreateInstance(currentCollection.GetType()) as IList;
            foreach(AB_BusinessObjectEntityBase newEntity in e.NewItems) {
                if(this.ap_ParentKeys != null && this.ap_ParentKeys.Count > 0) {
                    this.ap_ForeignKeySetter.am_SetParentKeys(this.ap_ParentKeys,newEntity);
                }

                if(String.IsNullOrEmpty(newEntity.OBMERA_EntityImage)) {
                    var module = AB_FrameworkViewModel.am_GetModuleEntity(this.ap_ModuleEntity.ModuleNumber);
                    if(module != null) newEntity.OBMERA_EntityImage = module.Image;
                }
                /* Ensure that our grid knows these are new entities */
                newEntity.ap_RecordMode = AB_RecordMode.Added;
                if(entitiesToMarkAdded != null) entitiesToMarkAdded.Add(newEntity);
            }
            am_PrepareEntitiesForEditableDataGrid(entitiesToMarkAdded);
        }

        /// <summary>
        /// A cancel signals the stored paging flags again and raises the finished event with null
        /// arguments, so its handlers must accept null. It then reports the current count, stops
        /// the view model's asynchronous work and restarts auto-refresh.
        /// </summary>
        public void am_SearchCanceled() {
            //Forces a signal so that buttons update themselves to there states before the search
            //This will be the case when the user cancels a search and there was search results.
            //Then only the previous button should be enabled
            am_SignalPrevAndMore(ap_prevRecord,ap_moreRecord);
            if(ae_SearchFinished != null)
                ae_SearchFinished(null);

            am_SetLoadedRecordCount(ap_RecordCount);

            if(this.ap_ViewModel != null) {
                this.ap_ViewModel.am_StopASync();
            }

            if(ap_IsAutoRefreshEnabled)
                this.ap_AutoRefreshTimer.Start();
        }

        /// <summary>
        /// Returns false only when both lists exist, have the same count and match position by
        /// position by reference, with tree rows compared through their wrapped entity. A stored
        /// list of A, B and a new list of a tree row wrapping A, then B, gives false. A null list,
        /// a different count or any exception gives true.
        /// </summary>
        private bool _AreDifferentItemsSelected(IList selectedItems) {
            try {
                if(this.ap_SelectedItems != null && selectedItems != null &&
                    this.ap_SelectedItems.Count == selectedItems.Count) {

                    for(int i = 0;i < ap_SelectedItems.Count;i++) {
                        var currentSelItem = selectedItems[i];
                        // A null item falls to the tree branch, where the failed cast skips the
                        // comparison, so a null position counts as unchanged.
                        if(currentSelItem != null && !(currentSelItem is AB_TreeListEntity)) {
                            if(ap_SelectedItems[i] != selectedItems[i])
                                return true;
                        } else {
                            var treeEntity = selectedItems[i] as AB_TreeListEntity;
                            if(treeEntity != null &&
                                ap_SelectedItems[i] != treeEntity.ap_Entity)
                                return true;
                        }
                    }

                    return false;
                }
            } catch {
            }
            return true;
        }

        private void am_selectedChangedTimer_Elapsed(object sender,ElapsedEventArgs e) {
            // The timer stops itself, so one elapsed event gives one selection update. Its elapsed
            // handler may run off the UI thread, so the update is invoked through the dispatcher
            // when needed.
            ap_selectedChangedTimer.Stop();
            if(!this.Dispatcher.CheckAccess()) {
                this.Dispatcher.Invoke(DispatcherPriority.Normal,new ad_SelectedChangedDelegate(am_OnSelectionChanged));
            } else
                am_OnSelectionChanged();
        }

        protected virtual IList am_GetSelectedItems() {
            return this.ap_DataPresenter.ap_SelectedItems;
        }

        protected virtual AB_BusinessObjectEntityBase am_GetSelectedItem() {
            int childNumSelected;
            return am_GetSelectedItem(out childNumSelected);
        }

        /// <summary>
        /// numSelected is the presenter's selection count. The returned entity is the selected
        /// item, or the entity inside a tree row, which also switches the preview detail. The
        /// result is null when nothing usable is selected, even if numSelected is above zero.
        /// </summary>
        protected virtual AB_BusinessObjectEntityBase am_GetSelectedItem(out int numSelected) {
            if(ap_DataPresenter != null && ap_DataPresenter.ap_SelectedItems != null && ap_DataPresenter.ap_SelectedItems.Count > 0) {
                numSelected = ap_DataPresenter.ap_SelectedItems.Count;
                if(ap_DataPresenter.ap_SelectedItem is AB_BusinessObjectEntityBase) {
                    return ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                } else {
                    var tEntity = ap_DataPresenter.ap_SelectedItem as AB_TreeListEntity;
                    if(tEntity != null) {
                        _SetCurrentDetailFromTreeLevel(tEntity);
                        return tEntity.ap_Entity;
                    }
                }
            } else {
                numSelected = 0;
            }
            return null;
        }

        protected virtual Object am_GetOriginalSelectedItem() {
            return ap_DataPresenter.ap_SelectedItem;
        }

        /// <summary>
        /// Runs only when there is more than one preview detail. The tab-selection handler is
        /// detached while the tabs are rearranged and attached again at the end, so the
        /// intermediate changes do not trigger it.
        /// </summary>
        private void _SetCurrentDetailFromTreeLevel(AB_TreeListEntity tEntity) {
            if(this.ap_PreviewDetails.Count > 1) {
                ap_SubBrowserTabControl.ae_SelectionChanged -= ap_SubBrowserTabControl_SelectionChanged;
                Type lvlType = ap_ModuleDetails[tEntity.ap_Level].ap_DetailType;
                if(lvlType != ap_CurrentDetailType) {
                    ap_PreviewDetailInstance = _CreateDetail(tEntity);
                    if(ap_CreateDetailPreviewTab) {
                        // When leaving the main detail, its tabs are saved once into the _Main
                        // lists before being cleared, so that returning to the main level can
                        // restore them.
                        if(ap_CurrentDetailType == ap_MainDetailType) {
                            if(this.ap_PreviewTabs != null) {
                                if(_MainPreviewTabs == null) {
                                    _MainPreviewTabs = new List<AB_ITabItem>();
                                    _MainPreviewTabs.AddRange(ap_PreviewTabs);
                                }
                                ap_PreviewTabs.Clear();
                            }
                            if(ap_SubBrowserTabItems != null) {
                                if(_MainSubBrowserTabItems == null) {
                                    _MainSubBrowserTabItems = new List<AB_ITabItem>();
                                    _MainSubBrowserTabItems.AddRange(ap_SubBrowserTabItems);
                                }
                                ap_SubBrowserTabItems.Clear();
                            }
                        } else {
                            // Between two non-main levels, the previous level's detail tab at
                            // index 0 is removed before the new level's tab is added.
                            if(this.ap_PreviewTabs != null) this.ap_PreviewTabs.RemoveAt(0);
                            if(this.ap_SubBrowserTabItems != null) this.ap_SubBrowserTabItems.RemoveAt(0);
                        }
                        var newDetailTabItem = ap_PreviewDetailInstance.ap_MainFieldsTab;
                        if(newDetailTabItem != null) {
                            if(lvlType == ap_MainDetailType) {
                                if(this.ap_PreviewTabs != null)
                                    this.ap_PreviewTabs.AddRange(_MainPreviewTabs);
                                if(this.ap_SubBrowserTabItems != null)
                                    _MainSubBrowserTabItems.ForEach(o => ap_SubBrowserTabItems.Add(o));
                            } else {
                                if(this.ap_PreviewTabs != null) this.ap_PreviewTabs.Add(newDetailTabItem);
                                if(this.ap_SubBrowserTabItems != null) this.ap_SubBrowserTabItems.Add(newDetailTabItem);
                                if(this.ap_SubBrowserTabControl != null) this.ap_SubBrowserTabControl.ap_SelectedIndex = 0;
                            }
                        }
                    }
                }
                // Updated even when the level type did not change or no tab was created, so the
                // next comparison uses the current level.
                ap_CurrentDetailType = lvlType;
                ap_SubBrowserTabControl.ae_SelectionChanged += ap_SubBrowserTabControl_SelectionChanged;
            }
        }

        /// <summary>
        /// Looks up the preview detail by the detail type's name for the tree row's level. An entry
        /// holding null gets a new instance that reports to the browser's message console, and a
        /// name with no entry returns null.
        /// </summary>
        private AB_DetailBase _CreateDetail(AB_TreeListEntity tEntity) {
            AB_DetailBase det;
            if(ap_PreviewDetails.TryGetValue(ap_ModuleDetails[tEntity.ap_Level].ap_DetailType.Name,out det)) {
                if(det == null) {
                    var lvlDef = ap_ModuleDetails[tEntity.ap_Level];
                    var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(lvlDef.ap_ModuleNumber);
                    det = Activator.CreateInstance(lvlDef.ap_DetailType,
                        new AB_DetailInitializationArgs(moduleEntity,true) { ap_MessageConsole = this.ap_InitializationArgs.ap_Browser.ap_MessageConsole }) as AB_DetailBase;
                }
            }
            return det;
        }

        /// <summary>
        /// Holds the selection that _AreDifferentItemsSelected compares against.
        /// </summary>
        protected IList ap_SelectedItems {
            get;
            set;
        }

        // Called when user changes selected item on a data grid
        protected virtual void am_OnSelectionChanged() {
            // The sub-browser data loads only when the selected item is the same reference as
            // _PotentialSelectedEntity; otherwise this call does nothing.
            AB_BusinessObjectEntityBase selectedItem = this.am_GetSelectedItem(out ap_NumSelected);
            if(ReferenceEquals(_PotentialSelectedEntity,selectedItem)) {
                am_LoadSubBrowserData(selectedItem);
                am_AfterSelectionChanged(selectedItem);
            }
        }

        protected virtual void am_AfterSelectionChanged(AB_BusinessObjectEntityBase changedEntity) {
        }

        protected bool am_UpdateChangedEntityInList(AB_BusinessObjectEntityBase changedEntity,out AB_BusinessObjectEntityBase entitySwappedIntoDataGrid) {
            // Each of these overloads passes the changed entity to the presenter's swap methods
            // with the final flag set to true.
            return ap_DataPresenter.am_SwapEntityInCurrentResults(changedEntity,out entitySwappedIntoDataGrid,true);
        }

        protected bool am_UpdateChangedEntityInList(AB_BusinessObjectEntityBase changedEntity) {
            return ap_DataPresenter.am_SwapEntityInCurrentResults(changedEntity,true);
        }

        protected bool am_UpdateChangedChildEntityInList(int level,AB_BusinessObjectEntityBase changedEntity) {
            return ap_DataPresenter.am_SwapChildEntityInCurrentResults(level,changedEntity,true);
        }

        /// <summary>
        /// Raises the previous-records event before the more-records event, skipping any event that
        /// has no subscribers.
        /// </summary>
        protected void am_SignalPrevAndMore(bool prevRecordsExist,bool moreRecordsExist) {
            if (ae_PrevRecordsBoolChanged != null) ae_PrevRecordsBoolChanged(prevRecordsExist);
            if (ae_MoreRecordsBoolChanged != null) ae_MoreRecordsBoolChanged(moreRecordsExist);
        }

        protected virtual void am_ExecuteSearch(AB_SelectInputArgs inputArgs) {
            // input is the same object as inputArgs, so the settings below are written into the
            // caller's arguments.
            AB_SelectInputArgs input = inputArgs;

            //For the initial call to an 'Welcome' page the module description isn't correct until after the initial search
            //We need to update the explorer bar control with the description
            input.ap_ModuleDescription = this.ap_ModuleEntity.ModuleDescription;

            // Message, title, module name and category are filled in before the select starts,
            // because the view model reads them from these arguments.
            input.ap_AddMessage = true;
            input.ap_AddTitle = true;
            input.ap_ModuleName = this.ap_ModuleEntity.ModuleName;
            input.ap_Category = this.am_SetCategory(inputArgs.ap_View);
            this.ap_ViewModel.am_SelectAsync(input);

            // A first page resets the total to null (unknown) before any counting select is
            // started, so the total from an earlier search is not shown for the new one.
            if(inputArgs.ap_Method == AB_SearchMethods.GetFirstPage) {
                this.am_SetSearchTotalRecordCount(null);
                if(this.ap_ShowSearchTotalRecordCount) {
                    // execute new search for total record count
                    var newInputArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(inputArgs.ap_View,inputArgs.ap_Method,
                        inputArgs.ap_InputEntity,inputArgs.ap_Query.am_Copy(),int.MaxValue);

                    newInputArgs.am_InitializeWith(inputArgs);
                    newInputArgs.ap_Filter = inputArgs.ap_Filter;

                    // gotta count man
                    newInputArgs.ap_Query.ap_Count = true;

                    // A fresh view model of the same runtime type has only the count handler
                    // subscribed, so its completion does not reach ap_ViewModel's result handling.
                    AB_ViewModel viewModel = Activator.CreateInstance(this.ap_ViewModel.GetType()) as AB_ViewModel;

                    this.am_GetSearchTotalRecordCount(newInputArgs,viewModel);
                }
            }
        }
        #endregion

        #endregion
    }
}
