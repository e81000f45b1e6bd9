using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.QueryGroupBusinessProcess;
using System.Collections.ObjectModel;
using System.Linq;

namespace NORSAVAN.QueryConditionBusinessProcess
{
	#region Service Contract
	/* The Service Contract is the interface between the server(s) and client(s).
	 * Write the declarations of your process (e.g., Insert, Select) in the contract.
	 * Then define those declared functions in the Business Process.
	 * Create pipeline methods that your user interface can call.
	*/

	// For custom functions you want to expose from your business process (eg.. via IIS), define the function in the Contract.
	[ServiceContract]
	public interface IQueryConditionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_QueryConditionEntity>
	{
	}
	#endregion


	/// <summary>
	/// This is an OBMERA function point. It can be leveraged as a starting point.
	/// This class is the default Business Process for your entity and can be modified.
	/// There must be one default Business Process the same number of places that the entity exists.
	/// For example, the default process needs to exist in the Business Process and also the server.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class QueryConditionBP : AB_FrameworkBusinessObjectProcessBase<AB_QueryConditionEntity>, IQueryConditionBPServiceContract
	{
		private QueryGroupBP _QueryGroupBP;

		#region Parent Function Overrides
		// This section has overridable, parent methods to help you implement your functionality.

		/// <summary>
		/// This specifies the name of the service file and the Service DAL to be used 
		/// </summary>
		private void RG_SetParentProperties()
		{
			ap_ServiceDalTypeFullName = "NORSAVAN.QueryConditionBusinessProcess.ServiceProxy.QueryConditionDALServiceContractClient";
			ap_DirectAccessDalType = typeof(NORSAVAN.QueryConditionDataAccessLayer.QueryConditionDALForSQL);
			ap_SvcName = "QueryConditionDAL.svc";
		}

		#region Framework Calls Overridden Methods - Highest Priority Items
		/* 
		 * These commands are automatically used when processing a command.
		 * They are abstracted so these functions can be changed in different implementations.
		 * 
		 * Do not change the command, just the function body.
		 * 
		 * To do a stand alone function that needs to have special behavior, do not alter these abstracted commands.
		 * 
		 * */

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnDalObjectInitialized()
		{
		}

		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
			string commandId = inputArgs.ap_CommandID;

			return base.am_ProcessRequest(inputArgs);
		}
        #endregion

