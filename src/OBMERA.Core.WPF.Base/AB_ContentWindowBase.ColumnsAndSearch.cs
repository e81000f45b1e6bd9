/*
 * Handles list-window actions: deleting or removing the selected records with a confirmation,
 * starting a new record, building grid columns from view-column metadata, saving column widths the
 * user drags, and running searches. A search starts in am_DoSearch. It stores the input args,
 * resets panels, rebuilds columns when the view changes, clears the list, the filter and the sub
 * browsers, and sets order-bys. It then passes the args through a BackgroundWorker that waits 250
 * ms before am_ExecuteSearch runs. am_RefreshList and the auto-refresh timer rerun the stored
 * search, while flags such as _DoNotRefresh, _BuildingColumns and _ColumnWidthChanging mark work
 * in progress.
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
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ViewModel;
using Application = System.Windows.Application;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;

namespace OBMERA.Core.WPF.Base
{
	public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
	{


        /// <summary>
        /// Runs the command on each selected record one at a time. _DoNotRefresh stays true
        /// throughout and is cleared on both the cancel path and the normal end, and only the
        /// normal end refreshes the list, once.
        /// </summary>
        protected virtual void am_HandleMassDelete(AB_Command command, RoutedEventArgs e) {
			_DoNotRefresh = true;
			// The current detail type wins over the main one; if both are null nothing is
			// processed, but the list is still refreshed at the end.
			Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
			if (detailType != null) {

				// the user works on the records selected in the list
				var selectedRecords = am_GetSelectedItems();
				List<AB_Message> massDeleteMessages = null;
				int count = selectedRecords.Count;

				string message;
				string title = "Delete?";
				// The ID is compared in upper case, so "permdelete" also matches; any ID other
				// than PERMDELETE or REMOVE gets the recycle-bin wording.
				if (command.ap_CommandID.ToUpper() == "PERMDELETE")
					message = "Are you sure you want to delete the " + count + " items that are currently selected?";
				else if(command.ap_CommandID.ToUpper()=="REMOVE") {
					message = string.Format("Are you sure you want to remove the {0} items that are currently selected?", count);
					title = "Remove?";
				}else { 
					message = "Are you sure you want to send the " + count + " items that are currently selected to the Recycle Bins?";
				}

				var result = MessageBox.Show(message, title, MessageBoxButton.YesNo);
				if (result == MessageBoxResult.No) { _DoNotRefresh = false; return; } // exit when user decides not to continue

				// n is the 1-based position shown in the progress text, e.g. the third record
				// shows "Deleting Record 3".
				int n = 1;
				foreach (AB_BusinessObjectEntityBase record in selectedRecords) {
					if (command.ap_CommandID.ToUpper() == "PERMDELETE")
						message = "Deleting Record " + n;
					else if (command.ap_CommandID.ToUpper() == "REMOVE")
						message = "Removing Record " + n;
					else
						message = "Moving record " + n + " to the Recycle Bin";
					// -1 means the progress text went to the parent window rather than the browser
					// console, which decides how it is cleared below.
					int messageNum = -1;
					if (ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null) {
						messageNum = ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(message, isAutoRemoveMessage: true);
					} else
						AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message>() { new AB_Message(message) }, false, this));

					// The same command object is reused for every record, so its input parameter
					// is set again before each call.
					command.ap_InputParam = false;
					// Uses the module entity of the first module detail whose detail type matches,
					// falling back to this window's own module entity.
					AB_ModuleEntity combinedModuleEntity = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault() ?? ap_ModuleEntity;
					AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(combinedModuleEntity), detailType, record, command, e);

					// The first returned message list becomes the collector itself, so messages
					// from later records are appended to that same list object.
					if (command.ap_ReturnParam is AB_ReturnArgsBase) {
						var returnArgsBase = command.ap_ReturnParam as AB_ReturnArgsBase;
						if (returnArgsBase.ap_Messages != null) {
							if (massDeleteMessages == null)
								massDeleteMessages = returnArgsBase.ap_Messages;
							else {
								massDeleteMessages.AddRange(returnArgsBase.ap_Messages);
							}
						}
					}
					n++;

					// The per-record progress text is removed from the console by its number, or
					// cleared in the parent window by submitting an empty message with the true
					// flag.
					if (messageNum != -1 && ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null) {
						ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_RemoveMessage(messageNum);
					} else
						AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message>() { new AB_Message("") }, true, this));
				}

				// Messages returned by all records are shown together once, after the loop.
				if (massDeleteMessages != null && massDeleteMessages.Count > 0)
					if (ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
						ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(massDeleteMessages, false);
					else
						AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(massDeleteMessages, true, this));
			}

			_DoNotRefresh = false;
			am_RefreshList();
		}

		/// <summary>
		/// Starts a new record for the current or main detail type, passing the parent keys as
		/// input and no existing record.
		/// </summary>
		protected virtual void am_HandleNewForCommand(AB_Command command, RoutedEventArgs e) {
			Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
			if (detailType != null) {
				command.ap_InputParam = ap_ParentKeys;

				AB_ModuleEntity combinedModuleEntity = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault() ?? ap_ModuleEntity;
				AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(combinedModuleEntity), detailType, null, command, e);
			}
		}

		/// <summary>
		/// Reruns the last search with the stored args, view and parent keys; nothing happens
		/// without an explorer bar, stored args or a view, or when the explorer bar's status check
		/// returns false.
		/// </summary>
		public virtual void am_RefreshList() {
			if (ap_ExplorerBarComponent != null) {
				if (ap_CurrentSearchInputArgs != null && ap_currentView != null &&
				ap_ExplorerBarComponent.am_CheckStatusAndSetSearchButtonState()) {
					am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
				}
			}
		}

		/// <summary>
		/// Same three conditions am_RefreshList checks, without asking the explorer bar for its
		/// state.
		/// </summary>
		public bool ap_IsReadyForSearch {
			get { return ap_ExplorerBarComponent != null && ap_CurrentSearchInputArgs != null && ap_currentView != null; }
		}

		/// <summary>
		/// Passes the state controller's request on to this window's subscribers, keeping the
		/// original sender.
		/// </summary>
		private void _StateController_ae_RequestCommandStateChange(object sender, AB_ChangeCommandStateRequestEventArgs e) {
			if (ae_RequestCommandStateChange != null)
				ae_RequestCommandStateChange(sender, e);
		}

		public void am_ResetTimer() {
			_NumberOfTimerTicks = 0;
		}

		/// <summary>
		/// The timer is stopped while a tick is handled. When the tick count reaches
		/// ap_AutoRefreshSlices (e.g. the 5th tick of 5), the count resets and the list refreshes,
		/// returning without restarting the timer here. If a grid is in edit mode the refresh is
		/// skipped and counting starts over.
		/// </summary>
		private void _TimerCallBack(object sender, EventArgs eventArgs) {

			ap_AutoRefreshTimer.Stop();
			_NumberOfTimerTicks++;
			if (_NumberOfTimerTicks == (int)ap_AutoRefreshSlices) {
				am_ResetTimer();
				if (!AB_SystemController.ap_IsDataGridInEditMode) {
					am_RefreshList();
					return;
				}
			}
			if (ae_TimerTick != null)
				ae_TimerTick(_NumberOfTimerTicks);

			ap_AutoRefreshTimer.Start();
		}

		public virtual void am_AfterCommandBarsLoaded() {
		}

		public virtual void am_BeforeCommandBarsLoaded() {
		}

		/// <summary>
		/// Requests the view's columns and hands them to the presenter with the column overrides;
		/// on a null, empty or non-"OK" result it logs, shows a message and leaves the columns as
		/// they are.
		/// </summary>
		protected virtual void am_RetrieveAndCreateColumns(AB_DataPresenterBase dataPresenterBase) {
			AB_SelectViewColumnsReturnArgs returnArgsViewColumns = _FrameworkViewModel.am_SelectViewColumns(new AB_SelectViewColumnsInputArgs(ap_ModuleEntity,
								ap_currentView,
								"Y",
								"Y",
								ap_DataMaps,
								AB_DataPropertyController.ap_Username));


			if (returnArgsViewColumns.ap_RecordSet == null || returnArgsViewColumns.ap_ReturnCode != "OK" ||
			returnArgsViewColumns.ap_RecordSet.Count == 0) {
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name,
				AB_LogLevel.Error,
				MethodBase.GetCurrentMethod().Name,
				"Error Retrieving Columns.  No columns were returned from the Accelerator Service.");
				MessageBox.Show("Error Retrieving Columns.  No columns were returned from the Accelerator Service.");
				return;
			}
			dataPresenterBase.am_CreateColumns(returnArgsViewColumns.ap_RecordSet, ap_ViewModel.ap_EntityType, ap_DataGridColumnOverrides);
		}

		/// <summary>
		/// Same request as am_RetrieveAndCreateColumns, but the user name comes from the identity
		/// store and the result is returned as grid columns; null on failure, which am_BuildColumns
		/// logs.
		/// </summary>
		protected ObservableCollection<DataGridColumn> am_RetrieveColumns() {
			AB_SelectViewColumnsReturnArgs returnArgsViewColumns = _FrameworkViewModel.am_SelectViewColumns(
			new AB_SelectViewColumnsInputArgs(ap_ModuleEntity,
			ap_currentView,
			"Y",
			"Y",
			ap_DataMaps,
			AB_DataPropertyController.ap_UserIdentityStore.ap_UserName));

			if (returnArgsViewColumns.ap_RecordSet == null || returnArgsViewColumns.ap_ReturnCode != "OK" || 
			returnArgsViewColumns.ap_RecordSet.Count == 0) {
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name,
				AB_LogLevel.Error,
				MethodBase.GetCurrentMethod().Name,
				"Error Retrieving Columns.  No columns were returned from the Accelerator Service.");
				MessageBox.Show("Error Retrieving Columns.  No columns were returned from the Accelerator Service.");
				return null;
			}
			return am_CreateDataGridColumnsFromViewColumns(returnArgsViewColumns.ap_RecordSet);
		}

		/// <summary>
		/// Turns each visible view column into a grid column. A column is taken first from the
		/// custom override dictionary, then from the override containers, else it is generated from
		/// property metadata. Each kept column gets a header, a width and an ActualWidth listener,
		/// and passes through am_OnColumnGenerated.
		/// </summary>
		protected ObservableCollection<DataGridColumn> am_CreateDataGridColumnsFromViewColumns(ObservableCollection<AB_ViewColumnEntity> viewColumns) {
			var descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));

			var dataGridColumns = new ObservableCollection<DataGridColumn>();

			// if a view model hasn't been specified, there is no entity to read property metadata from
			AB_BusinessObjectEntityBase entity = null;
			if (ap_ViewModel != null) {
				// An instance of the entity type is created only to read its property metadata, so
				// the type needs a public parameterless constructor.
				entity = Activator.CreateInstance(ap_ViewModel.ap_EntityType) as AB_BusinessObjectEntityBase;
			}

			foreach (var viewColumn in viewColumns) {
				// Hidden view columns produce no grid column, so the result can be shorter than
				// the input.
				if (viewColumn.Visible) {
					AB_IPropertyMetadata propertyMetadata = null;// exists for some none property columns
					if (entity != null)
						entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(viewColumn.ViewField, out propertyMetadata);

					if (viewColumn.OverrideCaptionType != "Y") {
						if (propertyMetadata != null)
							viewColumn.ColumnDescription = propertyMetadata.ap_Description;
					}

					if (entity != null)
						entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(viewColumn.ViewField, out propertyMetadata);

					// Taken with the block above, the metadata description replaces the caption
					// unless OverrideCaptionType is "Y" and the global ignore flag is false; with
					// the flag on, metadata wins even over "Y".
					if (AB_DataPropertyController.ap_IgnoreDbColumnDescription || viewColumn.OverrideCaptionType != "Y") {
						if (propertyMetadata != null)
							viewColumn.ColumnDescription = propertyMetadata.ap_Description;
					}


                    DataGridColumn column;
					// Columns registered through am_AddCustomColumnOverride take precedence over
					// every other source.
					ap_OverrideColumnDictionary.TryGetValue(viewColumn.ViewField, out column);
									

					if (column == null) {

						// The first container matching the field name wins; Both always applies,
						// Editable and ReadOnly only when the presenter's grid mode is the same.
						foreach (AB_DataGridColumnOverrideContainer overrideCreator in ap_DataGridColumnOverrides.Cast<AB_DataGridColumnOverrideContainer>()) {
							if (viewColumn.ViewField == overrideCreator.ap_PropertyName &&
							(overrideCreator.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.Both ||
							(overrideCreator.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.Editable && ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Editable) ||
							(overrideCreator.ap_ColumnOverrideUse == AB_DataGridColumnOverrideUse.ReadOnly && ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.ReadOnly))) {
								column = overrideCreator.ap_DataGridColumn;
								break;
							}
						}
					}


					if (column == null) {
						// Generated columns bind one-way to the view field path.
						var columnType = propertyMetadata != null ? propertyMetadata.ap_PropertyType : null;
						var binding = new Binding(viewColumn.ViewField) {
							Mode = BindingMode.OneWay
						};

						if (entity != null && propertyMetadata != null) {
							// DateTimeOffset types are checked first and get the time-zone
							// converter; other fields stored as dates get the date-string
							// converter.
							if (columnType == typeof(DateTimeOffset) || columnType == typeof(DateTimeOffset?)) {
								binding.Converter = new Converters.AB_DateTimeOffsetTimeZoneConverter();
							} else if (propertyMetadata.ap_TypeOfDbData == AB_TypeOfDbData.Date) {
								binding.Converter = new AB_DateTimeToDateStringConverter();
							}

							// A column is generated only when there is an entity and metadata and
							// the grid mode is Editable or ReadOnly; otherwise it stays null and
							// the field is dropped at the null check below.
							if (ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Editable) {
								column = _DataPresenter.am_CreateEditEnabledColumn(propertyMetadata, ap_EntityType, binding, false, false);
							} else if (ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.ReadOnly) {
								column = _DataPresenter.am_CreateReadOnlyColumn(propertyMetadata, ap_EntityType, binding, false, false);
							}
						}

						// A bound column returned without a binding receives the one built here.
						if (column is DataGridBoundColumn && ((DataGridBoundColumn) column).Binding == null) {
							(column as DataGridBoundColumn).Binding = binding;
						}
					}

					if (column != null) {
						// A header already set on an override column is kept.
						if (column.Header == null)
							column.Header = viewColumn.ColumnDescription;

						// Pixel width is used when the global ignore flag is off, the width is
						// above 0 and WidthType is not "Auto". For example, 120 with WidthType
						// null becomes "Pixel" at 120, while 0 or "Auto" gives an auto width.
						// WidthType is written back either way.
						if (!AB_DataPropertyController.ap_IgnoreDbColumnWidth &&
						viewColumn.ColumnWidth != null && viewColumn.ColumnWidth > 0 && (string.IsNullOrEmpty(viewColumn.WidthType) ||
						viewColumn.WidthType != "Auto")) {

							viewColumn.WidthType = "Pixel";
							column.Width = viewColumn.ColumnWidth.Value;
						} else {
							viewColumn.WidthType = "Auto";
							column.Width = new DataGridLength(-1, DataGridLengthUnitType.Auto);
						}

						// Each generated column keeps an ActualWidth listener, which
						// _RemoveColumnActualWidthChangedListeners must detach before the column
						// collection is cleared.
						descriptor.AddValueChanged(column, ColumnWidthPropertyChanged);

						dataGridColumns.Add(am_OnColumnGenerated(column, propertyMetadata));
					}
				}
			}
			return dataGridColumns;
		}

		/// <summary>
		/// Fires on every ActualWidth change while dragging; it only records the column's sort path
		/// and width and hooks a preview mouse-up handler, deferring the save until the button is
		/// released.
		/// </summary>
		private void ColumnWidthPropertyChanged(object sender, EventArgs e) {
			_ColumnWidthChanging = true;

			if (sender != null)
				Mouse.AddPreviewMouseUpHandler(this, BaseDataGrid_MouseLeftButtonUp);
			try {
				var column = sender as DataGridColumn;
				if (column != null) {
					_ColumnChangingName = column.SortMemberPath;
					_ColumnWidth = column.Width;
				}
			} catch (Exception) {
				_ColumnChangingName = null;
			}
		}

		/// <summary>
		/// Saves the recorded width once per drag; the flag is cleared so later mouse-ups do
		/// nothing until the next width change.
		/// </summary>
		private void BaseDataGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			if (_ColumnWidthChanging) {
				_ColumnWidthChanging = false;
				am_UpdateColumnWidth(_ColumnChangingName, _ColumnWidth);
			}
		}

		/// <summary>
		/// Hook for derived windows to replace or adjust each generated column; the base returns it
		/// unchanged.
		/// </summary>
		protected virtual DataGridColumn am_OnColumnGenerated(DataGridColumn autoGeneratedColumn, AB_IPropertyMetadata propertyMetadata) {
			return autoGeneratedColumn;
		}

		private void _RemoveColumnActualWidthChangedListeners() {
			if (_DataPresenter != null && _DataPresenter.ap_Columns != null) {
				var descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
				foreach (var column in _DataPresenter.ap_Columns) {
					descriptor.RemoveValueChanged(column, ColumnWidthPropertyChanged);
				}
			}
		}

		public List<AB_QueryOrderBy> ap_OrderByFieldsFromView { get; set; }

		/// <summary>
		/// _BuildingColumns is true for the whole build. _DataPresenterBase builds its own columns,
		/// while _DataPresenter gets its listeners removed, its columns cleared and then refilled.
		/// </summary>
		protected virtual void am_BuildColumns() {
			_BuildingColumns = true;
			if (_DataPresenterBase != null) {
				am_RetrieveAndCreateColumns(_DataPresenterBase);
			} else if (_DataPresenter != null) {

				// we must remove column width listeners first since we are going to be clearing the columns collection
				_RemoveColumnActualWidthChangedListeners();
				_DataPresenter.ap_Columns.Clear();
				var dataGridColumns = am_RetrieveColumns();
				if (dataGridColumns == null) {
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name,
					AB_LogLevel.Error,
					MethodBase.GetCurrentMethod().Name,
					"Unable to load columns");
				} else {
					foreach (var column in dataGridColumns) {
						_DataPresenter.ap_Columns.Add(column);
					}
				}
			}

			// remove "Loading..." message if available
			if (ap_InitializationArgs != null && ap_InitializationArgs.ap_Browser != null) {
				// The loading message is located by the stored loading message ID, or else as the
				// first console message containing the module description.
				int messageToRemove = -1;
				if (ap_InitializationArgs.ap_LoadingMessageID != null) {
					messageToRemove = ap_InitializationArgs.ap_LoadingMessageID.Value;
				} else if (ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null) {
					foreach (var message in ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_GetMessages()) {
						if (message.Text.Contains(ap_ModuleEntity.ModuleDescription)) {
							messageToRemove = message.MessageNumber;
							break;
						}
					}
				}
				if (messageToRemove != -1 && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
					ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_RemoveMessage(messageToRemove);
			}
			_BuildingColumns = false;
		}

		// registers a custom column to be used for the given field instead of a generated one
        protected void am_AddCustomColumnOverride(string fieldNameForColumn, DataGridColumn customColumn)
        {
            // The dictionary is created on first use, and the first column registered for a field
            // wins; later registrations for it are ignored.
            if (ap_OverrideColumnDictionary == null)
                ap_OverrideColumnDictionary = new Dictionary<string, DataGridColumn>();
            
            if(ap_OverrideColumnDictionary.ContainsKey(fieldNameForColumn))
                return;

            ap_OverrideColumnDictionary.Add(fieldNameForColumn, customColumn);
        }

		public AB_ExplorerBarBase ap_ExplorerBarComponent { get; set; }
		public event ad_PreviousRecordsDelegate ae_PrevRecordsBoolChanged;
		public event ad_MoreRecordsDelegate ae_MoreRecordsBoolChanged;
		public event ad_SimpleDeleage ae_SearchStarted;
		public event ad_SearchFinished ae_SearchFinished;
		public event ad_IntDelegate ae_RecordCountChanged;
		public event ad_IntDelegate ae_SearchTotalRecordCountChanged;

		/// <summary>
		/// occurs on DoSearch method, before the search is submitted. Use this to fill out query input conditions further
		/// </summary>
		/// <param name="inputArgs">the outgoing query args to fill out further</param>
		/// <param name="viewEntity">the current view specified</param>
		/// <param name="searchParentKeys">parent key information for the search</param>
		protected virtual void am_BeforeSearchStarted(AB_SelectInputArgs inputArgs, AB_ModuleExplorerViewEntity viewEntity, List<AB_KeyValueHolder> searchParentKeys ) { 
		}


		/// <summary>
		/// submits a search that gets model columns from a view and all optional arguements such as parent keys
		/// </summary>
		public virtual void am_DoSearch(AB_SelectInputArgs inputArgs,
		AB_ModuleExplorerViewEntity viewEntity,
		List<AB_KeyValueHolder> searchParentKeys) {

			// The auto-refresh count restarts and the timer is stopped while a search is in
			// progress.
			am_ResetTimer();
			if (ap_AutoRefreshTimer.IsEnabled)
				ap_AutoRefreshTimer.Stop();

			// set this first before anything else
			ap_CurrentSearchInputArgs = AB_SystemController.ap_SystemPropertyMethods.am_CreateDeepCopyOfObject(inputArgs) as AB_SelectInputArgs;

			if (ap_ComponentRole == AB_ComponentRole.List && ap_CurrentSearchInputArgs != null) {
                // List windows tag each search with a fresh GUID as user state.
                ap_CurrentSearchInputArgs.ap_UserState = Guid.NewGuid().ToString();
			}
			ap_NoRecordSelectedTextBlockVisibility = Visibility.Visible;
			ap_SubBrowserLoadingTextBlockVisibility = Visibility.Collapsed;
			ap_SubBrowserTabControlVisibility = Visibility.Collapsed;

			// The hook gets the caller's inputArgs, so changes it makes go into this search's
			// query.
			am_BeforeSearchStarted(inputArgs, viewEntity, searchParentKeys);
			
			if (ap_DataPresenter != null && ap_DataPresenter.ap_FilterTextBox != null)
				ap_DataPresenter.ap_FilterTextBox.IsEnabled = false;

			// change the view for this component, but not the parent, and not the explorer bar
			if (ap_currentView == null || viewEntity.ViewName != ap_currentView.ViewName) {
				ap_currentView = viewEntity;
				am_BuildColumns();
			}

			// With IO disabled the search is completed at once and no query is run.
			if (ap_InitializationArgs.ap_DoNotPerformIO) {
				am_SearchCompleted();
				return;
			}

			if (ap_ModuleExplorerComponent != null) {
				ap_ModuleExplorerComponent.Cursor = Cursors.AppStarting;
			}

			am_SignalPrevAndMore(false, false);
			var inputEntity = inputArgs.ap_InputEntity;
			var filter = inputArgs.ap_Filter;
			var method = inputArgs.ap_Method;
			ap_SearchParentKeys = searchParentKeys;
			ap_FilterVar = filter;
			ap_currentSearchEntity = inputEntity;
			ap_SearchMethod = method;

			am_ClearList();
			ap_NoRecordsTextBlockVisibility = Visibility.Hidden;
			// A new search clears the grid filter, unless _DoNotClearFilterOnRefresh asks for it
			// to be saved instead; that flag is reset right after.
			if (inputArgs.ap_Method == AB_SearchMethods.New && ap_DataPresenter != null) {
				if (!_DoNotClearFilterOnRefresh) {
					ap_DataPresenter.am_FilterClear(true);
				} else {
					ap_DataPresenter.am_SaveFilter();
				}
			}
			_DoNotClearFilterOnRefresh = false; // only applies to next search
			if (ae_SearchStarted != null) ae_SearchStarted();

			_FirstTimeBack = true;
			ap_prevRecord = false;
			ap_moreRecord = false;

			if (ap_SubBrowsers != null) {
				foreach (var subBrowser in ap_SubBrowsers) {
					try {
						subBrowser.am_ClearSubBrowser();
					} catch (Exception ex) {
						_Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_ContentWindowBase.am_DoSearch", ex.ToString());
					}
				}
			}

			// The outgoing query takes the window's max count and the view's order-bys, and asks
			// for records rather than a count.
			inputArgs.ap_MaxCount = _MaxCount;
			inputArgs.ap_Query.ap_OrderBys = am_CreateOrderBysFromView(ap_currentView);
			inputArgs.ap_Query.ap_Count = false;

			// The worker only waits 250 ms and returns the args unchanged; when started from the
			// UI thread its completion runs there and calls am_ExecuteSearch.
			var background = new BackgroundWorker {WorkerSupportsCancellation = false};

			background.DoWork += background_DoWork;
			background.RunWorkerCompleted += background_RunWorkerCompleted;

			background.RunWorkerAsync(inputArgs);
		}


		private void background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			var inputArgs = e.Result as AB_SelectInputArgs;
			am_ExecuteSearch(inputArgs);
		}

		private void background_DoWork(object sender, DoWorkEventArgs e) {
			System.Threading.Thread.Sleep(250);
			e.Result = e.Argument;
		}


		// builds the order by list from the view columns and shows the matching sort direction on the grid columns
		public virtual List<AB_QueryOrderBy> am_CreateOrderBysFromView(AB_ModuleExplorerViewEntity view) {
			var retValue = new List<AB_QueryOrderBy>();
			if (view.ViewColumns == null) {
				_Logger.am_WriteLog(ap_ModuleEntity.ap_UniqueName, AB_LogLevel.Error, "AB_ContentWindowBase.am_CreateOrderBysFromView", "View Columns are null");
				return retValue;
			}

			retValue = AB_WPFHelperMethods.am_CreateOrderBysFromViewColumns(view.ViewColumns, ap_EntityType);
			foreach (var orderBy in retValue) {
 				try {
					var direction = orderBy.Order == Sequence.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
					if (_DataPresenter != null) {
						var column = _DataPresenter.ap_Columns.FirstOrDefault(dc => dc.SortMemberPath == orderBy.Field);
						if (column != null) {
							column.SortDirection = direction;
						}
					} else if (_DataPresenterBase != null) {
						foreach (var container in _DataPresenterBase.ap_DataContainers.OfType<AB_IDataContainerGrid>()) {
							container.am_SetColumnSort(orderBy.Field, direction);
						}
					}
				} catch (Exception) {
				}
			}
			return retValue;
		}

		/// <summary>
		/// Called from another thread, it re-enters itself on the UI thread synchronously at Send
		/// priority before handling the results.
		/// </summary>
		private void ap_ViewModel_ae_SelectAsyncCompleted(IList entityRecords, AB_SelectReturnArgs selectReturnArgs) {
			if (!Dispatcher.CheckAccess())
				Dispatcher.Invoke(DispatcherPriority.Send, new ad_SelectCompletedDelegate(ap_ViewModel_ae_SelectAsyncCompleted), entityRecords, selectReturnArgs);
			else
				am_AsyncSearchCompleted(entityRecords, selectReturnArgs);
		}
	}
}
