/*
 * Manages saved query records together with their child condition and view-field rows, and serves
 * them through a service contract. Inserts, updates and deletes run the parent row and its
 * children in one transaction, committing only when the combined result is still a success and
 * rolling back otherwise. Fetches load the parent through the base class, then fill its conditions
 * (ordered by sequence) and view fields through the two child business processes. Request commands
 * either run a query, which bumps its run statistics through an update that leaves the children
 * alone, or return a fully loaded query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.QueryDataAccessLayer;
using NORSAVAN.QueryConditionBusinessProcess;
using NORSAVAN.QueryViewFieldBusinessProcess;

namespace NORSAVAN.QueryBusinessProcess
{
    /// <summary>
    /// Business process for query entities; the attribute allows, but does not require, ASP.NET
    /// compatibility when hosted as a WCF service.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class QueryBP : AB_FrameworkBusinessObjectProcessBase<AB_QueryEntity>, IQueryBPServiceContract
    {
        /// <summary>
        /// Backing field for the condition process; null until first read or until a caller assigns
        /// one.
        /// </summary>
        private QueryConditionBP _QueryConditionBP = null;
        /// <summary>
        /// Created lazily on first get, so every method in this class shares one instance unless a
        /// caller swaps it through the setter.
        /// </summary>
        public QueryConditionBP QueryConditionBP
        {
            get
            {
                if (_QueryConditionBP == null)
                    _QueryConditionBP = new QueryConditionBP();
                return _QueryConditionBP;
            }
            set
            {
                _QueryConditionBP = value;
            }
        }

        /// <summary>
        /// Backing field for the view-field process, filled lazily like the condition one.
        /// </summary>
        private QueryViewFieldBP _QueryViewFieldBP = null;
        /// <summary>
        /// Same lazy pattern as the condition process; a caller can assign an instance of its own
        /// before use.
        /// </summary>
        public QueryViewFieldBP QueryViewFieldBP
        {
            get
            {
                if (_QueryViewFieldBP == null)
                    _QueryViewFieldBP = new QueryViewFieldBP();
                return _QueryViewFieldBP;
            }
            set
            {
                _QueryViewFieldBP = value;
            }
        }

        /****************************** Extra modification methods ******************************/
        private void RG_SetParentProperties()
        {
            //CUSTOM_REGION_START [Region Name="_SetParentProperties" Description="Customization for method _SetParentProperties."]
            ap_ServiceDalTypeFullName = "NORSAVAN.QueryBusinessProcess.ServiceProxy.QueryDALServiceContractClient";
            // Type used when the data layer is reached directly instead of through the service
            // proxy named above.
            ap_DirectAccessDalType = typeof(QueryDALForSQL);
            ap_SvcName = "QueryDAL.svc";
            //CUSTOM_REGION_END
        }
        /****************************************************************************************/

        protected override void am_SetParentProperties()
        {
            // The framework calls this override to learn which data-access types and service name
            // to use for query records.
            RG_SetParentProperties();
        }

        /// <summary>
        /// Left empty: nothing extra is set up once the data-access object has been created.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {

        }

        /// <summary>
        /// Handles two named commands here and passes every other command ID to the base class
        /// unchanged.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {

            AB_FetchInputArgs<AB_QueryEntity> fetchInputArgs;
            AB_FetchReturnArgs fetchReturnArgs;

            switch (inputArgs.ap_CommandID)
            {
                // Runs a query: fetch it, stamp who ran it and when, raise its run counter, and
                // save.
                case "ADVANCEDQUERYRUN":
                    fetchInputArgs = new AB_FetchInputArgs<AB_QueryEntity>(inputArgs.ap_InputEntity as AB_QueryEntity);
                    fetchInputArgs.ap_UserID = inputArgs.ap_UserID;
                    fetchInputArgs.ap_Password = inputArgs.ap_Password;
                    fetchInputArgs.ap_SecurityToken = inputArgs.ap_SecurityToken;
                    // Calls base.am_Fetch, not this class's override, so conditions and view
                    // fields are not loaded onto the fetched entity.
                    fetchReturnArgs = base.am_Fetch(fetchInputArgs);
                    // Compares against the literal "OK"; a missing output entity is treated like a
                    // failed fetch.
                    if (fetchReturnArgs.ap_ReturnCode == "OK" && fetchReturnArgs.ap_OutputEntity != null)
                    {
                        AB_QueryEntity query = fetchReturnArgs.ap_OutputEntity as AB_QueryEntity;
                        query.LastRunUser = inputArgs.ap_UserID;
                        query.LastRunDatetime = DateTime.Now;
                        // TimeExecuted is nullable; a query never run before goes from null to 0
                        // to 1, while one run 4 times becomes 5.
                        if (query.TimeExecuted == null)
                            query.TimeExecuted = 0;
                        query.TimeExecuted = query.TimeExecuted + 1;
                        // The "UpdateCounts" marker makes am_Update skip deleting and reinserting
                        // children, so the rows stored for this query survive even though the
                        // fetched entity's child collections were not filled.
                        var cbr = am_Update(new AB_UpdateInputArgs<AB_QueryEntity>(query, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken)
                        {
                            ap_MiscellaneousInput = "UpdateCounts"
                        });
                        // The caller gets the update's code and messages along with the entity
                        // holding the new counters, even if the save failed.
                        return new AB_ProcessRequestReturnArgs<AB_QueryEntity>(cbr.ap_ReturnCode, cbr.ap_Messages, query);
                    }
                    else
                    {
                        // On fetch failure the fetch's code and messages are returned with a null
                        // entity; no update is attempted.
                        return new AB_ProcessRequestReturnArgs<AB_QueryEntity>(fetchReturnArgs.ap_ReturnCode,
                            fetchReturnArgs.ap_Messages, (AB_QueryEntity)null);
                    }

                // Returns a query fully loaded, since am_Fetch here is the override that also
                // fills conditions and view fields.
                case "GETQUERYINFO":
                    fetchInputArgs = new AB_FetchInputArgs<AB_QueryEntity>(inputArgs.ap_InputEntity as AB_QueryEntity);
                    fetchInputArgs.ap_UserID = inputArgs.ap_UserID;
                    fetchInputArgs.ap_Password = inputArgs.ap_Password;
                    fetchInputArgs.ap_SecurityToken = inputArgs.ap_SecurityToken;
                    fetchReturnArgs = am_Fetch(fetchInputArgs);
                    return new AB_ProcessRequestReturnArgs<AB_QueryEntity>(fetchReturnArgs.ap_ReturnCode,
                        fetchReturnArgs.ap_Messages, fetchReturnArgs.ap_OutputEntity as AB_QueryEntity);

                // Any other command falls through to the framework's default handling.
                default:
                    return base.am_ProcessRequest(inputArgs);
            }
        }

        /// <summary>
        /// Inserts the query, then each condition and view field under the new QueryID, all in one
        /// transaction.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            AB_InsertReturnArgs insertReturnArgs = null;
            using (AB_Transaction transaction = am_BeginTransaction())
            {
                // Children are read from the input entity, while the new ID comes from the output
                // entity returned by the base insert.
                AB_QueryEntity entity = inputArgs.ap_InputEntity as AB_QueryEntity;
                //Set the transaction onto the BNP Argument
                inputArgs.ap_TransactionObject = transaction;

                // The base insert shares the transaction, so it is undone with the children if
                // anything later fails.
                insertReturnArgs = base.am_Insert(inputArgs);

                if (insertReturnArgs.ap_IsSuccess)
                {
                    // Each child gets the parent's newly assigned ID before insert.
                    var QueryID = (insertReturnArgs.ap_OutputEntity as AB_QueryEntity).QueryID;
                    foreach (AB_QueryConditionEntity record in entity.QueryConditions)
                    {
                        record.QueryID = QueryID;
                        var qryConditionInputArgs = new AB_InsertInputArgs<AB_QueryConditionEntity>(record, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);
                        //Set the transaction onto the BNP Argument
                        qryConditionInputArgs.ap_TransactionObject = transaction;
                        var qryConditionReturnArgs = QueryConditionBP.am_Insert(qryConditionInputArgs);
                        // A failed child insert does not stop the loop; its messages are appended
                        // and its code replaces the overall code, so the last failure's code wins.
                        if (!qryConditionReturnArgs.ap_IsSuccess)
                        {
                            insertReturnArgs.ap_Messages.AddRange(qryConditionReturnArgs.ap_Messages);
                            insertReturnArgs.ap_ReturnCode = qryConditionReturnArgs.ap_ReturnCode;
                        }
                    }

                    foreach (AB_QueryViewFieldEntity record in entity.ViewFields)
                    {
                        record.QueryID = QueryID;
                        var viewFieldInputArgs = new AB_InsertInputArgs<AB_QueryViewFieldEntity>(record, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);
                        //Set the transaction onto the BNP Argument
                        viewFieldInputArgs.ap_TransactionObject = transaction;
                        var viewFieldReturnArgs = QueryViewFieldBP.am_Insert(viewFieldInputArgs);
                        if (!viewFieldReturnArgs.ap_IsSuccess)
                        {
                            insertReturnArgs.ap_Messages.AddRange(viewFieldReturnArgs.ap_Messages);
                            insertReturnArgs.ap_ReturnCode = viewFieldReturnArgs.ap_ReturnCode;
                        }
                    }
                }

                // Checked again because child failures may have overwritten the return code after
                // the first check.
                if (insertReturnArgs.ap_IsSuccess)
                {
                    List<AB_Message> sqlMessages;
                    // Reloads the saved conditions onto the output entity before commit; any load
                    // messages are added to the result without changing the return code.
                    _GetQueryConditionForRecord(insertReturnArgs.ap_OutputEntity as AB_QueryEntity, out sqlMessages);
                    insertReturnArgs.ap_Messages.AddRange(sqlMessages);
                    transaction.am_Commit();
                }
                else
                {
                    // Rolls back the parent and any children already inserted.
                    transaction.am_Rollback();
                }
            }
            return insertReturnArgs;

        }

        /// <summary>
        /// No extra behavior beyond the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            return base.am_Select(inputArgs);
        }

        /// <summary>
        /// Fetches the query, then attaches its conditions and view fields; load failures only add
        /// messages and never change the fetch's return code.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            AB_FetchReturnArgs fetchReturnArgs = base.am_Fetch(fetchInputArgs);

            if (fetchReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                AB_QueryEntity retrievedRecord = fetchReturnArgs.ap_OutputEntity as AB_QueryEntity;
                // A successful fetch with no matching record skips the child loads.
                if (retrievedRecord != null)
                {
                    List<AB_Message> sqlMessages;
                    _GetQueryConditionForRecord(retrievedRecord, out sqlMessages);
                    if (sqlMessages.Count > 0)
                        fetchReturnArgs.ap_Messages.AddRange(sqlMessages);
                    // The same out variable is reused; the condition load's messages were already
                    // copied above.
                    _GetQueryViewFieldForRecord(retrievedRecord, out sqlMessages);
                    if (sqlMessages.Count > 0)
                        fetchReturnArgs.ap_Messages.AddRange(sqlMessages);
                }
            }
            return fetchReturnArgs;
        }

        /// <summary>
        /// Loads a query's conditions with a select on QueryID ordered by Sequence ascending and
        /// assigns them to the record.
        /// </summary>
        private void _GetQueryConditionForRecord(AB_QueryEntity record, out List<AB_Message> messages)
        {
            // Starts empty so callers can check Count and AddRange safely when the select
            // succeeds.
            messages = new List<AB_Message>();

            AB_QueryConditionEntity entityRef = new AB_QueryConditionEntity()
            {
                QueryID = record.QueryID
            };
            // The equality search uses the QueryID set on the reference entity as its filter.
            AB_Query query = entityRef.am_BuildDefaultQuery();
            query.am_AddOrderBy(AB_QueryConditionEntity.SequenceProperty.ap_PropertyName, Sequence.Ascending);
            //SELECT * FROM AB_QUERYCONDITION WHERE QUERYID = Record.QUERYID ORDER BY SEQUENCE

            AB_SelectInputArgs selectInput = AB_SelectInputArgs.am_CreateGenericSelectInputArgs("GetConditions",
                AB_SearchMethods.ByEquality, entityRef, int.MaxValue, false);
            // The built query with its ordering replaces whatever query the generic input args
            // carry.
            selectInput.ap_Query = query;

            AB_SelectReturnArgs selectResults = QueryConditionBP.am_Select(selectInput);

            if (selectResults.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                // If the output records are not that exact collection type, the as cast leaves
                // QueryConditions null.
                record.QueryConditions = selectResults.ap_OutputRecords as ObservableCollection<AB_QueryConditionEntity>;
            }
            else
            {
                // On failure the out parameter becomes the select's own message list rather than a
                // copy, and QueryConditions is left as it was.
                messages = selectResults.ap_Messages;
            }
        }

        /// <summary>
        /// Loads view fields through the child process's per-query lookup and assigns them to the
        /// record.
        /// </summary>
        private void _GetQueryViewFieldForRecord(AB_QueryEntity record, out List<AB_Message> messages)
        {
            messages = new List<AB_Message>();
            AB_SelectReturnArgs selectResults = QueryViewFieldBP.GetViewFieldsForQuery(record.QueryID);
            // Tests ap_IsSuccess here, while the condition loader compares the return code to OK.
            if (selectResults.ap_IsSuccess)
            {
                // A collection of another type makes the as cast set ViewFields to null.
                record.ViewFields = selectResults.ap_OutputRecords as ObservableCollection<AB_QueryViewFieldEntity>;
            }
            else
            {
                messages = selectResults.ap_Messages;
            }
        }

        /// <summary>
        /// Updates the query and, unless the update only records run counts, replaces all its
        /// conditions and view fields inside one transaction.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            AB_UpdateReturnArgs updateReturnArgs = null;
            using (AB_Transaction transaction = am_BeginTransaction())
            {
                AB_QueryEntity entity = inputArgs.ap_InputEntity as AB_QueryEntity;
                //Set the transaction onto the BNP Argument
                inputArgs.ap_TransactionObject = transaction;

                // The parent row is updated first; children are rewritten only if it succeeds.
                updateReturnArgs = base.am_Update(inputArgs);

                // A null marker becomes empty so ToUpper cannot throw; the check then matches
                // "UpdateCounts" in any letter case.
                if (inputArgs.ap_MiscellaneousInput == null) inputArgs.ap_MiscellaneousInput = "";
                if (updateReturnArgs.ap_IsSuccess && inputArgs.ap_MiscellaneousInput.ToUpper() != "UPDATECOUNTS")
                {
                    // Removes every stored condition for this query before reinserting the
                    // incoming set, so the saved conditions end up matching the entity exactly.
                    var deleteQueryConditionReturnArgs = QueryConditionBP.DeleteQueryConditions(entity.QueryID, transaction, inputArgs.ap_UserID, inputArgs.ap_Password);
                    // A failed delete is recorded but the reinserts still run; the final success
                    // check decides whether to roll back.
                    if (!deleteQueryConditionReturnArgs.ap_IsSuccess)
                    {
                        updateReturnArgs.ap_ReturnCode = deleteQueryConditionReturnArgs.ap_ReturnCode;
                        updateReturnArgs.ap_Messages.AddRange(deleteQueryConditionReturnArgs.ap_Messages);
                    }
                    foreach (AB_QueryConditionEntity record in entity.QueryConditions)
                    {
                        record.QueryID = entity.QueryID;
                        // Cleared to 0 because the rows carrying the old IDs were just deleted and
                        // each condition is inserted as a new row.
                        record.QueryConditionID = 0;
                        var qryConditionInputArgs = new AB_InsertInputArgs<AB_QueryConditionEntity>(record, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);
                        //Set the transaction onto the BNP Argument
                        qryConditionInputArgs.ap_TransactionObject = transaction;
                        var qryConditionReturnArgs = QueryConditionBP.am_Insert(qryConditionInputArgs);
                        if (!qryConditionReturnArgs.ap_IsSuccess)
                        {
                            updateReturnArgs.ap_Messages.AddRange(qryConditionReturnArgs.ap_Messages);
                            updateReturnArgs.ap_ReturnCode = qryConditionReturnArgs.ap_ReturnCode;
                        }
                    }

                    var deleteDefinition = new AB_QueryViewFieldEntity() { QueryID = entity.QueryID };
                    // Builds the delete filter from mandatory fields only, so QueryID drives which
                    // view-field rows are removed.
                    var deleteQuery = deleteDefinition.am_BuildDefaultQuery(AB_BuildQueryOptions.MandatoryFieldsOnly);

                    var deleteViewFieldReturnArgs = QueryViewFieldBP.am_Delete(new AB_PermDeleteInputArgs<AB_QueryViewFieldEntity>(deleteDefinition, inputArgs.ap_UserID, inputArgs.ap_Password)
                    {
                        ap_Query = deleteQuery,
                        ap_TransactionObject = transaction
                    });
                    if (!deleteViewFieldReturnArgs.ap_IsSuccess)
                    {
                        updateReturnArgs.ap_ReturnCode = deleteViewFieldReturnArgs.ap_ReturnCode;
                        updateReturnArgs.ap_Messages.AddRange(deleteViewFieldReturnArgs.ap_Messages);
                    }
                    // View fields keep their existing IDs, unlike conditions, and are reinserted
                    // with only QueryID set.
                    foreach (AB_QueryViewFieldEntity record in entity.ViewFields)
                    {
                        record.QueryID = entity.QueryID;

                        var viewFieldInputArgs = new AB_InsertInputArgs<AB_QueryViewFieldEntity>(record, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);
                        //Set the transaction onto the BNP Argument
                        viewFieldInputArgs.ap_TransactionObject = transaction;
                        var viewFieldReturnArgs = QueryViewFieldBP.am_Insert(viewFieldInputArgs);
                        if (!viewFieldReturnArgs.ap_IsSuccess)
                        {
                            updateReturnArgs.ap_Messages.AddRange(viewFieldReturnArgs.ap_Messages);
                            updateReturnArgs.ap_ReturnCode = viewFieldReturnArgs.ap_ReturnCode;
                        }
                    }
                }
                // Any child failure above has replaced the return code, so this decides commit or
                // rollback for parent and children together.
                if (updateReturnArgs.ap_IsSuccess)
                {
                    transaction.am_Commit();
                }
                else
                {
                    transaction.am_Rollback();
                }
            }
            return updateReturnArgs;
        }

        /// <summary>
        /// Deletes the query's conditions, then its view fields, then the query itself, inside one
        /// transaction and a catch-all handler.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            AB_PermDeleteReturnArgs deleteReturnArgs = null;

            try
            {
                // A non-query input gives null here, and reading its QueryID throws, which the
                // catch turns into an error result.
                AB_QueryEntity queryEntity = inputArgs.ap_InputEntity as AB_QueryEntity;

                using (AB_Transaction transaction = am_BeginTransaction())
                {
                    // Children are removed before the parent; their results are checked only after
                    // the base delete.
                    var deleteQueryConditionReturnArgs = QueryConditionBP.DeleteQueryConditions(queryEntity.QueryID, transaction, inputArgs.ap_UserID, inputArgs.ap_Password);

                    var deleteDefinition = new AB_QueryViewFieldEntity() { QueryID = queryEntity.QueryID };
                    var deleteQuery = deleteDefinition.am_BuildDefaultQuery(AB_BuildQueryOptions.MandatoryFieldsOnly);

                    var deleteViewFieldReturnArgs = QueryViewFieldBP.am_Delete(new AB_PermDeleteInputArgs<AB_QueryViewFieldEntity>(deleteDefinition, inputArgs.ap_UserID, inputArgs.ap_Password)
                    {
                        ap_Query = deleteQuery,
                        ap_TransactionObject = transaction
                    });

                    //Set the transaction onto the BNP Argument
                    inputArgs.ap_TransactionObject = transaction;
                    // The base delete runs even when a child delete failed; that failure is folded
                    // in below and causes a rollback.
                    deleteReturnArgs = base.am_Delete(inputArgs);

                    // Child failure codes overwrite the base delete's code; the view-field
                    // failure, checked last, wins if both fail.
                    if (!deleteQueryConditionReturnArgs.ap_IsSuccess)
                    {
                        deleteReturnArgs.ap_ReturnCode = deleteQueryConditionReturnArgs.ap_ReturnCode;
                        deleteReturnArgs.ap_Messages.AddRange(deleteQueryConditionReturnArgs.ap_Messages);
                    }
                    if (!deleteViewFieldReturnArgs.ap_IsSuccess)
                    {
                        deleteReturnArgs.ap_ReturnCode = deleteViewFieldReturnArgs.ap_ReturnCode;
                        deleteReturnArgs.ap_Messages.AddRange(deleteViewFieldReturnArgs.ap_Messages);
                    }

                    if (deleteReturnArgs.ap_IsSuccess)
                    {
                        transaction.am_Commit();
                    }
                    else
                    {
                        transaction.am_Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the full exception at Fatal level with the class and method name before
                // building a result.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Fatal, MethodBase.GetCurrentMethod().Name, e.ToString());
                // Null means the exception came before the base delete returned, so a new error
                // result carries the message.
                if (deleteReturnArgs == null)
                    return AB_PermDeleteReturnArgs.am_CreateErrorReturnArgs(e.Message);
                // Otherwise the existing result is marked as an error and keeps its earlier
                // messages plus the exception message.
                deleteReturnArgs.ap_ReturnCode = AB_ReturnCodes.ER.ToString();
                deleteReturnArgs.ap_Messages.Add(new AB_Message(e.Message));
            }

            return deleteReturnArgs;
        }

    }
}