        #region Normal Framework Calls


        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            var record = inputArgs.ap_InputEntity as AB_QueryConditionEntity;
            AB_InsertReturnArgs result = base.am_Insert(inputArgs);
            if (result.ap_IsSuccess)
            {
                var cond = result.ap_OutputEntity as AB_QueryConditionEntity;
                var condId = cond.QueryConditionID;
                foreach (AB_QueryGroupEntity group in record.QueryGroups)
                {
                    group.QueryConditionID = condId;
                    AB_InsertReturnArgs groupResult = QueryGroupBP.am_Insert(new AB_InsertInputArgs<AB_QueryGroupEntity>(group, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken) { ap_TransactionObject = inputArgs.ap_TransactionObject });
                    if (!groupResult.ap_IsSuccess)
                    {
                        result.ap_Messages.AddRange(groupResult.ap_Messages);
                        result.ap_ReturnCode = groupResult.ap_ReturnCode;
                    }
                }
            }
            return result;
        }

        public QueryGroupBP QueryGroupBP
        {
            get
            {
                if (_QueryGroupBP == null)
                {
                    _QueryGroupBP = new QueryGroupBP();
                }
                return _QueryGroupBP;
            }
            set { _QueryGroupBP = value; }
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            AB_SelectReturnArgs results = base.am_Select(inputArgs);

            if (results.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && inputArgs.ap_View == "GetConditions")
            {
                var records = results.ap_OutputRecords as IEnumerable<AB_QueryConditionEntity>;
                foreach (AB_QueryConditionEntity record in records)
                {
                    List<AB_Message> messages;
                    _GetQueryGroupsForRecord(record, out messages);
                    if (messages.Count > 0)
                    {
                        results.ap_Messages.AddRange(messages);
                    }
                }

                var groups = records.OrderBy(o => o.Sequence).SelectMany(x => x.QueryGroups);
                foreach (AB_QueryGroupEntity group in groups)
                {
                    group.ConditionsInGroup = new ObservableCollection<int?>();
                    foreach (AB_QueryGroupEntity queryGroup in groups.Where(y => y.QueryGroupID == group.QueryGroupID))
                    {
                        if (!group.ConditionsInGroup.Contains(queryGroup.QueryConditionID))
                            group.ConditionsInGroup.Add(queryGroup.QueryConditionID);
                    }
                }

            }
            return results;
        }

        #endregion

        #region Fetch
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            AB_FetchReturnArgs results = base.am_Fetch(fetchInputArgs);

            return results;
        }
        #endregion
        #endregion

        private void _GetQueryGroupsForRecord(AB_QueryConditionEntity record, out List<AB_Message> messages)
        {
            messages = new List<AB_Message>();
            AB_QueryGroupEntity queryGroupEntity = new AB_QueryGroupEntity() { QueryConditionID = record.QueryConditionID };
            AB_Query query = queryGroupEntity.am_BuildDefaultQuery();
            query.am_AddOrderBy(AB_QueryGroupEntity.QueryGroupIDProperty.ap_PropertyName, Sequence.Ascending);
            AB_SelectInputArgs getQueryGroupsArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs("GetGroups", AB_SearchMethods.SearchDatabase, queryGroupEntity, int.MaxValue);
            getQueryGroupsArgs.ap_Query = query;
            var result = QueryGroupBP.am_Select(getQueryGroupsArgs);
            if (result.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                record.QueryGroups = result.ap_OutputRecords as ObservableCollection<AB_QueryGroupEntity>;
                return;
            }
            messages = result.ap_Messages;
        }


        public AB_PermDeleteReturnArgs DeleteQueryConditions(int? QueryID, AB_Transaction TransactionObject, string UserID, string Password)
        {
            var results = new AB_PermDeleteReturnArgs(AB_ReturnCodes.OK.ToString(), new List<AB_Message>());
            AB_QueryConditionEntity record = new AB_QueryConditionEntity() { QueryID = QueryID };
            AB_SelectReturnArgs _getConditionsResults = am_Select(new AB_SelectInputArgs<AB_QueryConditionEntity>("GetConditions", AB_SearchMethods.SearchDatabase, record, null, int.MaxValue)
            {
                ap_TransactionObject = TransactionObject
            });
            if (_getConditionsResults.ap_IsSuccess)
            {
                IEnumerable<AB_QueryConditionEntity> conditions = _getConditionsResults.ap_OutputRecords.Cast<AB_QueryConditionEntity>();
                foreach (AB_QueryGroupEntity group in conditions.SelectMany(x => x.QueryGroups))
                {
                    AB_PermDeleteReturnArgs query_group_deleted_results = QueryGroupBP.am_Delete(new AB_PermDeleteInputArgs<AB_QueryGroupEntity>(group, UserID, Password, "") { ap_TransactionObject = TransactionObject });
                    if (!query_group_deleted_results.ap_IsSuccess)
                    {
                        results.ap_ReturnCode = query_group_deleted_results.ap_ReturnCode;
                        results.ap_Messages.AddRange(query_group_deleted_results.ap_Messages);
                    }
                }

                AB_Query query = record.am_BuildDefaultQuery();
                AB_PermDeleteReturnArgs condition_deleted_results = am_Delete(new AB_PermDeleteInputArgs<AB_QueryConditionEntity>(record, UserID, Password, "") { ap_Query = query, ap_TransactionObject = TransactionObject });
                if (!condition_deleted_results.ap_IsSuccess)
                {
                    results.ap_ReturnCode = condition_deleted_results.ap_ReturnCode;
                    results.ap_Messages.AddRange(condition_deleted_results.ap_Messages);
                }
            }
            else
            {
                results.ap_ReturnCode = _getConditionsResults.ap_ReturnCode;
                results.ap_Messages.AddRange(_getConditionsResults.ap_Messages);
            }
            return results;
        }

    }

}
