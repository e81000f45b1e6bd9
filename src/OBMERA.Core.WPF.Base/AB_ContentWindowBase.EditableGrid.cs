using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The ContentWindow is a WPF user control that must be implemented by all modules.  It should be 
    /// docked inside a Browser or L_Browser controls, or it could be instantiated directly  and shown on its own.  
    /// To make this easier, the content window 
    /// has built in functionality to take care of all the back end data handling when a user
    /// selects or executes a command bar or other explorer bar item.
    /// To implement the user control, first derive from this base.  Then override the 
    /// am_ClearList and the am_RefreshList methods.  Handle the events fired by the system
    /// and execute your specific code.  For example, the event fired when the selection changes.
    /// In addition, you must give a few properties values so the module can adequately place itself
    /// within the system.
    /// 
    /// Finally, you need to implement the detail base and write the visual model code.  
    /// </summary>
    public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
    {
        /// <summary>
        /// Clears the result list, the data presenter's items, the displayed
        /// record count and the preview detail.
        /// </summary>
        public virtual void am_ClearList()
        {
            if (ap_ResultEntities != null)
            {
                foreach (AB_BusinessObjectEntityBase item in ap_ResultEntities.OfType<AB_BusinessObjectEntityBase>())
                {
                    item.PropertyChanged -= _EditableDataGridEntity_PropertyChanged;
                }
                ap_ResultEntities.Clear();
            }
            if (ap_DataPresenter != null)
            {
                ap_DataPresenter.ap_ItemsSource = null;
            }
            if (ap_SummaryContent != null)
                ap_SummaryContent.ap_DisplayedRecordCount = "0";
            if (ap_PreviewDetailInstance != null)
                ap_PreviewDetailInstance.am_ClearPreviewDetail();
        }

        /// <summary>
        /// A protected method that sets the ap_Category.  
        /// </summary>
        virtual protected string am_SetCategory(string viewName)
        {
            return "*ALL";
        }

        /// <summary>
        /// This method performs initial actions on the entities before they are displayed in an editable grid.
        /// This will call the view model's am_CallSetUpVisualModelForEditableGrid to 
        /// setup the visual model.  This will then call am_PrepareEntityToBeLoadedInEditableGrid for each entity.
        /// </summary>
        /// <param name="recordsToAdd">The list of records we wish to add to the grid already loaded.</param>
        protected virtual void am_PrepareEntitiesForEditableDataGrid(IList recordsToAdd)
        {
            if (ap_ViewModel != null)
            {
                AB_VisualModelMultipleRecordInitArgs args = new AB_VisualModelMultipleRecordInitArgs()
                {
                    ap_ComponentLocation = ap_InitializationArgs.ap_ComponentLocation,
                    ap_ComponentRole = ap_InitializationArgs.ap_ComponentRole,
                    ap_Records = recordsToAdd,
                    ap_View = ap_currentView
                };
                if (ap_CommandBarHost != null)
                    args.ap_CommandBars = ap_CommandBarHost.ap_CurrentCommandBars;
                ((AB_IVisualStateManager)ap_ViewModel).am_CallSetUpVisualModelForEditableGrid(args);
            }

            foreach (var row in recordsToAdd)
            {
                // now call a prep method on all the entities
                //Need to pass the business objects
                am_PrepareEntityToBeLoadedInEditableGrid((AB_BusinessObjectEntityBase)row);
            }
        }

        /// <summary>
        /// This method can be used to do additional preparation on an entity prior to it being displayed in an editable DataGrid.
        /// This mainly can be used to AddListener to events so you can tell when another property changed and refresh a dependent
        /// property...say validation. or D3 selection lists refresh after the selecting the record and removing other selection options.
        /// </summary>
        /// <param name="entity"></param>
        protected virtual void am_PrepareEntityToBeLoadedInEditableGrid(AB_BusinessObjectEntityBase entity)
        {
            ObservableCollection<AB_Message> allMessages;
            //Need to validate the object here so the validation column gets properly filled when
            //the initial screen is loaded but the object is marked as "valid" and
            //no validation even occurs later on
            entity.am_ValidateEntity(out allMessages);
            entity.PropertyChanged += _EditableDataGridEntity_PropertyChanged;
        }

        public Dictionary<AB_BusinessObjectEntityBase, AB_BusinessObjectEntityBase> ap_DirtyRecords { get { return _ExistingDirtyRecords; } }

        /// <summary>
        /// This method handles the update for any entities that are updated in the editable view
        /// to push the new values entered in the grid back to the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _EditableDataGridEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is AB_BusinessObjectEntityBase)
            {
                //Validate the object to get all the relevant messages
                //Performs validation on the designated property only to reduce overhead
                AB_BusinessObjectEntityBase dirtyRecord = sender as AB_BusinessObjectEntityBase;
                if (dirtyRecord.ap_PropertyMetaDataObjects.ContainsKey(e.PropertyName))
                {
                    AB_IPropertyMetadata propToValidate = dirtyRecord.ap_PropertyMetaDataObjects[e.PropertyName];
                    ObservableCollection<AB_Message> allMessages;
                    dirtyRecord.am_ValidateEntity(out allMessages, AB_ValidationTrigger.PropertyOnly, new AB_IPropertyMetadata[] { propToValidate });
                }
                // call the subclass and tell the editable datagrid column a property changed at some point
                AB_VisualModelInitArgs eventArgs = new AB_VisualModelInitArgs(ap_InitializationArgs.ap_ComponentRole,
                        ap_InitializationArgs.ap_ComponentLocation,
                        dirtyRecord.ap_RecordMode, ap_InitializationArgs.ap_CommandBarHost.ap_CurrentCommandBars)
                {
                    ap_CurrentView = ap_currentView,
                    ap_ParentKeys = ap_ParentKeys
                };
                ((AB_IVisualStateManager)ap_ViewModel).am_CallCurrentEntityPropertyChanged(eventArgs, e.PropertyName, dirtyRecord);

                // lock dirty records so if save on pressed it does not happen until after we finish here
                lock (_ExistingDirtyRecords)
                {
                    // check to see if dirty items list has a ref so we do not repeated store it, calling commit
                    // when record states can make it look like it still should commit
                    PropertyInfo propInfo;
                    // do not store framework props
                    if (!ap_DirtyRecords.ContainsKey(dirtyRecord) &&
                        dirtyRecord.ap_EntityInfo.ap_AllProperties.TryGetValue(e.PropertyName, out propInfo) &&
                        e.PropertyName != "ap_Title" &&
                        e.PropertyName != "ap_MessageField" &&
                        e.PropertyName != "ap_UniqueName" &&
                        e.PropertyName != "ap_UniqueKey" &&
                        e.PropertyName != "ap_EntityName" &&
                        e.PropertyName != "ap_ProcessRequestParams" &&
                        propInfo.DeclaringType == ((object)dirtyRecord).GetType() && // type of object is the declaring type of a property or not a child of another objects   
                        am_IsEntityReadyForDbCommit(dirtyRecord, e))
                    {
                        ap_DirtyRecords.Add(dirtyRecord, dirtyRecord);
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new CommitEntityMethod(am_CommitModifiedEntity),
                       sender, _GetOpID());
                    }
                }
            }
        }

        protected virtual bool am_IsEntityReadyForDbCommit(AB_BusinessObjectEntityBase boeb, PropertyChangedEventArgs e)
        {
            throw new NotImplementedException(string.Format("The am_IsEntityReadyForDbCommit method must be overriden in {0} when using the DataGrid in edit mode", GetType().Name));
        }

        private int _GetOpID()
        {
            _TempOpID++;
            return _TempOpID;
        }

        /// <summary>
        /// This delegate enables us to defer an insert/ update through the dispatcher.  
        /// </summary>
        /// <param name="entityToUpdateOrInsert"></param>
        /// <returns></returns>
        protected delegate void CommitEntityMethod(AB_BusinessObjectEntityBase entityToUpdateOrInsert, int userStateOperationID);
        protected virtual void am_CommitModifiedEntity(AB_BusinessObjectEntityBase entityToUpdateOrInsert, int userStateOperationID)
        {
            AB_BusinessObjectEntityBase dirtyRecord = entityToUpdateOrInsert;

            ObservableCollection<AB_Message> allMessages;
            bool isValid = dirtyRecord.am_ValidateEntity(out allMessages);
            // for rec mode of update or new, we just do an update or insert
            if (isValid)
            {
                am_ExecuteDbCommit(entityToUpdateOrInsert, userStateOperationID);
            }
            if (allMessages != null && allMessages.Count > 0 && !ap_DoNotShowValidationMessagesFromChangesToEditableGrid)
            {
                am_AddMessages(allMessages, ap_ShowMessagePopupForDataGridValidationErrors);
            }
            ap_DirtyRecords.Remove(entityToUpdateOrInsert);
        }

        /// <summary>
        /// A method to add messages to the browser and message popup
        /// </summary>
        /// <param name="msgs"></param>
        public virtual void am_AddMessages(IList<AB_Message> msgs, bool showMessagePopup = false)
        {
            if (ap_InitializationArgs.ap_Browser != null)
            {
                ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(msgs.ToList(), true);
                if (showMessagePopup)
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_ShowMessagePopup();
            }
            else
            {
                AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(msgs, false, this));
            }
        }

        protected virtual void am_ExecuteDbCommit(AB_BusinessObjectEntityBase entityToUpdateOrInsert, int userStateOperationID)
        {
            AB_BusinessObjectEntityBase dirtyRecord = entityToUpdateOrInsert;
            AB_BusinessObjectEntityBase updatedEntity = dirtyRecord.am_CreateDeepCopy();
            if (dirtyRecord.ap_IsFromDB)
            {
                AB_UpdateInputArgs updateArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(updatedEntity, ap_InitializationArgs.ap_ModuleEntity.ModuleNumber, ap_InitializationArgs.ap_ModuleEntity.ApplicationNumber);
                updatedEntity.am_RecordAllChangedProperties();
                updateArgs.ap_UserState = userStateOperationID;
                ap_ViewModel.am_UpdateAsync(updateArgs);
            }
            else
            {
                AB_InsertInputArgs insertArgs = AB_InsertInputArgs.am_CreateGenericInsertInputArgs(updatedEntity, ap_InitializationArgs.ap_ModuleEntity.ModuleNumber, ap_InitializationArgs.ap_ModuleEntity.ApplicationNumber);
                ap_ViewModel.am_InsertAsync(insertArgs);
                insertArgs.ap_UserState = userStateOperationID;
                dirtyRecord.ap_RecordMode = AB_RecordMode.Update;
                dirtyRecord.ap_IsFromDB = true;
            }
            dirtyRecord.am_AcceptChanges();
        }
        private void ap_ViewModel_ae_UpdateAsyncCompleted(object sender, AB_UpdateCompletedEventArgs e)
        {
            am_EntityCommittedToDb(e.ap_UpdateReturnArgs, AB_DbCommitMode.Update);
        }

        private void ap_ViewModel_ae_InsertAsyncCompleted(object sender, AB_InsertCompletedEventArgs e)
        {
            am_EntityCommittedToDb(e.ap_InsertReturnArgs, AB_DbCommitMode.Insert);
        }

        protected virtual void am_EntityCommittedToDb(AB_ReturnArgsBase returnArgs, AB_DbCommitMode dbCommitMode)
        {
            _HandleWriteIoReturnArgs(returnArgs);
        }

        private void _HandleWriteIoReturnArgs(AB_ReturnArgsBase retArgs)
        {
            if (retArgs != null && retArgs.ap_ReturnCode != "OK" && retArgs.ap_Messages != null)
            {
                if (ap_InitializationArgs.ap_Browser != null)
                {
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessages(retArgs.ap_Messages, true);
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_ShowMessagePopup();
                }
                else
                {
                    AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(retArgs.ap_Messages, false, this));
                }
            }
        }

        protected void am_AddRowsToDataGrid(IList rowsToAdd)
        {
            if (ap_DataPresenter.ap_DataGridMode != AB_DataGridMode.Editable)
                throw new InvalidOperationException("AB_ContentWindowBase.am_AddRowsToDataGrid can only be called when the data grid is in Editable mode.");
            _DoNotProcessCollectionChanged = true;
            am_PrepareEntitiesForEditableDataGrid(rowsToAdd);
            ap_NoRecordsTextBlockVisibility = Visibility.Collapsed;
            if (rowsToAdd != null)
            {
                //first try casting ItemSource to an IList, if that fails then
                //we'll use the result entities as the items source
                IList itemsSource = ap_DataPresenter.ap_ItemsSource as IList;
                if (itemsSource != null)
                {
                    // Now add the new Keys to the Items Source we're already using
                    foreach (var item in rowsToAdd)
                    {
                        // because we bound Data grid and the entities are in the entity builder, this simply
                        // tells the grid to show the new row
                        itemsSource.Add(item);
                    }
                }
                else
                {
                    if (ap_ResultEntities == null)
                        ap_ResultEntities = new ObservableCollection<object>();
                    foreach (var item in rowsToAdd)
                        ap_ResultEntities.Add(item);
                    ap_DataPresenter.ap_ItemsSource = ap_ResultEntities;
                }

                // setting the select and scrolling the grid will put the focus on the keys you have just added
                // which is what this grid can only do - select then have focus in the grid
                if (rowsToAdd.Count > 0)
                {
                    ap_DataPresenter.ap_SelectedItem = rowsToAdd[0];
                    ap_DataPresenter.am_ScrollToTopOfView(rowsToAdd[0]);
                }
            }
            _DoNotProcessCollectionChanged = false;
        }

        protected virtual void am_HandleDropDownCopyingToClipboard(DataGridCellClipboardEventArgs e, 
            AB_IPropertyMetadata entityForeignIdProperty, AB_IPropertyMetadata entityForeignNameProperty)
        {
            if (e.Item is AB_BusinessObjectEntityBase)
            {
                var entityToCopyTo = e.Item as AB_BusinessObjectEntityBase;
                var dropDownIdValue = entityToCopyTo.ap_EntityInfo.ap_AllProperties[entityForeignIdProperty.ap_PropertyName].GetValue(entityToCopyTo, null);
                var dropDownNameValue = entityToCopyTo.ap_EntityInfo.ap_AllProperties[entityForeignNameProperty.ap_PropertyName].GetValue(entityToCopyTo, null);
                e.Content = "";
                if (dropDownNameValue != null)
                {
                    e.Content = dropDownNameValue.ToString();
                }
                if (dropDownIdValue != null && !string.IsNullOrEmpty(dropDownIdValue.ToString()))
                {
                    e.Content += " - " + dropDownIdValue.ToString();
                }
            }
        }
        protected virtual void am_HandleDropDownDataPastedFromClipboard(AB_IPropertyMetadata idProperty, AB_IPropertyMetadata nameOrDescProperty, AB_Query searchQuery,
            AB_DataGridCellClipboardEventArgs e, bool isIdString, AB_ViewModel viewModelForFetching, AB_BusinessObjectEntityBase searchEntity,
            AB_IPropertyMetadata searchEntityNameDescProperty, AB_IPropertyMetadata searchEntityIdProperty, int stringIdLength = 1,
            AB_IPropertyMetadata displayProperty = null)
        {
            var entityToCopyTo = e.Item as AB_BusinessObjectEntityBase;
            var entityToCopyToValue = e.Content;

            if (entityToCopyTo != null)
            {
                if (displayProperty != null && entityToCopyTo.am_GetPropertyModelObject(displayProperty.ap_PropertyName).ap_IsReadOnly ||
                    displayProperty == null && entityToCopyTo.am_GetPropertyModelObject(nameOrDescProperty.ap_PropertyName).ap_IsReadOnly) return;

                e.Handled = true;
                int id = 0;
                object foundIdValueForSearch = null;
                AB_UserStateHelper userHelper = null;
                bool fetchingData = false;
                PropertyInfo idInfo = entityToCopyTo.ap_EntityInfo.ap_AllProperties[idProperty.ap_PropertyName];
                PropertyInfo nameInfo = entityToCopyTo.ap_EntityInfo.ap_AllProperties[nameOrDescProperty.ap_PropertyName];
                if (entityToCopyToValue == null)
                {
                    idInfo.SetValue(entityToCopyTo, null, null);
                    nameInfo.SetValue(entityToCopyTo, null, null);
                }
                else
                {
                    //Check to see if it is a string in the form "NameOrDescriptionString - 5".  If so parse it into two objects
                    //idValueString is set to the string that should be convertible to the id type based on
                    //parameters
                    string clipboardDataText = entityToCopyToValue.ToString().Trim();
                    string nameOrDescValue = "";
                    bool didSplit = false;
                    if (clipboardDataText.Contains(" - "))
                    {
                        //Trim the whitespace from both ends as the user could have copy/pasted
                        //something from Excel where the cell had trailing whitespace.
                        string[] clipDataArray = clipboardDataText.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                        if (clipDataArray.Length > 1)
                        {
                            //If we have an integer then set it up for parse...since we should never have a name 
                            //string like "5" in the name
                            if (idProperty.ap_PropertyType == typeof(int?) && int.TryParse(clipDataArray[clipDataArray.Length - 1], out id))
                            {
                                foundIdValueForSearch = id;
                            }
                            else
                            {
                                foundIdValueForSearch = clipDataArray[clipDataArray.Length - 1].Trim();
                            }
                            nameOrDescValue = "";
                            for (int count = 0; count < clipDataArray.Length - 1; count++)
                            {
                                //Add back the delimiting space
                                if (count != 0)
                                    nameOrDescValue += " - ";
                                //Appending the name and desc together
                                nameOrDescValue += clipDataArray[count];
                            }
                            //Make sure the first half isn't an empty string, then try a conversion of the
                            //second half to its proper type.  If we succeed then set a flag so we know
                            //we don't need to do any searches
                            if (foundIdValueForSearch.ToString().Length > 0 && nameOrDescValue.Length > 0)
                            {
                                Type idType = idInfo.PropertyType.IsGenericType
                                    ? idInfo.PropertyType.GetGenericArguments()[0]
                                    : idInfo.PropertyType;
                                didSplit = idType == foundIdValueForSearch.GetType();
                            }
                        }
                    }

                    if (didSplit)
                    {
                        //If we were able to get both pieces then we don't need to do the asynch fetching
                        //to get a match
                        try
                        {
                            idInfo.SetValue(entityToCopyTo, foundIdValueForSearch, null);
                            nameInfo.SetValue(entityToCopyTo, nameOrDescValue, null);
                        }
                        catch
                        {
                            MessageBox.Show(string.Format("There was an error pasting the value {0}.", entityToCopyToValue));
                        }
                    }
                    else if (isIdString && clipboardDataText.Length == stringIdLength || int.TryParse(clipboardDataText, out id))
                    {
                        //So we have a string that is already just an id based on the parameters
                        //so we need to do a fetch and then get the name of the type it is 
                        //referencing which in this case we call searchEntity
                        fetchingData = true;
                        am_AddEntityAndPropertyToIgnoreChangesFor(idProperty.ap_PropertyName, e.Item as AB_BusinessObjectEntityBase);
                        if (searchQuery == null)
                            searchQuery = new AB_Query();
                        if (isIdString)
                        {
                            searchQuery.am_AddWhereClause(searchEntityIdProperty.ap_PropertyName, "=",
                                clipboardDataText);

                            idInfo.SetValue(entityToCopyTo, clipboardDataText, null);
                        }
                        else
                        {
                            searchQuery.am_AddWhereClause(searchEntityIdProperty.ap_PropertyName, "=",
                                id);

                            idInfo.SetValue(entityToCopyTo, id, null);
                        }
                        userHelper = new AB_UserStateHelper
                        {
                            OperationID = _GetOperationID(),
                            EntityReference = entityToCopyTo,
                            PropertyToGet = searchEntity.ap_EntityInfo.ap_AllProperties[searchEntityNameDescProperty.ap_PropertyName],
                            PropertyToSet = entityToCopyTo.ap_EntityInfo.ap_AllProperties[nameOrDescProperty.ap_PropertyName],
                            CopiedProperty = idInfo,
                            Column = e.Column
                        };
                    }
                    else
                    {
                        //So we have a string that is just a name/desc
                        fetchingData = true;
                        am_AddEntityAndPropertyToIgnoreChangesFor(nameOrDescProperty.ap_PropertyName, e.Item as AB_BusinessObjectEntityBase);
                        nameInfo.SetValue(entityToCopyTo, clipboardDataText, null);
                        if (searchQuery == null)
                            searchQuery = new AB_Query();
                        searchQuery.am_AddWhereClause(searchEntityNameDescProperty.ap_PropertyName, "=",
                            clipboardDataText);

                        userHelper = new AB_UserStateHelper
                        {
                            OperationID = _GetOperationID(),
                            EntityReference = entityToCopyTo,
                            PropertyToGet = searchEntity.ap_EntityInfo.ap_AllProperties[searchEntityIdProperty.ap_PropertyName],
                            CopiedProperty = nameInfo,
                            PropertyToSet = entityToCopyTo.ap_EntityInfo.ap_AllProperties[idProperty.ap_PropertyName],
                            Column = e.Column
                        };
                    }
                    if (fetchingData)
                    {
                        _IncompleteOperations.Add(userHelper.OperationID, userHelper);
                        AB_FetchInputArgs fetchArgs = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(searchEntity, false, 0, 0);
                        fetchArgs.ap_UserState = userHelper.OperationID;
                        fetchArgs.ap_Query = searchQuery;
                        viewModelForFetching.am_FetchAsync(fetchArgs);
                    }
                }

            }
        }

        protected virtual void am_AddEntityAndPropertyToIgnoreChangesFor(string propertyName, AB_BusinessObjectEntityBase boeb)
        {
            throw new NotImplementedException(string.Format("am_AddEntityAndPropertyToIgnoreChangesFor must be overriden in {0} in order to utilize Drop Down copy/paste methods.  The AB_ContentWindowBase implementation should not be called.", this.GetType().FullName));
        }
        private int _GetOperationID()
        {
            _OperationID++;
            return _OperationID;
        }

        protected virtual void am_HandleDeleteKeyPressedForTemplateColumn(AB_DataGridOnDeletePressedEventArgs e, params AB_IPropertyMetadata[] propertiesToResetToDefaultValue)
        {
            e.Handled = true;
            if (propertiesToResetToDefaultValue != null && e.Item != null)
            {
                foreach (AB_IPropertyMetadata propMeta in propertiesToResetToDefaultValue)
                {
                    PropertyInfo propertyInfo;
                    if (e.Item.ap_EntityInfo.ap_AllProperties.TryGetValue(propMeta.ap_PropertyName, out propertyInfo))
                    {

                        object value = propertyInfo.PropertyType.IsValueType ? Activator.CreateInstance(propertyInfo.PropertyType) : null;
                        propertyInfo.SetValue(e.Item, value, null);
                    }
                }
            }
        }

        /// <summary>
        /// am_DropDownPasteFetchAsyncCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void am_DropDownPasteFetchAsyncCompleted(object sender, AB_FetchCompletedEventArgs e)
        {
            if (e.ap_FetchReturnArgs != null && e.ap_FetchReturnArgs.ap_UserState is int)
            {
                int userState = (int)e.ap_FetchReturnArgs.ap_UserState;
                AB_UserStateHelper rec;
                if (e.ap_FetchReturnArgs != null && _IncompleteOperations.TryGetValue(userState, out rec))
                {
                    _IncompleteOperations.Remove(userState);
                    if (e.ap_FetchReturnArgs.ap_ReturnCode == "OK")
                    {
                        //We can set the display property field to the output of our fetch
                        rec.PropertyToSet.SetValue(rec.EntityReference, rec.PropertyToGet.GetValue(e.ap_FetchReturnArgs.ap_OutputEntity, null), null);
                    }
                    else
                    {
                        //Didn't find data so highlight the column and also blank out the source data
                        AB_DataGridBoundColumn.am_AddPasteErrorMessage(rec.Column, rec.CopiedProperty.GetValue(rec.EntityReference, null).ToString(), rec.CopiedProperty.Name, rec.EntityReference.ap_PropertyMetaDataObjects[rec.CopiedProperty.Name].ap_Description);
                        object value = rec.PropertyToSet.PropertyType.IsValueType ? Activator.CreateInstance(rec.PropertyToSet.PropertyType) : null;
                        //We want to wipe out the search value and the property we're setting to see a null
                        rec.CopiedProperty
                            .SetValue(rec.EntityReference, rec.CopiedProperty.PropertyType.IsValueType ? Activator.CreateInstance(rec.CopiedProperty.PropertyType) : null, null);
                        rec.PropertyToSet
                          .SetValue(rec.EntityReference, value, null);
                    }
                }
            }

        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (disposing)
                {
                    _RemoveColumnActualWidthChangedListeners();
                    if (ap_PreviewDetails != null)
                    {
                        foreach (AB_DetailBase detail in ap_PreviewDetails.Values)
                        {
                            if (detail != null)
                                ((IDisposable)detail).Dispose();
                        }
                    }
                    if (ap_SubBrowsers != null)
                    {
                        foreach (var subBrowser in ap_SubBrowsers)
                        {
                            subBrowser.ae_BeforeSubBrowserProcessCommand -= ap_SubBrowser_ae_BeforeSubBrowserProcessCommand;
                            subBrowser.ae_AfterSubBrowserProcessCommand -= ap_SubBrowser_ae_AfterSubBrowserProcessCommand;
                            subBrowser.Dispose();
                        }
                        ap_SubBrowsers.Clear();
                    }

                    if (ap_SubBrowserTabControl != null)
                    {
                        ap_SubBrowserTabControl.ap_TabItems.Clear();
                        ap_SubBrowserTabControl.ae_SelectionChanged -= ap_SubBrowserTabControl_SelectionChanged;
                    }
                    ap_SubBrowserTabControlSelectedItem = null;
                    if (ap_SubBrowserTabItems != null)
                    {
                        ap_SubBrowserTabItems.Clear();
                    }
                    if (ap_selectedChangedTimer != null)
                    {
                        ap_selectedChangedTimer.Elapsed -= am_selectedChangedTimer_Elapsed;
                    }
                    if (ap_QuickAddObject != null)
                    {
                        ap_QuickAddObject.ae_RecordAdded -= ap_QuickAddObject_ae_RecordAdded;
                        ap_QuickAddObject.ae_CloseQuickAddClicked -= ap_QuickAddObject_ae_CloseQuickAddClicked;
                        ap_QuickAddObject = null;
                    }

                    if (ap_DetailTypesToListenForRecordIO != null)
                    {
                        foreach (var detailType in ap_DetailTypesToListenForRecordIO)
                        {
                            AB_DetailController.am_GetDetailsHolderObject(detailType).ae_RecordIo -= am_OtherDetail_ae_RecordIo;
                        }
                    }
                    if (ap_ModuleDetails != null)
                    {
                        foreach (var module in ap_ModuleDetails)
                        {
                            if (module.ap_DetailType != ap_MainDetailType)
                                AB_DetailController.am_GetDetailsHolderObject(module.ap_DetailType).ae_RecordIo -= am_ChildDetailTypeHolder_AB_RecordIo;
                        }
                    }
                    if (ap_MainDetailHolder != null)
                    {
                        ap_MainDetailHolder.ae_RecordIo -= am_MainDetailTypeHolder_AB_RecordIo;
                    }
                  
                    ap_ModuleExplorerComponent = null;
                    _CommandBarHost = null;
                    ap_InitializationArgs = null;
                    if (ap_ViewModel != null)
                    {
                        ap_ViewModel.ae_SelectAsyncCompleted -= ap_ViewModel_ae_SelectAsyncCompleted;
                        ap_ViewModel.ae_UpdateAsyncCompleted -= ap_ViewModel_ae_UpdateAsyncCompleted;
                        ap_ViewModel.ae_InsertAsyncCompleted -= ap_ViewModel_ae_InsertAsyncCompleted;
                        ap_ViewModel.Dispose();
                        ap_ViewModel = null;
                    }
                    if (_FrameworkViewModel != null)
                    {
                        _FrameworkViewModel.ae_SelectSbInterfaceCompleted -= _FrameworkViewModel_AB_SelectSbInterfaceCompleted;
                        _FrameworkViewModel = null;
                    }

                    if (ap_DataPresenter != null)
                    {
                        ap_DataPresenter.Dispose();
                        var ctrl = ap_DataPresenter as DependencyObject;
                        if (ctrl != null)
                            BindingOperations.ClearAllBindings(ctrl);
                        ap_DataPresenter = null;
                    }
                    ap_ExplorerBarComponent = null;
                    if (ap_SummaryContent != null)
                    {
                        ap_SummaryContent.Dispose();
                        ap_SummaryContent = null;
                    }
                    if (_AutoRefreshTimer != null)
                    {
                        if (_AutoRefreshTimer.IsEnabled)
                            _AutoRefreshTimer.Stop();
                        _AutoRefreshTimer.Tick -= _TimerCallBack;
                    }
                    BindingOperations.ClearAllBindings(this);

                }
            }
        }

        /// <summary>
        /// Ensuring other windows don't leak memory
        /// </summary>
        ~AB_ContentWindowBase()
        {
            Dispose(false);
        }

        virtual public void am_BeforeModuleDeactivated(AB_BeforeModuleChangedEventArgs args)
        {
            if (ap_AutoRefreshTimer.IsEnabled)
                ap_AutoRefreshTimer.Stop();
            am_ResetTimer();
        }
        virtual public void am_OnModuleDeactivated(AB_ModuleChangedEventArgs args)
        {
            if (ap_AutoRefreshTimer.IsEnabled)
                ap_AutoRefreshTimer.Stop();
            am_ResetTimer();
        }
        virtual public void am_BeforeModuleActivated(AB_BeforeModuleChangedEventArgs args)
        {
            if (ap_IsAutoRefreshEnabled && !ap_AutoRefreshTimer.IsEnabled)
            {
                am_RefreshList();
                ap_AutoRefreshTimer.Start();
            }
        }
        virtual public void am_OnModuleActivated(AB_ModuleChangedEventArgs args)
        {
            if (ap_IsAutoRefreshEnabled && !ap_AutoRefreshTimer.IsEnabled)
            {
                am_RefreshList();
                ap_AutoRefreshTimer.Start();
            }
        }
    }
}
