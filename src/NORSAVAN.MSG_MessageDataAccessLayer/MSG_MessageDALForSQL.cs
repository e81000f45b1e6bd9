/*
 * Serves message records from SQL through the shared business-object DAL base, and adds two kinds
 * of work on top: user lookups driven by command IDs, and loading each message's parent chain.
 * am_ProcessRequest routes the user commands to GetUsers or GetUsersByReference. Both query a
 * separate UsersDALForSQL instance, and the users found come back as a comma-joined string in the
 * miscellaneous output parameters. am_Select and am_Fetch let the base class run first. When the
 * parents parameter is present, they then send the returned message IDs to the GetMessageParents
 * stored procedure and hand the rows to each message. The data maps are merged once in the static
 * constructor, and each instance points its base at that shared container through
 * am_SetParentProperties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using System.ServiceModel.Activation;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageDataMaps;
using NORSAVAN.UsersDataAccessLayer;
using NORSAVAN.UsersDataEntity;

namespace NORSAVAN.MSG_MessageDataAccessLayer
{
    /// <summary>
    /// Insert, update and permanent delete add nothing here; those overrides forward straight to
    /// the base class.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class MSG_MessageDALForSQL : AB_BusinessObjectDALBaseForSQL<MSG_MessageEntity>, IMessageDALServiceContract
    {
        /// <summary>
        /// Merged map container built once per process in the static constructor and shared by
        /// every instance through RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer DataMapContainer;

        /// <summary>
        /// Message maps that RG_StaticInitialize reads when it merges, so this field must be
        /// assigned before that call.
        /// </summary>
        protected static MSG_MessageMaps MSG_MessageMaps;

        /// <summary>
        /// Depth passed to the parent stored procedure when the caller gives no depth, or one that
        /// int.TryParse rejects; am_GetMessageParents and am_GetMessageChildren always use it.
        /// </summary>
        private const int MAX_DEPTH_DEFAULT = 25;

        /// <summary>
        /// Used when the return-root parameter is missing or is text that bool.TryParse rejects,
        /// such as "yes"; only "true" or "false", in any letter case, override it.
        /// </summary>
        private const bool RETURN_ROOT_MESSAGE_DEFAULT = false;

        static MSG_MessageDALForSQL()
        {
            // The static constructor runs once before the type is first used, and the maps must
            // exist before the merge below reads them.
            MSG_MessageMaps = new MSG_MessageMaps();

            RG_StaticInitialize();
        }

        /// <summary>
        /// Merges the message maps, with no second map set, into the container that all instances
        /// share.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(MSG_MessageMaps, null);
        }

        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = DataMapContainer;
        }

        /// <summary>
        /// Called by the base class to wire in this DAL's maps; delegating to
        /// RG_SetParentProperties points the instance at the static container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        #region Testing related methods ============================================================
        /// <summary>
        /// Checks that the input can be read as a message. It returns an error text for null args,
        /// a missing input entity or an entity of another type, and null when the input is usable,
        /// so callers treat any non-blank result as failure.
        /// </summary>
        private string _PRTesting(AB_ProcessRequestInputArgs InputArgs)
        {
            if (InputArgs == null)
            {
                const string returnString = "The args that were passed came through as NULL";
                return returnString;
            }

            AB_BusinessObjectEntityBase inputEntity = InputArgs.ap_InputEntity;

            if (inputEntity == null)
            {
                const string returnString = "The args did not contain an Input entity";
                return returnString;
            }

            if (!(inputEntity is MSG_MessageEntity))
            {
                string returnString = String.Format("MSG_MessageEntity type mismatch. Cannot convert input entity to the expected type. Given: {0}, Expected: {1}", inputEntity.GetType().FullName, typeof(MSG_MessageEntity).FullName);
                return returnString;
            }

            return null;
        }
        #endregion Testing related methods

        /// <summary>
        /// Handles five custom command IDs here and passes every other command to the base class
        /// unchanged. For these commands the record set is null, and the values found travel in
        /// ap_MiscellaneousOutputParameters.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "GETSENDINGUSER":
                case "GETRECIPIENTUSERS":
                case "GETALLUSERS":
                case "GETUSERSBYREF":
                    {
                        // The check runs before the cast below, so Message is non-null afterwards
                        // for these four commands.
                        string testString = _PRTesting(InputArgs);
                        List<AB_Message> testMessages = new List<AB_Message>();

                        if (!string.IsNullOrWhiteSpace(testString))
                        {
                            Logger.Default.am_WriteLog("MessageDALForSQL", AB_LogLevel.Error, "am_ProcessRequest", testString);
                            AB_Message errorMessage = new AB_Message(testString);
                            testMessages.Add(errorMessage);

                            return new AB_ProcessRequestReturnArgs<MSG_MessageEntity>("ER", testMessages, null);
                        }

                        // GETALLUSERS collects both the sender and the recipients. For example,
                        // sender "ann" with recipients "bob" and "ann" gives the list ann, bob,
                        // ann, which GetUsers reduces to two distinct names.
                        bool allUsers = InputArgs.ap_CommandID == "GETALLUSERS";
                        MSG_MessageEntity Message = InputArgs.ap_InputEntity as MSG_MessageEntity;

                        AB_SelectReturnArgs retVal;
                        // The reference lookup ignores sender and recipients and uses only the
                        // message's ReferenceName and ReferenceKey.
                        if (InputArgs.ap_CommandID == "GETUSERSBYREF")
                        {
                            string referenceName = Message.ReferenceName;
                            string referenceKey = Message.ReferenceKey;

                            retVal = GetUsersByReference(referenceName, referenceKey);
                        }
                        else
                        {
                            var users = new List<string>();

                            if (allUsers || InputArgs.ap_CommandID == "GETSENDINGUSER")
                            {
                                users.Add(Message.SenderUserName);
                            }
                            if (allUsers || InputArgs.ap_CommandID == "GETRECIPIENTUSERS")
                            {
                                users.AddRange(Message.RecipientUsernames);
                            }

                            retVal = GetUsers(users.ToArray());
                        }

                        // A failed user query returns ER with the query's own messages and no
                        // records.
                        if (!retVal.ap_IsSuccess)
                        {
                            var errorRetCode = AB_ReturnCodes.ER.ToString();
                            return new AB_ProcessRequestReturnArgs<MSG_MessageEntity>(errorRetCode, retVal.ap_Messages, null);
                        }

                        var userNames = new List<string>();
                        // Keeps each UserID once, in the order found, and skips records that are
                        // not UsersEntity, so two rows for "ann" yield "ann" once. An empty result
                        // gives an empty USERS value with code OK.
                        foreach (var user in retVal.ap_OutputRecords)
                        {
                            UsersEntity userEntry = user as UsersEntity;
                            if (userEntry != null && !userNames.Contains(userEntry.UserID))
                            {
                                userNames.Add(userEntry.UserID);
                            }
                        }

                        var goodRetCode = AB_ReturnCodes.OK.ToString();
                        return new AB_ProcessRequestReturnArgs<MSG_MessageEntity>(goodRetCode, new List<AB_Message>(), null)
                        {
                            ap_MiscellaneousOutputParameters = new Dictionary<string, string>
                        {
                            { "USERS", String.Join(", ", userNames) }
                        }
                        };
                    }

                case "GETUSERIDS":
                    {
                        // USERNAMES is a comma-separated list; "ann, bob" splits into "ann" and "
                        // bob", and trimming gives "ann" and "bob".
                        var userNames = InputArgs.am_GetMiscParam("USERNAMES");

                        Logger.Default.am_WriteLog("MSG_MessageDALForSQL", AB_LogLevel.Trace, "am_ProcessRequest => GETUSERIDS", userNames);

                        var userNameArray = userNames.Split(',').Select(u => u.Trim()).ToArray();
                        var retVal = GetUsers(userNameArray);

                        if (!retVal.ap_IsSuccess)
                        {
                            var errorRetCode = AB_ReturnCodes.ER.ToString();
                            return new AB_ProcessRequestReturnArgs<MSG_MessageEntity>(errorRetCode, retVal.ap_Messages, null);
                        }

                        var userIds = new List<string>();
                        // Users whose UserIDID has no value are dropped. Each kept user becomes
                        // "guid|username", duplicates are removed, and the pairs are joined with
                        // ", " under USERIDS.
                        foreach (var user in retVal.ap_OutputRecords)
                        {
                            UsersEntity userEntry = user as UsersEntity;
                            if (userEntry != null)
                            {
                                if (userEntry.UserIDID.HasValue)
                                {
                                    var guidStr = userEntry.UserIDID.Value.ToString();
                                    var username = userEntry.UserID;
                                    var guidUserStr = $"{guidStr}|{username}";
                                    if (!userIds.Contains(guidUserStr))
                                    {
                                        userIds.Add(guidUserStr);
                                    }
                                }
                            }
                        }

                        var goodRetCode = AB_ReturnCodes.OK.ToString();
                        return new AB_ProcessRequestReturnArgs<MSG_MessageEntity>(goodRetCode, new List<AB_Message>(), null)
                        {
                            ap_MiscellaneousOutputParameters = new Dictionary<string, string>
                        {
                            { "USERIDS", String.Join(", ", userIds) }
                        }
                        };
                    }

                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            return base.am_Insert(inputArgs);
        }

        /// <summary>
        /// Runs the normal select. Only when it succeeded and the caller set the parents parameter,
        /// it attaches the parent chain of every returned message, using one stored procedure call
        /// for all of them.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            var retVal = base.am_Select(inputArgs);
            if (retVal.ap_IsSuccess && inputArgs.am_HasMiscParam(Statics.GetMessageParents_Param))
            {
                int maxDepth;
                // A missing or non-numeric max depth, such as "deep", falls back to 25, while "3"
                // gives 3.
                if (!int.TryParse(inputArgs.am_GetMiscParam(Statics.GetMessageParents_Param_MaxDepth), out maxDepth))
                {
                    maxDepth = MAX_DEPTH_DEFAULT;
                }

                bool returnRootMessage;
                if (!bool.TryParse(inputArgs.am_GetMiscParam(Statics.GetMessageParents_Param_ReturnRootMessage), out returnRootMessage))
                {
                    returnRootMessage = RETURN_ROOT_MESSAGE_DEFAULT;
                }

                // The base result is taken in its generic message form, and every returned message
                // needs a MessageId value because .Value is read for each one.
                var result = retVal as AB_SelectReturnArgs<MSG_MessageEntity>;
                var retMessages = result.ap_RecordSet;

                // The IDs are enumerated lazily, when _CreateMessageIdsDataTable builds the table
                // from them.
                var messageIds = retMessages.Select(m => m.MessageId.Value);
                var parentsResult = _ExecuteStoredProcedureAsSelect("GetMessageParents", messageIds, maxDepth, returnRootMessage);
                var retParents = parentsResult.ap_RecordSet;

                // Each message receives the full set of parent rows returned for all the IDs, not
                // only its own.
                foreach (var m in retMessages)
                {
                    m.PopulateMessageWithParents(retParents);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Works like am_Select for a single fetched entity: its one ID is sent as a one-row table,
        /// and the parent rows are given to that entity.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs inputArgs)
        {
            var retVal = base.am_Fetch(inputArgs);

            if (retVal.ap_IsSuccess && inputArgs.am_HasMiscParam(Statics.GetMessageParents_Param))
            {
                int maxDepth;
                if (!int.TryParse(inputArgs.am_GetMiscParam(Statics.GetMessageParents_Param_MaxDepth), out maxDepth))
                {
                    maxDepth = MAX_DEPTH_DEFAULT;
                }

                bool returnRootMessage;
                if (!bool.TryParse(inputArgs.am_GetMiscParam(Statics.GetMessageParents_Param_ReturnRootMessage), out returnRootMessage))
                {
                    returnRootMessage = RETURN_ROOT_MESSAGE_DEFAULT;
                }

                var result = retVal as AB_FetchReturnArgs<MSG_MessageEntity>;
                var retMessage = result.ap_FetchedEntity;

                var parentsResult = _ExecuteStoredProcedureAsSelect("GetMessageParents", new List<Guid> { retMessage.MessageId.Value }, maxDepth, returnRootMessage);
                var retParents = parentsResult.ap_RecordSet;

                retMessage.PopulateMessageWithParents(retParents);
            }

            return retVal;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            return base.am_Update(inputArgs);
        }

        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs inputArgs)
        {
            return base.am_PermDeleteEntity(inputArgs);
        }

        /// <summary>
        /// Builds one OR group of UserID = name clauses over the non-blank, distinct names and runs
        /// it through a new UsersDALForSQL. For example, "ann", " ", "ann", "bob" gives UserID =
        /// ann OR UserID = bob. The result is returned as is. Failures log the joined message texts
        /// at Error, and successes log the record count at Trace, each with the users assembly
        /// location appended.
        /// </summary>
        public AB_SelectReturnArgs GetUsers(params string[] usernames)
        {
            var entity = new UsersEntity();
            var qry = entity.am_BuildDefaultQuery();

            var clauses = usernames.Where(u => !string.IsNullOrWhiteSpace(u))
                                   .Distinct()
                                   .Select(u => new AB_QueryWhereClause(UsersEntity.UserIDProperty.ap_PropertyName, "=", u) { ap_ValidateWhereClause = false })
                                   .ToList();
            var clause = new AB_QueryWhereClause(clauses, "OR");
            qry.am_AddWhereClause(clause, true);

            AB_BusinessObjectDALBase usersDAL = new UsersDALForSQL();
            AB_SelectInputArgs<UsersEntity> args = new AB_SelectInputArgs<UsersEntity>(entity, null, null, null)
            {
                ap_Query = qry
            };

            var usersSelect = usersDAL.am_Select(args);

            if (!usersSelect.ap_IsSuccess)
            {
                var responseMessage = string.Join(", ", usersSelect.ap_Messages.Select(m => m.Text).ToArray());
                var location = typeof(UsersEntity).Assembly.CodeBase;
                responseMessage += " " + location;
                Logger.Default.am_WriteLog("MSG_MessageDALForSQL", AB_LogLevel.Error, "GetUsers", responseMessage);
            }
            else
            {
                var responseMessage = $"Successfully retrieved Users for the given Usernames. Users: {usersSelect.ap_OutputRecords.Count}";
                var location = typeof(UsersEntity).Assembly.CodeBase;
                responseMessage += " " + location;
                Logger.Default.am_WriteLog("MSG_MessageDALForSQL", AB_LogLevel.Trace, "GetUsers", responseMessage);
            }

            return usersSelect;
        }

        /// <summary>
        /// Passes a UsersEntity carrying only the reference name and key to the users DAL, with no
        /// explicit query, so any filtering comes from how that DAL reads the entity. Logging
        /// follows the same pattern as GetUsers.
        /// </summary>
        public AB_SelectReturnArgs GetUsersByReference(string referenceName, string referenceKey)
        {
            var entity = new UsersEntity() { ReferenceName = referenceName, ReferenceKey = referenceKey };
            AB_BusinessObjectDALBase usersDAL = new UsersDALForSQL();

            AB_SelectInputArgs<UsersEntity> args = new AB_SelectInputArgs<UsersEntity>(entity, null, null, null);
            var usersSelect = usersDAL.am_Select(args);

            if (!usersSelect.ap_IsSuccess)
            {
                var responseMessage = string.Join(", ", usersSelect.ap_Messages.Select(m => m.Text).ToArray());
                var location = typeof(UsersEntity).Assembly.CodeBase;
                responseMessage += " " + location;
                Logger.Default.am_WriteLog("MSG_MessageDALForSQL", AB_LogLevel.Error, "GetUsersByReference", responseMessage);
            }
            else
            {
                var responseMessage = $"Successfully retrieved Users for the given Usernames. Users: {usersSelect.ap_OutputRecords.Count}";
                var location = typeof(UsersEntity).Assembly.CodeBase;
                responseMessage += " " + location;
                Logger.Default.am_WriteLog("MSG_MessageDALForSQL", AB_LogLevel.Trace, "GetUsersByReference", responseMessage);
            }

            return usersSelect;
        }

        /// <summary>
        /// Uses the default depth of 25 and leaves the root message out.
        /// </summary>
        public AB_SelectReturnArgs<MSG_MessageEntity> am_GetMessageParents(IEnumerable<Guid> childMessageIds)
        {
            return _ExecuteStoredProcedureAsSelect("GetMessageParents", childMessageIds, MAX_DEPTH_DEFAULT, false);
        }

        /// <summary>
        /// Same call shape as am_GetMessageParents but runs GetMessageChildren, so that procedure
        /// receives the same three parameters.
        /// </summary>
        public AB_SelectReturnArgs<MSG_MessageEntity> am_GetMessageChildren(IEnumerable<Guid> rootMessageIds)
        {
            return _ExecuteStoredProcedureAsSelect("GetMessageChildren", rootMessageIds, MAX_DEPTH_DEFAULT, false);
        }

        /// <summary>
        /// Sends the IDs as a one-column table parameter, together with MaxDepth and a
        /// ReturnRootMessage flag. It runs the procedure as a reader and copies the returned
        /// records, messages, output parameters, transaction object and user state into select
        /// return args. The count is the record set size, or 0 when the procedure returned no
        /// record set.
        /// </summary>
        private AB_SelectReturnArgs<MSG_MessageEntity> _ExecuteStoredProcedureAsSelect(string storedProcedureName, IEnumerable<Guid> messageIds, int maxDepth = 25, bool returnRootMessage = false)
        {
            var messageIdsTable = _CreateMessageIdsDataTable(messageIds);

            var interpreter = _GetInterpreter();

            DbParameter messageIdsParm = interpreter.am_BuildDbParameter("MessageIds", messageIdsTable);
            DbParameter maxDepthParm = interpreter.am_BuildDbParameter("MaxDepth", maxDepth);
            // The flag goes to the procedure as the text "Y" or "N" rather than as a boolean.
            DbParameter returnRootMessageParm = interpreter.am_BuildDbParameter("ReturnRootMessage", returnRootMessage ? "Y" : "N");

            List<DbParameter> inputParms = new List<DbParameter> { messageIdsParm, maxDepthParm, returnRootMessageParm };

            var callInputArgs = new AB_CallStoredProcedureInputArgs(storedProcedureName, AB_StoredProcedureExecutionMode.ExecuteReader, inputParms);
            callInputArgs.ap_Category = "GETMESSAGEPARENTS";
            var callReturnArgs = base.am_CallStoredProcedure(callInputArgs);

            var retCount = callReturnArgs.ap_RecordSet != null ? callReturnArgs.ap_RecordSet.Count : 0;
            var retReturnCode = callReturnArgs.ap_ReturnCode;
            var retIsBusinessFailure = false;
            var retIsSuccess = false;
            var retExceptionText = string.Empty;
            var retRecordSet = callReturnArgs.ap_RecordSet;
            var retMessages = callReturnArgs.ap_Messages;
            var retVal = new AB_SelectReturnArgs<MSG_MessageEntity>(retCount, retReturnCode, retIsBusinessFailure, retIsSuccess, retExceptionText, retRecordSet)
            {
                ap_Messages = callReturnArgs.ap_Messages,
                ap_MiscellaneousOutputParameters = callReturnArgs.ap_MiscellaneousOutputParameters,
                ap_TransactionObject = callReturnArgs.ap_TransactionObject,
                ap_UserState = callReturnArgs.ap_UserState
            };

            return retVal;
        }

        /// <summary>
        /// Builds the table-valued parameter: one Guid column named MessageId and one row per ID,
        /// in input order. Duplicates are kept, and an empty input gives a table with no rows.
        /// </summary>
        private DataTable _CreateMessageIdsDataTable(IEnumerable<Guid> messageIds)
        {
            var messageIdsTable = new DataTable();
            messageIdsTable.Columns.Add("MessageId", typeof(Guid));

            foreach (var id in messageIds)
            {
                var row = messageIdsTable.NewRow();
                row.SetField(0, id);
                messageIdsTable.Rows.Add(row);
            }

            return messageIdsTable;
        }
    }
}
