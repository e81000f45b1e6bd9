using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.IOC;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.QueryBusinessProcess;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NORSAVAN.QueryViewModel
{
    public class QueryVM : AB_ViewModel<AB_QueryEntity>
    {
        #region Fields

        private bool _QueryConditionsReadOnly;
        private NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel _SBInterfaceVm;
        private bool _IsDeleteClauseEnabled;
        private bool _IsGroupClausesEnabled;
        private bool _IsUngroupClausesEnabled;
        private Dictionary<int, AB_DataMaps> _DataMapsCache = new Dictionary<int, AB_DataMaps>();

        private bool _IsInsertClauseEnabled = true;
        private bool _IsColumnOptionsEnabled = true;

        //New clause ID counter. The database only uses positive integers,
        //so new clauses will get an ID < 0.
        private int _NewClauseNumber = -1;

        #endregion Fields

        #region Properties

        /// <summary>
        /// If a non-admin person is attempting to view a locked query,
        /// or if the current query has run records associated with it,
        /// set this to true so the query cannot be changed.
        /// </summary>
        public bool QueryConditionsReadOnly
        {
            get { return _QueryConditionsReadOnly; }

            set
            {
                if (_QueryConditionsReadOnly != value)
                {
                    _QueryConditionsReadOnly = value;
                    am_FirePropertyChanged("QueryConditionsReadOnly");
                }
            }
        }

        public NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel SBInterfaceVm
        {
            get
            {
                if (_SBInterfaceVm == null)
                {
                    _SBInterfaceVm = new NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel();
                }
                return _SBInterfaceVm;
            }
        }

        public bool IsInsertClauseEnabled
        {
            get { return _IsInsertClauseEnabled; }

            set
            {
                if(value != _IsInsertClauseEnabled)
                {
                    _IsInsertClauseEnabled = value;
                    am_FirePropertyChanged("IsInsertClauseEnabled");
                }
            }
        }

        public bool IsDeleteClauseEnabled
        {
            get { return _IsDeleteClauseEnabled; }

            set
            {
                if (value != _IsDeleteClauseEnabled)
                {
                    _IsDeleteClauseEnabled = value;
                    am_FirePropertyChanged("IsDeleteClauseEnabled");
                }
            }
        }

        public bool IsGroupClausesEnabled
        {
            get { return _IsGroupClausesEnabled; }

            set
            {
                if (value != _IsGroupClausesEnabled)
                {
                    _IsGroupClausesEnabled = value;
                    am_FirePropertyChanged("IsGroupClausesEnabled");
                }
            }
        }

        public bool IsUngroupClausesEnabled
        {
            get { return _IsUngroupClausesEnabled; }

            set
            {
                if (value != _IsUngroupClausesEnabled)
                {
                    _IsUngroupClausesEnabled = value;
                    am_FirePropertyChanged("IsUngroupClausesEnabled");
                }
            }
        }

        public bool IsColumnOptionsEnabled
        {
            get { return _IsColumnOptionsEnabled; }

            set
            {
                if (value != _IsColumnOptionsEnabled)
                {
                    _IsColumnOptionsEnabled = value;
                    am_FirePropertyChanged("IsColumnOptionsEnabled");
                }
            }
        }

        #endregion Properties

        #region Methods
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.QueryViewModel.ServiceProxy.QueryBPServiceContractClient";
            ap_DirectBPType = typeof(QueryBP);
            ap_RemoteBPServiceName = "QueryBP.svc";
        }

        /// <summary>
        /// This method is overridden in each sub-class implementation.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        /// <summary>
        /// Override this method to do anything special to the newly created BP Object.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// This method will be called by the base class to allow the derived ViewModel 
        /// to set up the visual models of its properties used by the current content View.
        /// This is called after the Select operation.
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <param name="currentSelectedItems"></param>
        /// <param name="focusedItem"></param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, System.Collections.IList currentSelectedItems, AB_QueryEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.E_NothingSelected:
                    break;

                case AB_SelectionState.E_SingleItemSelected:
                    break;

                case AB_SelectionState.E_MultipleItemsSelected:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_QueryEntity currentDataContext)
        {
            if (currentDataContext.ModuleNumber.HasValue == true)
            {
                currentDataContext.AllViewFields = GetModuleFields(currentDataContext.ModuleNumber, currentDataContext.QueryID);
            }

            if (currentDataContext.AllViewFields != null 
                && currentDataContext.AllViewFields.Count > 0 
                && currentDataContext.ViewFields != null 
                && currentDataContext.ViewFields.Count > 0)
            {
                //Match up view fields in the query + view fields in the module to get those human readable descriptions.
                //If the view field doesn't exist for the module, then it was probably selected as a query output field,
                //then the module data maps were changed, so that the field is no longer selectable/queryable.
                foreach (AB_QueryViewFieldEntity field in currentDataContext.ViewFields)
                {
                    AB_QueryViewFieldEntity existingField = currentDataContext.AllViewFields.FirstOrDefault(x => x.ModuleNumber == field.ModuleNumber && x.FieldName == field.FieldName);

                    if (existingField != null)
                    {
                        field.ModuleName = existingField.ModuleName;
                        field.FieldDescription = existingField.FieldDescription;
                    }
                }
            }

            //If the already-saved query was locked down...
            if (currentDataContext.LockedtoUser.HasValue == true)
            {
                if (currentDataContext.LockedtoUser.Value == true)
                {
                    if(currentDataContext.UserID.HasValue == true)
                    {
                        if (currentDataContext.UserID != AB_DataPropertyController.ap_UserId && AB_DataPropertyController.ap_IsAdvancedQueryAdmin == false)
                        {
                            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.NameProperty.ap_PropertyName).ap_IsReadOnly = true;
                            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.DescriptionProperty.ap_PropertyName).ap_IsReadOnly = true;
                            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.ModuleNumberProperty.ap_PropertyName).ap_IsReadOnly = true;
                            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.TypeProperty.ap_PropertyName).ap_IsReadOnly = true;
                            QueryConditionsReadOnly = true;
                        }
                    }
                }
            }

            if (AB_DataPropertyController.ap_IsAdvancedQueryAdmin == false)
            {
                currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.UserIDProperty.ap_PropertyName).ap_IsReadOnly = true;
            }

            //This should never be set be the end-user, so always explicitly make these controls read only
            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.LastRunDatetimeProperty.ap_PropertyName).ap_IsReadOnly = true;
            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.LastRunUserProperty.ap_PropertyName).ap_IsReadOnly = true;
            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.TimeExecutedProperty.ap_PropertyName).ap_IsReadOnly = true;
            currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.SystemNumberProperty.ap_PropertyName).ap_IsReadOnly = true;

            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.E_Modify:
                    QueryConditionsReadOnly = true;
                    IsInsertClauseEnabled = false;
                    IsDeleteClauseEnabled = false;
                    IsGroupClausesEnabled = false;
                    IsUngroupClausesEnabled = false;
                    IsColumnOptionsEnabled = false;
                    break;
                case AB_RecordMode.E_Insert:
                    currentDataContext.UserID = AB_DataPropertyController.ap_UserId;
                    currentDataContext.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
                    currentDataContext.QueryConditions = new System.Collections.ObjectModel.ObservableCollection<AB_QueryConditionEntity>();
                    SetViewFieldsForModule(currentDataContext);
                    break;
                case AB_RecordMode.E_ReadOnly:
                    currentDataContext.am_GetPropertyModelObject(AB_QueryEntity.ModuleNumberProperty.ap_PropertyName).ap_IsReadOnly = true;
                    break;
                case AB_RecordMode.E_Run:
                    QueryConditionsReadOnly = true;
                    IsInsertClauseEnabled = false;
                    IsDeleteClauseEnabled = false;
                    IsGroupClausesEnabled = false;
                    IsUngroupClausesEnabled = false;
                    IsColumnOptionsEnabled = false;
                    break;
            }

            GetQueryViewFieldsForConditions(currentDataContext);
            _SetQueryConditionsState(currentDataContext);
            _SetIsFirstRecordProperty(currentDataContext);

            //Accept changes - because we are potentially overriding all properties that could be blown
            //away by the query (destructive side effect).
            if (currentDataContext.ViewFields != null && currentDataContext.ViewFields.Count > 0)
            {
                foreach (AB_QueryViewFieldEntity queryField in currentDataContext.ViewFields)
                {
                    queryField.am_AcceptChanges();
                }
            }

            currentDataContext.ViewFieldsModified = false;

            currentDataContext.am_AcceptChanges();

            if (currentDataContext.QueryConditions != null && currentDataContext.QueryConditions.Count > 0)
            {
                foreach (AB_QueryConditionEntity queryCondition in currentDataContext.QueryConditions)
                {
                    queryCondition.am_AcceptChanges();
                }
            }

            SetToolbarButtonStates(new System.Collections.ObjectModel.ObservableCollection<AB_QueryConditionEntity>(), currentDataContext.QueryConditions, currentDataContext);
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_QueryEntity currentEntity)
        {
            if(propertyName == AB_QueryEntity.ModuleNumberProperty.ap_PropertyName)
            {
                if(currentEntity.ModuleNumber.HasValue == true)
                {
                    //Add their first query condition for them - no point in needing all these clicks
                    currentEntity.QueryConditions = new System.Collections.ObjectModel.ObservableCollection<AB_QueryConditionEntity>();
                    currentEntity.QueryConditions.Add(new AB_QueryConditionEntity() { Sequence = 5, ap_RecordMode = AB_RecordMode.E_Insert, QueryGroups = new System.Collections.ObjectModel.ObservableCollection<AB_QueryGroupEntity>() });
                }

                currentEntity.AllViewFields =  GetModuleFields(currentEntity.ModuleNumber, currentEntity.QueryID);
                SetViewFieldsForModule(currentEntity);
                _SetQueryConditionsState(currentEntity);
                SetToolbarButtonStates(new System.Collections.ObjectModel.ObservableCollection<AB_QueryConditionEntity>(), currentEntity.QueryConditions, currentEntity);
            }
        }

        public void OnSelectedQueryConditionsChanged(IEnumerable<AB_QueryConditionEntity> newlySelectedRecords, AB_QueryEntity queryEntity)
        {
            SetToolbarButtonStates(newlySelectedRecords, queryEntity.QueryConditions, queryEntity);
        }

        private void _SetQueryConditionsState(AB_QueryEntity entity)
        {
            //by default, make read only
            QueryConditionsReadOnly = true;

            //If we are creating a new record and the module has been selected, make the query conditions editable
            if (entity.ap_RecordMode == AB_RecordMode.E_Insert)
            {
                if (entity.ModuleNumber.HasValue == true)
                {
                    QueryConditionsReadOnly = false;
                }
            }
            //If we are seeing a single detail
            else if (entity.ap_RecordMode == AB_RecordMode.E_ReadOnly)
            {
                //But only if it's not locked or it's an advanced admin user
                if (entity.LockedtoUser == true && entity.UserID.HasValue == true && (entity.UserID != AB_DataPropertyController.ap_UserId && !AB_DataPropertyController.ap_IsAdvancedQueryAdmin))
                {
                }
                else if (entity.ModuleNumber.HasValue == true)
                {
                    //Make it editable
                    QueryConditionsReadOnly = false;
                }
            }

            if (entity.QueryConditions != null)
            {
                foreach (var condition in entity.QueryConditions)
                {
                    condition.am_GetPropertyModelObject(AB_QueryConditionEntity.OperatorProperty.ap_PropertyName).ap_IsReadOnly = QueryConditionsReadOnly;
                    condition.am_GetPropertyModelObject(AB_QueryConditionEntity.ConjunctionProperty.ap_PropertyName).ap_IsReadOnly = QueryConditionsReadOnly;
                }
            }
        }

        private void _SetIsFirstRecordProperty(AB_QueryEntity entity)
        {
            if(entity.QueryConditions != null && entity.QueryConditions.Count > 0)
            {
                foreach(AB_QueryConditionEntity cond in entity.QueryConditions)
                {
                    cond.IsFirstRecord = false;
                }

                entity.QueryConditions.First().IsFirstRecord = true;
            }
        }

        /// <summary>
        /// Does all the business logic/gating that decides if the UI buttons are enabled or disabled.
        /// This is messy, but needed to follow the strange requirements set forth in Jira task FIX-1829.
        /// </summary>
        /// <param name="selectedRecords"></param>
        /// <param name="allRecords"></param>
        /// <param name="queryEntity"></param>
        public void SetToolbarButtonStates(IEnumerable<AB_QueryConditionEntity> selectedRecords, IEnumerable<AB_QueryConditionEntity> allRecords, AB_QueryEntity queryEntity)
        {
            //First, and most importantly, if the query is read only....
            if (queryEntity.ap_RecordMode == AB_RecordMode.E_Run || QueryConditionsReadOnly == true)
            {
                //Then turn everything off...
                IsColumnOptionsEnabled = false;
                IsDeleteClauseEnabled = false;
                IsGroupClausesEnabled = false;
                IsInsertClauseEnabled = false;
                IsUngroupClausesEnabled = false;

                //And return right away
                return;
            }
            //Otherwise, if it's not read only....

            //Always enable this button
            IsInsertClauseEnabled = true;

            //Always enable this button
            IsColumnOptionsEnabled = true;

            //If at least one row is selected...
            if(selectedRecords.Count() > 0)
            {
                //Enable this button
                IsDeleteClauseEnabled = true;

                //Now check to see if the control is ungroup-able:

                //If every selected row is adjacent...
                if(AreSelectedRowsAdjacent(selectedRecords, allRecords) == true)
                {
                    bool ungroupable = false;

                    //And all the selected rows belong to one group that's a strict subset...
                    foreach(AB_QueryGroupEntity group in selectedRecords.SelectMany(x => x.QueryGroups))
                    {
                        if(IsEntireGroupSelected(group, selectedRecords) == true)
                        {
                            if(group.ConditionsInGroup.Count == selectedRecords.Count())
                            {
                                //Then the ungroup button is enabled
                                ungroupable = true;
                            }
                        }
                    }

                    IsUngroupClausesEnabled = ungroupable;

                    //Then check to see if the control is group-able: we have to make sure that
                    //at least one of the selected control is not a member of any groups.

                    //First get all the groups that have a subset of the selected rows
                    var clauseGroups = new ObservableCollection<AB_QueryGroupEntity>();

                    foreach(AB_QueryGroupEntity group in selectedRecords.SelectMany(x => x.QueryGroups))
                    {
                        if(IsEntireGroupSelected(group, selectedRecords) == false)
                        {
                            clauseGroups.Add(group);
                        }
                    }

                    bool someSelectedRowIsNotInAnyGroup = false;

                    //For each of those groups...
                    foreach(AB_QueryGroupEntity group in clauseGroups)
                    {
                        //Determine if at least one selected row is not a member of any groups
                        if(selectedRecords.Any(x => !group.ConditionsInGroup.Any(y => y == x.QueryConditionID)))
                        {
                            someSelectedRowIsNotInAnyGroup = true;
                            break;
                        }
                    }

                    //If there are multiple selected controls, 
                    //And there were no groups that matched a strict subset of the selected rows...
                    //Or we determined at least one selected row is not a member of any groups...
                    if (selectedRecords.Count() > 1 && ((clauseGroups.Count > 0 && someSelectedRowIsNotInAnyGroup == false) 
                        || (selectedRecords.SelectMany(x => x.QueryGroups).Count() == 0 
                        || (selectedRecords.SelectMany(x => x.QueryGroups).Count() > 0 && clauseGroups.Count == 0))))
                    {
                        //Then the control is grouped-able
                        IsGroupClausesEnabled = true;
                    }
                    else
                    {
                        //Otherwise, it's not
                        IsGroupClausesEnabled = false;
                    }
                }
                else
                {
                    IsUngroupClausesEnabled = false;
                    IsGroupClausesEnabled = false;
                }
            }
            else
            {
                //Otherwise, turn everything off.
                IsDeleteClauseEnabled = false;
                IsUngroupClausesEnabled = false;
                IsGroupClausesEnabled = false;
            }
        }

        public void SetViewFieldsForModule(AB_QueryEntity query)
        {
            //Cannot databind to the select list of fields, because it's a complex structure and the drop downs
            //would become complicated (couldn't select a field field to display if the module hasn't been selected
            //+ have to keep track of where to find the fields in the data structure).
            //Instead, load them in when the module is selected, with reasonable default
            //values for each property on the entity.
            ObservableCollection<AB_QueryViewFieldEntity> fields = new ObservableCollection<AB_QueryViewFieldEntity>();

            if (query.AllViewFields != null)
            {
                int seq = 5;

                foreach (AB_QueryViewFieldEntity field in query.AllViewFields)
                {
                    //Get a new record from the pool, so that the RecordMode resets to Insert
                    AB_QueryViewFieldEntity newField = field.am_CreateDeepCopy<AB_QueryViewFieldEntity>();
                    newField.DisplaySequence = seq;
                    fields.Add(newField);
                    seq += 5;
                }
            }

            query.ViewFields = fields;
        }


        public bool AreSelectedRowsAdjacent(IEnumerable<AB_QueryConditionEntity> selectedRows, IEnumerable<AB_QueryConditionEntity> allRows)
        {
            bool returnValue = true;
            bool? weAreInside = null;

            foreach (AB_QueryConditionEntity row in allRows)
            {
                //If the current record is in the selected records list...
                if (selectedRows.Contains(row) == true)
                {
                    //if we're not in the sandwich yet, we must now be
                    if (weAreInside == null)
                    {
                        weAreInside = true;
                        continue;
                    }
                    //otherwise, if we're no longer in the sandwich, that's a problem
                    else if (weAreInside == false)
                    {
                        returnValue = false;
                        break;
                    }
                }
                //Otherwise, if it's not, then see if we're in the middle of the sandwich
                else if (weAreInside == true)
                {
                    //If so, we're no longer
                    weAreInside = false;
                }
            }

            return returnValue;
        }
        public bool IsEntireGroupSelected(AB_QueryGroupEntity group, IEnumerable<AB_QueryConditionEntity> selectedRecords)
        {
            bool returnValue = true;

            foreach(int? queryConditionId in group.ConditionsInGroup)
            {
                if(selectedRecords.Any(x=>x.QueryConditionID == queryConditionId) == false)
                {
                    returnValue = false;
                    break;
                }
            }

            return returnValue;
        }

        public void UngroupSelectedClauses(IEnumerable<AB_QueryConditionEntity> clausesToUngroup, AB_QueryEntity queryEntity)
        {
            int? groupIdToRemove = null;

            //Find the group with all the selected rows
            foreach (AB_QueryGroupEntity row in clausesToUngroup.SelectMany(x => x.QueryGroups).OrderBy(x => x.QueryGroupID))
            {
                if (IsEntireGroupSelected(row, clausesToUngroup) == true)
                {
                    groupIdToRemove = row.QueryGroupID;
                    break;
                }
            }

            //Now find the groups associated with these clauses
            foreach (AB_QueryConditionEntity clause in clausesToUngroup)
            {
                AB_QueryGroupEntity group = clause.QueryGroups.FirstOrDefault(x => x.QueryGroupID == groupIdToRemove);

                //NOTE: Even though we already know which group is having all its
                //clauses removed, there is no reference to the group from the
                //query condition perspective, so no other choice but to actually
                //remove the group from the list of groups the query condition is
                //associated with, then later set the ConditionsInGroup property
                //on the clauses that remain to not include the dismissed rows.
                //In other words, you can't do group.ConditionsInGroup.Clear()
                //and think you're done.
                if (groupIdToRemove != null)
                {
                    clause.QueryGroups.Remove(group);
                }
            }

            //Set the toolbar button states to make sure the ungroup button should still be enabled and the others not.
            SetToolbarButtonStates(clausesToUngroup, queryEntity.QueryConditions, queryEntity);
        }

        public void GroupSelectedClauses(IEnumerable<AB_QueryConditionEntity> clausesToGroup, IEnumerable<AB_QueryConditionEntity> allClauses, AB_QueryEntity queryEntity)
        {
            //defensive coding - make sure they really are adjacent.
            if(AreSelectedRowsAdjacent(clausesToGroup, allClauses) == false)
            {
                //if we got here, there's a bug in rules checking
                return;
            }

            //First, see if any rows already have a group
            var cg = clausesToGroup.SelectMany(x => x.QueryGroups).OrderByDescending(y=>y.QueryGroupID).FirstOrDefault(x=>x.ConditionsInGroup.Count >= clausesToGroup.Count());
            int highestGroupID = 0;

            //If so, grab the highest, remember it and increment it by one.
            if(cg != null)
            {
                highestGroupID = cg.QueryGroupID.Value;
            }

            highestGroupID += 1;
            var allGroups = allClauses.OrderBy(o => o.Sequence).SelectMany(x => x.QueryGroups);

            //First take care of any previously existing groups that are needed to move down.
            foreach(AB_QueryGroupEntity group in allGroups.OrderBy(x => x.QueryGroupID).Where(x => x.QueryGroupID >= highestGroupID))
            {
                group.QueryGroupID = group.QueryGroupID + 1;
            }

            //Now associate the new clauses with the new group
            foreach(AB_QueryConditionEntity clause in clausesToGroup)
            {
                clause.QueryGroups.Add(new AB_QueryGroupEntity() { QueryGroupID = highestGroupID, QueryConditionID = clause.QueryConditionID });
            }

            allGroups = allClauses.OrderBy(o => o.Sequence).SelectMany(x => x.QueryGroups);

            foreach(AB_QueryGroupEntity group in allGroups)
            {
                group.ConditionsInGroup = new System.Collections.ObjectModel.ObservableCollection<int?>();

                foreach(AB_QueryGroupEntity matchedGroup in allGroups.Where(y=>y.QueryGroupID == group.QueryGroupID))
                {
                    if(group.ConditionsInGroup.Contains(matchedGroup.QueryConditionID) == false)
                    {
                        group.ConditionsInGroup.Add(matchedGroup.QueryConditionID);
                    }
                }
            }

            foreach(AB_QueryConditionEntity clause in allClauses)
            {
                clause.QueryGroups = clause.QueryGroups.OrderBy(x => x.QueryGroupID).am_ToObservable();
            }

            //Set the toolbar button states to ungroup button should be enabled, but not the other one
            SetToolbarButtonStates(clausesToGroup, allClauses, queryEntity);
        }

        /// <summary>
        /// Appends a new clause (a copy of the given one, or a blank one) to the end of the query conditions and gives it a new ID and sequence.  
        /// Called from the UI when the insert clause button is clicked.
        /// </summary>
        /// <param name="conditionToCopy"></param>
        /// <param name="queryEntity"></param>
        public void InsertNewClause(AB_QueryConditionEntity conditionToCopy, AB_QueryEntity queryEntity)
        {
            //If we just want to insert a new blank clause...
            AB_QueryConditionEntity newCondition = conditionToCopy == null
                //...put some reasonable defaults so it will run
                ? new AB_QueryConditionEntity() { Sequence = 5, ap_RecordMode = AB_RecordMode.E_Insert, QueryGroups = new System.Collections.ObjectModel.ObservableCollection<AB_QueryGroupEntity>() }
                //otherwise copy the existing row
                : conditionToCopy.am_CreateDeepCopy<AB_QueryConditionEntity>();

            //Always clear out the groups
            newCondition.QueryGroups = new System.Collections.ObjectModel.ObservableCollection<AB_QueryGroupEntity>();

            //Give it a new ID in sequence
            newCondition.QueryConditionID = _NewClauseNumber;

            //Append it to the end
            newCondition.Sequence = queryEntity.QueryConditions.Count > 0
                ? queryEntity.QueryConditions.OrderBy(x => x.Sequence).Last().Sequence + 5
            : 5;

            _NewClauseNumber--;

            queryEntity.QueryConditions.Add(newCondition);

            _SetIsFirstRecordProperty(queryEntity);
        }

        public void DeleteClause(AB_QueryConditionEntity selectedEntity, AB_QueryEntity queryEntity)
        {
            queryEntity.QueryConditions.Remove(selectedEntity);
            _SetIsFirstRecordProperty(queryEntity);
        }

        /// <summary>
        /// Takes a view field and sets its description according to the meta data for its property name, as defined in the module's TableDataMaps.
        /// </summary>
        /// <param name="field"></param>
        public void SetModuleNameAndDescription(AB_QueryViewFieldEntity field)
        {

            AB_DataMaps moduleDataMaps = null;
            var module = GetModuleFromCache(field.ModuleNumber);
            field.ModuleName = module.ModuleName;

            if (_DataMapsCache.ContainsKey((int)field.ModuleNumber))
            {
                moduleDataMaps = _DataMapsCache[(int)field.ModuleNumber];
            }
            else
            {
                moduleDataMaps = AB_IOC.am_CreateDataMaps((int)field.ModuleNumber);
                _DataMapsCache.Add((int)field.ModuleNumber, moduleDataMaps);
            }

            if (moduleDataMaps != null)
            {
                AB_DataSourcePropertyReference propertyReference = moduleDataMaps.ap_FieldMaps.Where(w => w.Key == field.FieldName).FirstOrDefault().Value;

                if (propertyReference != null)
                {
                    field.FieldDescription = propertyReference.ap_PropertyMetaData.ap_Description;
                }
            }
        }

        /// <summary>
        /// Returns a collection of fields - with null values for sequence - for the given module number.
        /// </summary>
        /// <param name="ModuleNumber"></param>
        /// <returns></returns>
        public ObservableCollection<AB_QueryViewFieldEntity> GetModuleFields(int? ModuleNumber, int? queryID, List<int> moduleChain = null)
        {
            if (!ModuleNumber.HasValue)
            {
                return null;
            }

            AB_DataMaps moduleDataMaps = null;
            var returnValue = new ObservableCollection<AB_QueryViewFieldEntity>();

            if (_DataMapsCache.ContainsKey((int)ModuleNumber))
            {
                moduleDataMaps = _DataMapsCache[(int)ModuleNumber];
            }
            else
            {
                moduleDataMaps = AB_IOC.am_CreateDataMaps((int)ModuleNumber);
                _DataMapsCache.Add((int)ModuleNumber, moduleDataMaps);
            }

            if (moduleDataMaps != null)
            {
                AB_ModuleEntity moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity((int)ModuleNumber);

                AB_ModuleExplorerEntity explorerEntity = null;
                if (moduleEntity.ModuleExplorers != null && moduleEntity.ModuleExplorers.Count > 0)
                {
                    explorerEntity = moduleEntity.ModuleExplorers.First();
                }
                else
                {
                    throw new Exception(string.Format("Unable to locate module explorer entity for module {0}", ModuleNumber));
                }

                new AB_FrameworkViewModel().am_SelectAllModuleInfo(new AB_SelectAllModuleInfoInputArgs() { ap_ModuleEntity = moduleEntity, ap_ModuleNumber = moduleEntity.ModuleNumber, ap_ModuleExplorerEntity = explorerEntity }, true);
                bool firstField = true;

                foreach (AB_DataSourcePropertyReference propertyReference in moduleDataMaps.ap_FieldMaps.Values)
                {
                    if(propertyReference.ap_TargetFile == null || propertyReference.ap_TargetFile == string.Empty)
                    {
                        continue;
                    }

                    if(_IsFieldQueryable(propertyReference.ap_PropertyMetaData) == false)
                    {
                        continue;
                    }

                    try
                    {
                        string chainListForView = null;
                        if (moduleChain != null)
                        {
                            //need to craft a comma-separated string of the module numbers in the chain
                            chainListForView = string.Join(",", moduleChain);
                        }

                        var viewField = new AB_QueryViewFieldEntity()
                        {
                            ap_RecordMode = AB_RecordMode.E_Insert,
                            QueryID = queryID,
                            ModuleNumber = moduleEntity.ModuleNumber,
                            FieldName = propertyReference.ap_DbName,
                            FieldDescription = propertyReference.ap_PropertyMetaData.ap_Description,
                            ModuleName = moduleEntity.ModuleName,
                            Width = -1,
                            ModuleChain = chainListForView
                        };

                        if (firstField == true)
                        {
                            viewField.SortDirection = "ASCENDING";
                            viewField.SortPosition = 5;
                        }

                        firstField = false;

                        returnValue.Add(viewField);
                    }
                    catch(Exception e)
                    {
                        throw new Exception(string.Format("Unable to add field {0}", propertyReference.ap_DbName), e);
                    }
                }
            }

            return returnValue;
        }

        public AB_ModuleEntity GetModuleFromCache(int? moduleNumber)
        {
            AB_ModuleEntity moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity((int)moduleNumber);

            AB_ModuleExplorerEntity explorerEntity = null;
            if (moduleEntity.ModuleExplorers != null && moduleEntity.ModuleExplorers.Count > 0)
            {
                explorerEntity = moduleEntity.ModuleExplorers.First();
            }
            else
            {
                throw new Exception(string.Format("Unable to locate module explorer entity for module {0}", moduleNumber));
            }

            new AB_FrameworkViewModel().am_SelectAllModuleInfo(new AB_SelectAllModuleInfoInputArgs() { ap_ModuleEntity = moduleEntity, ap_ModuleNumber = moduleEntity.ModuleNumber, ap_ModuleExplorerEntity = explorerEntity }, true);
            return moduleEntity;
        }

        private bool _IsFieldQueryable(AB_IPropertyMetadata propertyMetadata)
        {
            return !((object[])propertyMetadata.ap_AttributesForProperty).Any(x => x is AB_NonQueryable);
        }

        public void GetQueryViewFieldsForConditions(AB_QueryEntity queryEntity)
        {
            if (queryEntity.QueryConditions == null || queryEntity.AllViewFields == null)
            {
                return;
            }

            foreach (AB_QueryConditionEntity condition in queryEntity.QueryConditions)
            {
                AB_QueryViewFieldEntity existingField = queryEntity.AllViewFields.FirstOrDefault(x => x.ModuleNumber == condition.ModuleNumber && x.FieldName == condition.FieldName);

                if (existingField != null)
                {
                    condition.QueryViewField = existingField;
                }
            }
        }

        public void SetDisplaySequencesForViewFields(IEnumerable<AB_QueryViewFieldEntity> viewFields)
        {
            int seq = 5;

            foreach (AB_QueryViewFieldEntity field in viewFields)
            {
                field.DisplaySequence = seq;
                seq += 5;
            }
        }

        #region CRUD Operations

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            return base.am_Select(inputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs inputArgs)
        {
            AB_FetchReturnArgs returnValue = base.am_Fetch(inputArgs);

            if(returnValue != null)
            {
                if (returnValue.ap_IsSuccess == true)
                {
                    AB_QueryEntity queryEntity = returnValue.ap_OutputEntity as AB_QueryEntity;

                    foreach (AB_QueryConditionEntity condition in queryEntity.QueryConditions)
                    {
                        condition.ModuleName = GetModuleFromCache(condition.ModuleNumber).ModuleName;
                        condition.ViewFields = GetModuleFields(condition.ModuleNumber, condition.QueryID);
                        AB_QueryViewFieldEntity matchedField = condition.ViewFields.Where(w => w.FieldName == condition.FieldName).FirstOrDefault();
                        if (matchedField != null)
                        {
                            condition.FieldDescription = matchedField.FieldDescription;
                        }
                    }

                    //Make sure all the query condition descriptions and query view field descriptions are up to date.
                    foreach (AB_QueryViewFieldEntity field in queryEntity.ViewFields)
                    {
                        SetModuleNameAndDescription(field);
                    }
                }
            }

            return returnValue;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            return base.am_Update(inputArgs);
        }

        #endregion CRUD Operations
        #endregion Methods
    }
}
