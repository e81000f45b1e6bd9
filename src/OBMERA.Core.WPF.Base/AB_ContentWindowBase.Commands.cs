/*
 * Handles record I/O notifications from detailers and the commands sent to a content window. Save,
 * insert and delete notifications either reload the list or patch the changed entity into it in
 * place, so the grid matches what the detailer did. am_ProcessCommand is the central dispatcher:
 * it runs the window's before hook, then the view model's before hook, then a switch on the
 * upper-cased command ID, then the after hooks, and stops at any step that sets e.Handled. Paging,
 * auto-refresh and view switching keep their state in the window (search input args, timer, style
 * counter). Record-level commands are handed to AB_DetailController with the module entity that
 * matches the detail type. The double-click handlers turn a row activation into a selection event
 * or an Open/Display command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
    {
        /// <summary>
        /// Event Handler for when a detailer raises the ae_RecordIO changed
        /// </summary>
        /// <param name="ioType"></param>
        /// <param name="changedEntity">provides the saved or deleted entity</param>
        /// <param name="sender">detailer instance that raised the event, used to associate it to the original detailer that was opened from the DOM</param>
        /// <param name="additionalParms"></param>
        protected virtual void am_OtherDetail_ae_RecordIo(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender, object[] additionalParms)
        {
            // Every I/O notification from another detailer reloads the whole list, whatever the
            // ioType, changed entity or extra parameters are.
            am_RefreshList();
        }

        /// <summary>
        /// Handler that is attached to the detailer found in the ap_MainDetailTypeHolder property of derived contentwindow class
        /// </summary>
        /// <param name="ioType"></param>
        /// <param name="changedEntity">The entity from the detailer</param>
        /// <param name="sender">The detailer raising the event</param>
        /// <param name="additionalParms">Additional parms sent by detailer</param>
        protected virtual void am_MainDetailTypeHolder_AB_RecordIo(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender, object[] additionalParms)
        {
            // _DoNotRefresh turns this handler into a no-op, so no refresh or in-place update
            // happens while it is set.
            if (_DoNotRefresh) return;
            // This is set before the switch, so the refresh that follows keeps the current filter.
            // It is set even for None and is not reset in this method.
            _DoNotClearFilterOnRefresh = true;
            switch (ioType)
            {
                case AB_DetailIoType.Insert:
                    am_RefreshList();
                    break;
                case AB_DetailIoType.Update:
                    try
                    {
                        // An updated entity with no image takes the module's image before it goes
                        // back into the list. A failure in this lookup is only logged, and the
                        // in-place update below still runs.
                        if (string.IsNullOrEmpty(changedEntity.OBMERA_EntityImage))
                        {
                            var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(ap_ModuleEntity.ModuleNumber);
                            if (moduleEntity != null)
                                changedEntity.OBMERA_EntityImage = moduleEntity.Image;
                        }
                    }
                    catch (Exception error)
                    {
                        _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error,
                            "AB_ContentWindowBase.am_MainDetailTypeHolder_AB_RecordIo", error.ToString());
                    }
                    // The out parameter replaces changedEntity with the instance the method hands
                    // back. A false result falls back to a full reload. In Editable grid mode, the
                    // returned instance is prepared for editing as a one-element list.
                    if (!am_UpdateChangedEntityInList(changedEntity, out changedEntity))
                        am_RefreshList();
                    else if (ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Editable)
                    {
                        am_PrepareEntitiesForEditableDataGrid(new List<AB_BusinessObjectEntityBase> { changedEntity });
                    }
                    break;
                case AB_DetailIoType.Delete:

                    am_RefreshList();
                    break;
                case AB_DetailIoType.None:
                    break;
            }
        }
        /// <summary>
        /// Event handler for the childdetail property of a detailer
        /// </summary>
        /// <param name="ioType"></param>
        /// <param name="changedEntity"></param>
        /// <param name="sender"></param>
        /// <param name="additionalParms"></param>
        protected virtual void am_ChildDetailTypeHolder_AB_RecordIo(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender,
            object[] additionalParms)
        {
            // Unlike the main-detail handler, this one does not set _DoNotClearFilterOnRefresh, so
            // a refresh here uses whatever that flag already holds.
            if (_DoNotRefresh) return;
            switch (ioType)
            {
                case AB_DetailIoType.Insert:
                    am_RefreshList();
                    break;
                case AB_DetailIoType.Update:
                    try
                    {
                        if (string.IsNullOrEmpty(changedEntity.OBMERA_EntityImage))
                        {
                            var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(ap_ModuleEntity.ModuleNumber);
                            if (moduleEntity != null)
                                changedEntity.OBMERA_EntityImage = moduleEntity.Image;
                        }
                    }
                    catch (Exception error)
                    {
                        _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error,
                            "AB_ContentWindowBase.am_ChildDetailTypeHolder_AB_RecordIo", error.ToString());
                    }
                    // The child detail type is the position of the sender's type in
                    // ap_ModuleDetails. If the sender's type is the third entry, 2 is passed; an
                    // unknown type passes -1. A false return from the child update reloads the
                    // list.
                    AB_ModuleDetailDefinition definition = ap_ModuleDetails.FirstOrDefault(o => o.ap_DetailType == sender.GetType());
                    int childDetailType = -1;
                    if (definition != null)
                    {
                        childDetailType = ap_ModuleDetails.IndexOf(definition);
                    }
                    if (!am_UpdateChangedChildEntityInList(childDetailType, changedEntity))
                        am_RefreshList();
                    break;
                case AB_DetailIoType.Delete:

                    am_RefreshList();
                    break;
                case AB_DetailIoType.None:
                    break;
            }
        }

        #region public members
        /// <summary>
        /// Internal setter behind ap_CommandBarHost, which gives derived classes read-only access.
        /// </summary>
        internal AB_ICommandBarHost _CommandBarHost { get; set; }
        /// <summary>
        /// Command Bar that is contained in the ContentWindow derivative.
        /// </summary>
        protected AB_ICommandBarHost ap_CommandBarHost { get { return _CommandBarHost; } }
        #endregion public members

        #region Commands

        /// <summary>
        /// Runs first in am_ProcessCommand. Setting e.Handled here stops processing before the
        /// view-model hook and the command switch.
        /// </summary>
        protected virtual void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // no default action
        }

        /// <summary>
        /// Runs only when no earlier step, including the switch branch, has set e.Handled.
        /// </summary>
        protected virtual void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // no default action
        }

        /// <summary>
        /// Command Handler routine that is called from the commandbar if the command is not handled elsewhere
        /// </summary>
        /// <param name="command">A single command that is based on a CommandBarElement.Command</param>
        /// <param name="e">An Ui event that is used for eating the event</param>
        public void am_ProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // Callers such as the double-click handlers pass null. They get click-event args, so
            // the handled flag can be tracked and the last line can mark the event handled.
            if (e == null) e = new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent);
            am_BeforeProcessCommand(command, e);
            string commandId = command.ap_CommandID;
            // ap_View is stamped after the window's before hook, so that hook still sees the
            // command's previous view, while the view-model hook sees the current one.
            command.ap_View = ap_currentView;

            if (e.Handled) return;
            if (ap_ViewModel != null)
            {
                ap_ViewModel.am_BeforeProcessCommandForContent(command, e);
                if (e.Handled) return;
            }

            // ToUpper makes matching case-insensitive against the upper-case labels. Note that
            // "SELECT ALL" contains a space.
            switch (commandId.ToUpper())
            {
                case "REFRESH_AUTO":
                    // The element parameter must hold a boxed int. Negative turns auto-refresh
                    // off, zero refreshes once, and positive sets the interval. The timer is
                    // stopped first, so each branch starts from a stopped timer.
                    int refreshTime = (int)command.ap_CommandBarElement.ap_Parameter;
                    if (ap_AutoRefreshTimer.IsEnabled)
                        ap_AutoRefreshTimer.Stop();
                    if (refreshTime < 0)
                    {
                        ap_IsAutoRefreshEnabled = false;
                        ap_AutoRefreshInterval = 0;
                        // Listeners get the new interval of 0 so they can show that auto-refresh
                        // is off.
                        if (ae_TimerIntervalSet != null) ae_TimerIntervalSet(ap_AutoRefreshInterval);
                    }
                    else if (refreshTime == 0)
                    {
                        // A one-off refresh. The timer restarts only if auto-refresh was already
                        // on, so a manual refresh does not turn it on.
                        am_RefreshList();
                        if (ap_IsAutoRefreshEnabled)
                            ap_AutoRefreshTimer.Start();
                    }
                    else if (refreshTime > 0)
                    {
                        ap_AutoRefreshInterval = refreshTime;
                        // The interval in seconds times 10,000,000 ticks per second, split into
                        // ap_AutoRefreshSlices timer ticks. For example, 60 s with 4 slices gives
                        // 600,000,000 / 4 = 150,000,000 ticks, one tick every 15 s. The tick
                        // counter restarts from 0.
                        ap_AutoRefreshTimer.Interval = new TimeSpan((ap_AutoRefreshInterval * 10000000) / (long)ap_AutoRefreshSlices);
                        _NumberOfTimerTicks = 0;
                        ap_AutoRefreshTimer.Start();
                        ap_IsAutoRefreshEnabled = true;
                        if (ae_TimerIntervalSet != null) ae_TimerIntervalSet(ap_AutoRefreshInterval);
                    }

                    break;
                case "SWITCHVIEW":

                    // Presenters deriving from AB_DataPresenterBase switch their own view, and the
                    // break skips the style cycling below.
                    if (ap_DataPresenter as AB_DataPresenterBase != null)
                    {
                        ap_DataPresenter.am_SwitchView();
                        break;
                    }
                    // Otherwise the style index cycles round-robin. With 3 styles it goes 1, 2, 0,
                    // 1 on successive commands.
                    _StyleCounter++;
                    if (_StyleCounter == ap_DataPresentationStyles.Count)
                    {
                        _StyleCounter = 0;
                    }
                    if (ap_DataPresentationStyles.Count > 0)
                        _SetStyleAndControlVisibility(ap_DataPresentationStyles[_StyleCounter].ap_Style);
                    // Any exception from the style lookup or the view-settings update is
                    // swallowed. The view-settings command is enabled only when the new style
                    // targets DataGrid.
                    try
                    {
                        if (ap_DataPresentationStyles[_StyleCounter].ap_Style.TargetType ==
                            typeof(DataGrid))
                        {
                            ap_SummaryContent.ap_SwitchView.ap_ViewSettings.Command.IsEnabled = true;
                        }
                        else
                        {
                            ap_SummaryContent.ap_SwitchView.ap_ViewSettings.Command.IsEnabled = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case "PREVIOUS":
                case "BLD_BKWD":
                    // Backward paging anchors the search on the first entity of the current
                    // results. Nothing happens when there are no results.
                    if (ap_ResultEntities != null && ap_ResultEntities.Count > 0)
                    {
                        ap_currentSearchEntity = ap_ResultEntities[0] as AB_BusinessObjectEntityBase;
                        ap_CurrentSearchInputArgs.am_SetInputEntity(ap_currentSearchEntity);
                        ap_CurrentSearchInputArgs.ap_Method = AB_SearchMethods.BackwardWithinQuery;
                        am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
                    }
                    break;
                case "NEXT":
                case "BLD_FORW":
                    if (ap_ResultEntities != null && ap_ResultEntities.Count > 0)
                    {
                        // Forward paging anchors on the last entity of the current results.
                        ap_currentSearchEntity = ap_ResultEntities[ap_ResultEntities.Count - 1] as AB_BusinessObjectEntityBase;
                        ap_CurrentSearchInputArgs.am_SetInputEntity(ap_currentSearchEntity);
                        ap_CurrentSearchInputArgs.ap_Method = AB_SearchMethods.ForwardWithinQuery;
                        am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
                    }
                    break;
                case "FIRST":
                case "BLD_FIRST":
                    // First and Last reuse the current search args and change only the method,
                    // without setting an anchor entity.
                    ap_CurrentSearchInputArgs.ap_Method = AB_SearchMethods.First;
                    am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
                    break;
                case "LAST":
                case "BLD_LAST":
                    ap_CurrentSearchInputArgs.ap_Method = AB_SearchMethods.Last;
                    am_DoSearch(ap_CurrentSearchInputArgs, ap_currentView, ap_SearchParentKeys);
                    break;
                case "PREVIEW":
                    // Toggles the preview pane, and loads a preview only when the pane becomes
                    // visible.
                    ap_PreviewPaneIsVisible = !ap_PreviewPaneIsVisible;
                    if (ap_PreviewPaneIsVisible)
                    {
                        _tryLoadPreview();
                    }
                    break;
                case "REFRESH":
                    am_RefreshList();
                    break;
                case "NEW":
                    am_HandleNewCommand(command, e);
                    break;
                case "OPEN":
                    am_HandleOpenCommand(command, e);
                    break;
                case "NEWFOR":
                    am_HandleNewForCommand(command, e);
                    break;
                case "REMOVE":
                case "DELETE":
                case "PERMDELETE":
                    am_HandleDeleteCommand(command, e);
                    break;
                case "RESTORE":
                    am_HandleRestoreCommand(command, e);
                    break;
                case "QUICKADD":
                    ap_QuickAddIsVisible = !ap_QuickAddIsVisible;
                    break;
                case "SELECT ALL":
                    ap_DataPresenter.am_SelectAll();
                    // Marks the event handled, so neither after hook runs for Select All.
                    e.Handled = true;
                    break;
                case "EXCELEXPORT":
                    ap_DataPresenter.am_SendToExcelDoc();
                    break;
                case "VIEWSETTINGS":
                    am_ShowViewSettingsDialog();
                    break;
                case "HIDECOLUMN":
                    am_HideColumn();
                    break;
                default:
                    // Any unrecognised command ID is sent to the detailer once for each selected
                    // item.
                    am_CallProcessCommandForDetailer(command, ap_DataPresenter.ap_SelectedItems, e);
                    break;
            }
            // After hooks run in order, window first and then view model, and each is skipped once
            // the event is handled.
            if (!e.Handled)
                am_AfterProcessCommand(command, e);
            if (!e.Handled && ap_ViewModel != null)
                ap_ViewModel.am_AfterProcessCommandForContent(command, e);
            // Any args with a routed event, including the substituted click args, end up handled,
            // so the event does not route further.
            if (e.RoutedEvent != null) e.Handled = true;
        }

        /// <summary>
        /// Calls the detail process command for a list of selected entities.
        /// </summary>
        /// <param name="command">Command from the commandbar element that triggered the command</param>
        /// <param name="items">Ilist of business entity list that will be passed to detailer</param>
        /// <param name="e">The routed event arguments, not used in this method but could be utilized in a derived class</param>
        protected virtual void am_CallProcessCommandForDetailer(AB_Command command, IList items, RoutedEventArgs e)
        {
            // A null list does nothing. Business entities are kept, tree-list entities are
            // unwrapped to their entity, and any other item is dropped.
            if (items != null)
            {
                List<object> temp = new List<object>();
                foreach (var item in items)
                {
                    if (item is AB_BusinessObjectEntityBase)
                    {
                        temp.Add(item);
                    }
                    else if (item is AB_TreeListEntity)
                    {
                        AB_TreeListEntity te = (AB_TreeListEntity)item;
                        temp.Add(te.ap_Entity);
                    }
                }
                // The module entity registered for the current detail type is used, falling back
                // to the window's own module entity. It is looked up once and shared by every
                // entity below.
                AB_ModuleEntity me = ap_ModuleDetails.Where(o => o.ap_DetailType == ap_CurrentDetailType).Select(o => o.ap_ModuleEntity).FirstOrDefault();
                if (me == null) me = ap_ModuleEntity;

                foreach (AB_BusinessObjectEntityBase entity in temp)
                {
                    // Each entity is processed separately, with fresh initialization args.
                    AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(me), ap_CurrentDetailType, entity, command);
                }
            }
        }
        #endregion Commands

        #region ContentWindow commands

        #region DoubleClick events
        /// <summary>
        /// Raised with the chosen entity when the window is hosted inside a detailer, in place of
        /// opening one.
        /// </summary>
        public delegate void ad_EntitySelectedDelegate(AB_BusinessObjectEntityBase selectedEntity);

        public event ad_EntitySelectedDelegate ae_EntitySelected;

        /// <summary>
        /// Raised in multi-return search-and-select mode, with the single activated entity wrapped
        /// in a collection.
        /// </summary>
        public delegate void ad_EntitiesSelectedDelegate(ObservableCollection<AB_BusinessObjectEntityBase> selectedEntities);
        public event ad_EntitiesSelectedDelegate ae_EntitiesSelected;

        private void ap_DataPresenterBase_ae_RequestOpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            // Ignores null records and events another handler has already consumed.
            if (e.RecordToOpen == null || e.Handled) return;
            // There are three modes: multi-return search-and-select, hosted in a detailer, and
            // normal. Only the normal mode opens a record.
            if (ap_InitializationArgs.ap_IsMultipleReturnSearchAndSelect)
            {
                if (!ap_MultipleSearchAndSelectAddOnDoubleClick)
                {
                    if (ae_EntitiesSelected != null)
                        ae_EntitiesSelected(new ObservableCollection<AB_BusinessObjectEntityBase> { e.RecordToOpen });
                }
                else
                {
                    // Add-on-double-click mode adds the record to the add/remove presenter instead
                    // of returning it.
                    ap_AddRemoveDataPresenter.ap_Items.Add(e.RecordToOpen);
                }

            }
            else if (ap_ContentWindowLocation == AB_ComponentLocation.Detailer)
            {
                if (ae_EntitySelected != null) ae_EntitySelected(e.RecordToOpen);
            }
            else
            {
                if (ap_IsOpenEnabled)
                {
                    // Passes null, so am_ProcessCommand builds its own args. Open is used when the
                    // command bar enables it, otherwise Display.
                    am_ProcessCommand(AB_Command.OpenCommand, null);
                }
                else
                {
                    am_ProcessCommand(AB_Command.DisplayCommand, null);
                }
            }
            // Marks the presenter's request handled in every mode.
            e.Handled = true;
        }

        /// <summary>
        /// double click handler for any of the editable data grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The original source must be a DependencyObject so the visual tree can be walked up
            // from it.
            if (!(e.OriginalSource is DependencyObject)) return;
            // A pending selection-changed timer is flushed first, so the selected item read below
            // is current.
            if (ap_selectedChangedTimer.Enabled)
            {
                ap_selectedChangedTimer.Stop();
                am_OnSelectionChanged();
            }
            // For grids, list boxes and tree lists, the click must land inside a row or item.
            // Clicks on headers or empty space find no parent row and are ignored. Other sender
            // types skip this check.
            if (sender is DataGrid)
            {
                DataGridRow row = AB_SystemController.ap_SystemPropertyMethods.am_TryFindParent<DataGridRow>(e.OriginalSource as DependencyObject);
                if (row == null) return;
            }
            else if (sender is ListBox)
            {
                ListBoxItem row = AB_SystemController.ap_SystemPropertyMethods.am_TryFindParent<ListBoxItem>(e.OriginalSource as DependencyObject);
                if (row == null) return;
            }
            else if (sender is AB_TreeListView)
            {
                TreeListViewItem row = AB_SystemController.ap_SystemPropertyMethods.am_TryFindParent<TreeListViewItem>(e.OriginalSource as DependencyObject);
                if (row == null) return;
            }
            if (ap_InitializationArgs.ap_IsMultipleReturnSearchAndSelect)
            {
                AB_BusinessObjectEntityBase businessObject = am_GetSelectedItem();
                if (!ap_MultipleSearchAndSelectAddOnDoubleClick)
                {
                    if (ae_EntitiesSelected != null)
                        ae_EntitiesSelected(new ObservableCollection<AB_BusinessObjectEntityBase> { businessObject });
                }
                else
                {
                    ap_AddRemoveDataPresenter.ap_Items.Add(businessObject);
                }
            }
            else if (ap_ContentWindowLocation == AB_ComponentLocation.Detailer)
            {
                if (ae_EntitySelected != null)
                    ae_EntitySelected(am_GetSelectedItem());
            }
            else
            {
                // Unlike the presenter path, opening here also requires
                // ap_ShowDetailerOnDoubleClick. The mouse args are passed through, and
                // am_ProcessCommand marks them handled.
                if (ap_ShowDetailerOnDoubleClick)
                {
                    AB_Command dc = ap_IsOpenEnabled
                        ? AB_Command.OpenCommand
                        : AB_Command.DisplayCommand;

                    am_ProcessCommand(dc, e);
                }
            }
        }

        #endregion DoubleClick events

        #region Command functions
        /// <summary>
        /// Takes the command element and tells the caller whether or not it should appear
        /// as enabled in the command bar.
        /// </summary>
        public bool ap_IsOpenEnabled
        {
            get
            {
                // Returns the enabled state of the first command-bar element whose ID is exactly
                // "OPEN", with this check being case-sensitive. A null IsEnabled counts as false,
                // and so does having no host or no such element.
                if (ap_CommandBarHost != null && ap_CommandBarHost.ap_CurrentCommandBars != null)
                {
                    foreach (var cb in ap_CommandBarHost.ap_CurrentCommandBars)
                    {
                        foreach (var cmd in cb.CommandBarElements)
                        {
                            if (cmd.Command.CommandID == "OPEN") return cmd.Command.IsEnabled.GetValueOrDefault();
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Handler for the open command.
        /// </summary>
        /// <param name="command">The command element information used to create this command</param>
        /// <param name="e">Routed event argument used to denote that the event should be suppressed.</param>
        protected virtual void am_HandleOpenCommand(AB_Command command, RoutedEventArgs e)
        {
            AB_BusinessObjectEntityBase entityToOpen = null;
            command.ap_View = ap_currentView;
            try
            {
                if (ap_ComponentRole == AB_ComponentRole.RecordDetailAfterTypeSelect)
                {
                    // In the RecordDetailAfterTypeSelect role, the parent keys go to the detailer
                    // as the command's input parameter.
                    command.ap_InputParam = ap_ParentKeys;
                }
                // Each selected item is opened in turn through am_CallProperOpen.
                foreach (var selectedItem in ap_DataPresenter.ap_SelectedItems)
                {
                    if (selectedItem is AB_BusinessObjectEntityBase)
                        entityToOpen = (AB_BusinessObjectEntityBase)selectedItem;
                    else if (selectedItem is AB_TreeListEntity)
                    {
                        AB_TreeListEntity te = (AB_TreeListEntity)selectedItem;
                        entityToOpen = te.ap_Entity;
                        // A preview detail is created only from the first tree-list entity that is
                        // met while none exists.
                        if (ap_PreviewDetailInstance == null)
                            ap_PreviewDetailInstance = _CreateDetail(te);
                    }
                    if (entityToOpen != null)
                        am_CallProperOpen(command, entityToOpen, e);
                }
            }
            catch (Exception error)
            {
                // An exception is logged and ends the loop, so the remaining selected items are
                // not opened.
                _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error,
                    "AB_ContentWindowBase.am_HandleOpenCommand", error.ToString());
            }
        }

        protected virtual void am_HandleNewCommand(AB_Command command, RoutedEventArgs e)
        {
            // The current detail type is preferred over the main one. With neither set, nothing
            // happens. The null entity passed on tells the controller that this is a new record.
            Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
            if (detailType == null) return;
            AB_ModuleEntity me = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault();
            if (me == null) me = ap_ModuleEntity;
            AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(me), detailType, null, command, e);
        }

        /// <summary>
        /// Determines which detailer to open the given entity with, then processes the open command.
        /// </summary>
        /// <param name="command">Command Args to use.</param>
        /// <param name="entityToOpen">Entity type to determine detailer to open.</param>
        /// <param name="e">The routedeventargs for the given command</param>
        protected virtual void am_CallProperOpen(AB_Command command, AB_BusinessObjectEntityBase entityToOpen, RoutedEventArgs e)
        {
            // Unlike New, a missing detail type here throws. A null command defaults to Open. The
            // initialization args carry ap_SearchParentKeys.
            System.Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
            if (detailType == null)
            {
                throw new Exception(GetType() + " has not specified a detail type");
            }
            if (command == null)
            {
                command = AB_Command.OpenCommand;
            }
            AB_ModuleEntity me = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault();
            if (me == null) me = ap_ModuleEntity;
            AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(me, null, false, ap_SearchParentKeys), detailType, entityToOpen, command, e);
        }

        protected virtual void am_HandleRestoreCommand(AB_Command command, RoutedEventArgs e)
        {
            Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
            if (detailType != null)
            {
                // Each selected entity is restored with its own controller call. Messages from
                // each call's return args are collected and shown in the console once at the end.
                IList items = am_GetSelectedItems();
                if (items != null)
                {
                    IList messages = null;
                    foreach (AB_BusinessObjectEntityBase entity in items)
                    {
                        // The module lookup is repeated for each entity but gives the same result
                        // every time, because detailType does not change.
                        AB_ModuleEntity me = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault();
                        if (me == null) me = ap_ModuleEntity;
                        AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(me), detailType, entity, command, e);
                        if (command.ap_ReturnParam is AB_ReturnArgsBase)
                        {
                            var returnArgs = command.ap_ReturnParam as AB_ReturnArgsBase;
                            if (returnArgs.ap_Messages != null)
                            {
                                // The first non-null message list becomes the accumulator, and
                                // later messages are appended into that same list.
                                if (messages == null)
                                    messages = returnArgs.ap_Messages;
                                else
                                {
                                    foreach (AB_Message am in returnArgs.ap_Messages)
                                    {
                                        messages.Add(am);
                                    }
                                }
                            }
                        }
                    }
                    if (messages != null)
                        ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(messages, true);
                }
            }
        }

        protected virtual void am_HandleDeleteCommand(AB_Command command, RoutedEventArgs e)
        {
            Type detailType = ap_CurrentDetailType ?? ap_MainDetailType;
            // Requires a detail type and a selected entity. When more than one item is selected,
            // the work goes to am_HandleMassDelete instead.
            if (detailType != null && ap_SelectedEntity != null)
            {
                if (ap_NumSelected > 1)
                {
                    am_HandleMassDelete(command, e);
                    return;
                }

                // save off the message index of the log message for the save as the 
                // save is an asynchronous call, remove this log message
                int processingMessageIndex = -1;
                // The progress text reads "Remove" for the REMOVE command and "Delete" for DELETE
                // and PERMDELETE.
                var message = new AB_Message("Performing Delete...");
                if (command.ap_CommandID.ToUpper() == "REMOVE")
                {
                    message = new AB_Message("Performing Remove...");
                }
                // With a browser console, the progress message is added and its index kept.
                // Otherwise the message is submitted to the parent window with the flag false.
                if (ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
                    processingMessageIndex = ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(message, true);
                else
                    AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message> { message }, false, this));
                AB_ModuleEntity me = ap_ModuleDetails.Where(o => o.ap_DetailType == detailType).Select(o => o.ap_ModuleEntity).FirstOrDefault();
                if (me == null) me = ap_ModuleEntity;
                AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(me), detailType, ap_SelectedEntity, command, e);
                // After the controller call, the progress message is removed by its index. Without
                // a console index, an empty message is submitted to the parent window with the
                // flag true.
                if (processingMessageIndex != -1 && ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
                {
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_RemoveMessage(
                        processingMessageIndex);
                }
                else AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message> { new AB_Message("") }, true, this));
                // Returned messages go to the console only when there is at least one and a
                // console exists. Otherwise, including an empty list, they are forwarded to the
                // parent window with the flag true.
                if (command.ap_ReturnParam is AB_ReturnArgsBase)
                {
                    var returnArgs = command.ap_ReturnParam as AB_ReturnArgsBase;
                    if (returnArgs.ap_Messages != null && returnArgs.ap_Messages.Count > 0 && ap_InitializationArgs.ap_Browser != null && ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
                        ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(returnArgs.ap_Messages,
                            false);
                    else
                        AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this,
                            new AB_SubmitMessagesEventArgs(returnArgs.ap_Messages, true, this));
                }
            }
        }
        #endregion Command handlers

        #endregion ContentWindow commands
    }
}
