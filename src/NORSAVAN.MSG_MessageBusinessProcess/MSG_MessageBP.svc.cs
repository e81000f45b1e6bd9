/*
 * Serves user-to-user messages on top of the framework business-process base. Inserting a message
 * resolves the sender and recipient usernames to numeric user IDs through a GETUSERIDS process
 * request, writes the message and one recipient row per recipient inside one transaction, and
 * commits only after every step succeeds. Selects are routed by misc params and view names to a
 * shared builder that turns usernames into IDs, adds sender or recipient IN filters, a LEFT join
 * for the per-user read flag and distinct counting, then calls the base select. Fetch can mark the
 * message as read for the requesting user, and both select and fetch can attach recipient rows
 * afterwards when the GetMessageRecipients param is present.
 */
using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy;
using NORSAVAN.MSG_MessageDataAccessLayer;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageDataMaps;
using NORSAVAN.MSG_MessageRecipientBusinessProcess;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.UsersDataEntity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.MSG_MessageBusinessProcess
{
    /// <summary>
    /// Business Process for <see cref="MSG_MessageEntity"/>.
    /// <para />This business process is designed to be both a WCF service, 
    /// and a regular business process with direct database access.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class MSG_MessageBP : AB_FrameworkBusinessObjectProcessBase<MSG_MessageEntity>, IMessageBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<MSG_MessageEntity>
    {
        /// <summary>
        /// Points the base at its data-access layer: the full type name of the generated service
        /// client for remote calls, the SQL DAL type for direct database access, and the service
        /// endpoint file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.MessageDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(MSG_MessageDALForSQL);
            this.ap_SvcName = "MSG_MessageDAL.svc"; // This name comes from the auto-generated DAL assembly. 
        }
        
        /// <summary>
        /// Base hook for DAL configuration; applies the shared DAL settings and then sets the
        /// service override key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// No extra setup is needed once the DAL object exists.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            // Every command ID falls through to the base handler, including the GETUSERIDS and
            // GETUSERSBYREF requests this class sends to itself; custom commands would be added as
            // cases above the default.
            switch (inputArgs.ap_CommandID)
            {
                default:  // Execute Standards ProcessRequest
                    return base.am_ProcessRequest(inputArgs);
            }
        }

        /// <summary>
        /// Inserts a message plus its recipient rows as one unit. Every early return happens before
        /// the commit, so the message row written by base.am_Insert is left uncommitted when a
        /// later step fails. An exception anywhere is caught and turned into an ERROR result.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            try
            {
                Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Begin Operation");
                using (AB_Transaction vouterTransaction = base.am_BeginTransaction())
                {
                    // Attaching the transaction here puts base.am_Insert in it, and the recipient
                    // inserts receive these args through am_InitializeWith.
                    inputArgs.ap_TransactionObject = vouterTransaction;

                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Message Extract");
                    var sendingUsername = inputArgs.ap_UserID;
                    var messageToInsert = inputArgs.ap_InputEntity as MSG_MessageEntity;
                    // Lazy query, evaluated once for the lookup list and again for the recipient
                    // loop. Union runs before trimming, so Distinct after Trim removes whitespace
                    // variants: Recipients ["u1"] and RecipientUsernames [" u1", "u2"] union to
                    // "u1", " u1", "u2", trim to "u1", "u1", "u2" and end as "u1", "u2". Case
                    // variants survive Distinct here but are matched case-insensitively later.
                    var relevantUsernames =  messageToInsert.Recipients.Select(r => r.RecipientUsername).Union(messageToInsert.RecipientUsernames).Select(r => r.Trim()).Distinct();
                    
                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Relevent ID Fetch");
                    // Copies the usernames into a concrete list with the sender appended last, so
                    // one GETUSERIDS request resolves the sender and the recipients together; a
                    // sender who is also a recipient is sent twice.
                    var addedLogicbecauseServiceContractClientCachesVarables = new List<string>(relevantUsernames) { sendingUsername };
                    var relevantUsers = _GetRelevantUserIDs(addedLogicbecauseServiceContractClientCachesVarables.ToArray());

                    // Only the return code is checked here; an OK result that lacks some users is
                    // caught by the per-user lookups below.
                    if (relevantUsers.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                    {
                        return new AB_InsertReturnArgs<MSG_MessageEntity>(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message>
                        {
                            new AB_Message("Could not retrieve UsersEntity for the User attempting to send a message. Message cannot be sent.")
                        }.Concat(relevantUsers.ap_Messages).ToList());
                    }

                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Set Sender");
                    // Case-insensitive match on the username. SingleOrDefault returns null for no
                    // match but throws for two matches, and that exception lands in the catch
                    // block as an ERROR result.
                    var senderUser = relevantUsers.ap_RecordSet.SingleOrDefault(u => string.Equals(u.UserID, sendingUsername, StringComparison.InvariantCultureIgnoreCase));
                    if (senderUser == null)
                    {
                        return new AB_InsertReturnArgs<MSG_MessageEntity>(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message>
                        {
                            new AB_Message($"The system was able to query the Users table for records, but could not find any matching UsersEntity record for the given Sender ID ({sendingUsername}). Reason: {(relevantUsers.ap_OutputRecords.Count > 1 ? "More than one record found with the given ID, which should be impossible." : relevantUsers.ap_OutputRecords.Count == 0 ? "No records found with the given ID." : "Unknown Reason")}")
                        });
                    }

                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Set Recipients");
                    var recipients = new List<UsersEntity>();
                    // Each distinct recipient username must match exactly one resolved user. The
                    // first one that matches none or several stops the insert before anything is
                    // written.
                    foreach (var recipientUser in relevantUsernames)
                    {
                        var lrecipient = relevantUsers.ap_RecordSet.Where(u => string.Equals(u.UserID, recipientUser, StringComparison.InvariantCultureIgnoreCase)).ToList();
                        if (lrecipient.Count != 1)
                        {
                            var errorMsg = $"The system was able to query the Users table for records, but could not find any matching UsersEntity record for the given Recipient ID ({recipientUser}). Reason: {(lrecipient.Count > 1 ? "More than one record found with the given ID, which should be impossible." : lrecipient.Count == 0 ? "No records found with the given ID." : "Unknown Reason")}";
                            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), errorMsg);
                            return new AB_InsertReturnArgs<MSG_MessageEntity>(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message> {
                                new AB_Message(errorMsg)
                            });
                        }
                        recipients.Add(lrecipient[0]);
                    }
                    
                    // Required to perform Message insert
                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Insert Setup");
                    // Must run before the attachment lookup, because that lookup keys on MessageId
                    // and this step is what guarantees the ID has a value.
                    _SetupMessageForInsert(messageToInsert, senderUser, inputArgs);

                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Load Attachments");
                    // Attachments are looked up under the message ID's string form; if the lookup
                    // fails, HasAttachments keeps whatever value the caller sent.
                    var messageAttachments = _GetDocumentsForRecord(inputArgs.ap_ModuleNumber, messageToInsert.MessageId.ToString());
                    if (messageAttachments.ap_IsSuccess)
                    {
                        messageToInsert.HasAttachments = messageAttachments.ap_RecordSet.Count > 0;
                    }
                    
                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Insert");
                    // Inserts the message row through the base, using the transaction on
                    // inputArgs; a null or failed result is handed back as is, before the commit.
                    var outcome = base.am_Insert(inputArgs);
                    if (outcome == null || !outcome.ap_IsSuccess)
                    {
                        return outcome;
                    }

                    // If successful, also perform MessageRecipient inserts to complete process
                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Outcome Parsing");
                    var msgInserted = outcome.ap_OutputEntity as MSG_MessageEntity;
                    // Recipient rows need the stored MessageId, so a result without one is
                    // reported as an error and the transaction is left uncommitted.
                    if (msgInserted == null || !msgInserted.MessageId.HasValue || !msgInserted.MessageId.HasValue)
                    {
                        outcome.ap_ReturnCode = AB_ReturnCodes.ERROR.ToString();
                        outcome.ap_Messages.Add(new AB_Message("Message inserted successfully, but no MessageId was returned. Cannot insert MessageRecipient records, so all changes to [Messages] will be rolled back."));
                        return outcome;
                    }

                    Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, nameof(am_Insert), "Before Recipient Generation");
                    // Writes one MessageRecipient row per resolved recipient; the sender gets no
                    // row unless also listed as a recipient. On failure the recipient errors are
                    // appended to the message result and the commit is skipped.
                    if (!_InsertMessageRecipients(msgInserted, recipients, inputArgs, out List<string> recipientInsertErrors))
                    {
                        outcome.ap_ReturnCode = AB_ReturnCodes.ERROR.ToString();
                        outcome.ap_Messages.Add(new AB_Message("Message inserted successfully, but there was a problem creating MessageRecipient records. All changes to the [Messages] and [MessageRecipients] table will be rolled back."));
                        outcome.ap_Messages.AddRange(recipientInsertErrors.Select(m => new AB_Message(m)));
                        return outcome;
                    }

                    // The commit happens only here, after the message and every recipient row
                    // succeeded.
                    vouterTransaction.am_Commit();
                    return outcome;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is both logged as FATAL and
                // returned to the caller.
                string errorMessage = ex.ToString();
                Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.FATAL, nameof(am_Insert), errorMessage);
                return new AB_InsertReturnArgs<MSG_MessageEntity>(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message>
                {
                    new AB_Message(errorMessage)
                });
            }
        }

        // Returns the IDs of given users in the order in which the users were given.
        private AB_SelectReturnArgs<UsersEntity> _GetRelevantUserIDs(params string[] usernames)
        {
            // Asks this business process to run GETUSERIDS with the usernames joined into one
            // USERNAMES param; for example, ["u1", "u2"] becomes "u1, u2".
            var idsQuery = new AB_ProcessRequestInputArgs<MSG_MessageEntity>
            {
                ap_CommandID = "GETUSERIDS"
            };
            idsQuery.am_AddMiscParam("USERNAMES", string.Join(", ", usernames));

            var outcomeData = this.am_ProcessRequest(idsQuery);
            // Diagnostic summary of the raw result (null and success state, first record type,
            // messages) plus the location of the assembly UsersEntity was loaded from, written at
            // INFO level.
            string outcomeErrorContent = $"IsNull: {outcomeData == null}, IsSuccess: {outcomeData != null && outcomeData.ap_IsSuccess}, HasRecords: {outcomeData != null && outcomeData.ap_OutputRecords != null && outcomeData.ap_OutputRecords.Count > 0}, RecordType: {(outcomeData != null && outcomeData.ap_OutputRecords != null && outcomeData.ap_OutputRecords.Count > 0 ? outcomeData.ap_OutputRecords[0].GetType().ToString() : "NULL")}, SameUserType: {outcomeData != null && outcomeData.ap_OutputRecords != null && outcomeData.ap_OutputRecords.Count > 0 && outcomeData.ap_OutputRecords[0].GetType() == typeof(UsersEntity)}, Messages: {(outcomeData != null ? string.Join(", ", outcomeData.ap_Messages.Select(m => m.Text)) : "NULL")}";
            string ourAsmURI = typeof(UsersEntity).Assembly.CodeBase;
            outcomeErrorContent += " " + ourAsmURI;
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", outcomeErrorContent);

            // Process command results into a list of UsersEntity IDs.
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "Before ExtractUserIDs");
            // User records come from the USERIDS output parameter, not from the result's output
            // records.
            List<UsersEntity> userIDsList = _ExtractUserIDs(outcomeData);
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "After ExtractUserIDs");

            // Convert List result from Query into Select Return Args, so that calling methods have more specific query results. 
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "Before New Args");
            // Repackages the result as typed select args. The return code and messages are carried
            // over from the process request, and the record set holds only the parsed users, so
            // callers can search ap_RecordSet by username.
            var comparativeOutcome = new AB_SelectReturnArgs<UsersEntity>();
            comparativeOutcome.ap_ReturnCode = outcomeData.ap_ReturnCode;
            comparativeOutcome.ap_RecordSet = new ObservableCollection<UsersEntity>();
            comparativeOutcome.ap_Messages = new List<AB_Message>();
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "After New Args");
            
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "Before Entity Copy");
            foreach (var ue in userIDsList)
            {
                comparativeOutcome.ap_RecordSet.Add(ue);
            }
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "After Entity Copy");

            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "Before Messages Copy");
            if (outcomeData.ap_Messages != null)
            {
                foreach (var m in outcomeData.ap_Messages)
                {
                    comparativeOutcome.ap_Messages.Add(m);
                }
            }
            Logger.Default.am_WriteLog(nameof(MSG_MessageBP), AB_LogLevel.INFO, "_GetRelevantUsers", "After Messages Copy");
            return comparativeOutcome;
        }

        /// <summary>
        /// Parses USERIDS, a comma-separated list of "id|username" pairs. For "12|u1, 7|u2", the
        /// entries trim to "12|u1" and "7|u2" and yield users (12, u1) and (7, u2). A missing
        /// dictionary or key gives an empty list. Entries without exactly two parts, or with a
        /// non-integer ID, are skipped without an error.
        /// </summary>
        private List<UsersEntity> _ExtractUserIDs(AB_ReturnArgsBase retArgs)
        {
            var users = new List<UsersEntity>();
            if (retArgs.ap_MiscellaneousOutputParameters == null || !retArgs.ap_MiscellaneousOutputParameters.ContainsKey("USERIDS"))
            {
                return users;
            }
            var userIDsString = retArgs.ap_MiscellaneousOutputParameters["USERIDS"];
            // Only whole entries are trimmed, so whitespace after the '|' stays part of the
            // username.
            var userIDsStringArray = userIDsString.Split(',').Select(u => u.Trim());
            foreach (var simpleUser in userIDsStringArray)
            {
                var userParts = simpleUser.Split('|');
                if (userParts.Count() == 2)
                {
                    if (int.TryParse(userParts[0], out int idVal))
                    {
                        var username = userParts[1];
                        var ue = new UsersEntity
                        {
                            UserIDID = idVal,
                            UserID = username
                        };
                        users.Add(ue);
                    }
                }
            }
            return users;
        }

        /// <summary>
        /// Finds documents attached to a message. It builds an attachment key from the type
        /// "Messages", the module number and the record key, then runs it through the framework
        /// data BP's attachment select with the GETDOCUMENTS misc input.
        /// </summary>
        private AB_SelectReturnArgs<AB_AttachmentEntity> _GetDocumentsForRecord(int moduleNumber, string fileObjectKey)
        {
            var recordLink = new AB_AttachmentEntity
            {
                AttachmentType = "Messages",
                ModuleNumber = moduleNumber,
                FileObjectKey = fileObjectKey
            };
            var selectAttachmentsQuery = new AB_SelectInputArgs<AB_AttachmentEntity>("FWAT", recordLink)
            {
                ap_MiscellaneousInput = "GETDOCUMENTS"
            };
            var bp = new AB_FrameworkDataBP();
            return bp.am_SelectAttachmentService(selectAttachmentsQuery);
        }

        /// <summary>
        /// Fills the fields the insert needs: a new GUID only when the caller sent no MessageId,
        /// the NORMAL message type, and the sender's numeric user ID, which overwrites any sender
        /// ID the caller set.
        /// </summary>
        private void _SetupMessageForInsert(MSG_MessageEntity messageToInsert, UsersEntity userSendingMessage, AB_InsertInputArgs inputArgs)
        {
            if (!messageToInsert.MessageId.HasValue)
            {
                messageToInsert.MessageId = Guid.NewGuid();
            }
            messageToInsert.MessageType = AB_UserMessageType.NORMAL.ToString();
            messageToInsert.SenderUserId = userSendingMessage.UserIDID;
        }

        /// <param name="recipientInsertErrors">List of errors pulled from ap_Messages in the resulting InsertReturnArgs from inserting into the MessageRecipient table.</param>
        private bool _InsertMessageRecipients(MSG_MessageEntity insertedMessage, List<UsersEntity> recipients, AB_InsertInputArgs inputArgs, out List<string> recipientInsertErrors)
        {
            List<string> errorMessages = new List<string>();
            
            var mrBP = new MSG_MessageRecipientBP();
            foreach (var recipient in recipients)
            {
                var recipientId = recipient.UserIDID;
                if (recipientId.HasValue)
                {
                    var outcome = _InsertMessageRecipient(mrBP, insertedMessage, recipientId.Value, inputArgs);
                    if (!outcome.ap_IsSuccess)
                    {
                        errorMessages.AddRange(outcome.ap_Messages.Select(m => m.Text));
                        recipientInsertErrors = errorMessages;
                        return false;
                    }
                }
            }

            recipientInsertErrors = errorMessages;
            return true;
        }

        /// <summary>
        /// Builds an unread recipient row for the message and the recipient ID, initializes its
        /// args from the original insert args, and casts the result with as, so a result of another
        /// type comes back as null.
        /// </summary>
        private AB_InsertReturnArgs<MSG_MessageRecipientEntity> _InsertMessageRecipient(MSG_MessageRecipientBP recipientBP, MSG_MessageEntity insertedMessage, int recipientId, AB_InsertInputArgs inputArgs)
        {
            var messageId = insertedMessage.MessageId;
            var iipa = new AB_InsertInputArgs<MSG_MessageRecipientEntity>(new MSG_MessageRecipientEntity
            {
                MessageId = messageId,
                RecipientId = recipientId,
                HasRead = false
            }).am_InitializeWith(inputArgs);
            return recipientBP.am_Insert(iipa) as AB_InsertReturnArgs<MSG_MessageRecipientEntity>;
        }

        private void _InsertMessageAttachments(MSG_MessageEntity messageWithAttachments)
        {
        }

        /// <summary>
        /// Routes a select in this order: the explicit sender or recipient misc flags, then the
        /// MESSAGEINBOX_REFERENCE view when an in-reference name or key is set, then
        /// MESSAGEINBOX_CONTROL, then any other MESSAGEINBOX view, and otherwise the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            AB_SelectReturnArgs outcome = null;

            // The input entity's four reference fields decide which users are involved and whether
            // the reference view applies.
            var searchParam = inputArgs.ap_InputEntity as MSG_MessageEntity;
            var referenceName = searchParam.ReferenceName;
            var referenceKey = searchParam.ReferenceKey;
            var inReferenceToName = searchParam.InReferenceToName;
            var inReferenceToKey = searchParam.InReferenceToKey;

            // Only a value of true counts for these flags, so absent flags leave routing to the
            // view name.
            var selectUsers_AsSenders = inputArgs.am_GetMiscParamAs<bool>("SelectUsers_AsSenders");
            var selectUsers_AsRecipients = inputArgs.am_GetMiscParamAs<bool>("SelectUsers_AsRecipients");

            List<string> onlyFrom = new List<string>();
            // Both reference fields must be non-null to use reference users. A reference lookup
            // that finds nobody leaves the list empty; the message helpers then return null, and
            // that null is passed back unchanged.
            if (referenceName != null && referenceKey != null)
            {
                onlyFrom = _SelectUserIdsByReference(referenceName, referenceKey);
            }
            else // insert the user making the request as a formality for generating a cache key.
            {
                onlyFrom.Add(inputArgs.ap_UserID);
            }

            if (selectUsers_AsSenders == true || selectUsers_AsRecipients == true)
            {
                // Both flags true gives INBOX (sent or received), only AsSenders gives SENT, and
                // only AsRecipients gives RECEIVED. For example, with senders false and recipients
                // true, the first test fails and the second finds senders not true, so the mode is
                // RECEIVED.
                AB_InboxViewMode viewToUse = (selectUsers_AsSenders == true && selectUsers_AsRecipients == true) ? AB_InboxViewMode.INBOX : (selectUsers_AsSenders == null || selectUsers_AsSenders != true) ? AB_InboxViewMode.RECEIVED : AB_InboxViewMode.SENT;
                outcome = _GetUserMessages(onlyFrom, viewToUse, true, inputArgs);
            }
            else if (string.Equals(inputArgs.ap_View, "MESSAGEINBOX_REFERENCE") && (inReferenceToName != null || inReferenceToKey != null))
            {
                // Reuses the caller's query or starts a new one, adding an equality filter for
                // each in-reference value that is not blank; the REFERENCE mode then matches both
                // sent and received messages.
                var q = inputArgs.ap_Query ?? new AB_Query();
                if (!string.IsNullOrWhiteSpace(inReferenceToName))
                {
                    q.am_AddWhereClause(MSG_MessageEntity.InReferenceToNameProperty.ap_PropertyName, "=", inReferenceToName);
                }
                if (!string.IsNullOrWhiteSpace(inReferenceToKey))
                {
                    q.am_AddWhereClause(MSG_MessageEntity.InReferenceToKeyProperty.ap_PropertyName, "=", inReferenceToKey);
                }
                inputArgs.ap_Query = q;
                outcome = _GetUserMessages(onlyFrom, TEMP_ReferenceView, true, inputArgs);
            }
            else if (string.Equals(inputArgs.ap_View, "MESSAGEINBOX_CONTROL"))
            {
                outcome = am_GetReceivedMessages(onlyFrom, inputArgs);
            }
            else if (inputArgs.ap_View != null && inputArgs.ap_View.StartsWith("MESSAGEINBOX"))
            {
                // The suffix picks the mode: a view ending in RECEIVED or SENT uses that mode, and
                // anything else is treated as the inbox. MESSAGEINBOX_REFERENCE with neither
                // in-reference value set also reaches here and is served as the inbox.
                outcome = inputArgs.ap_View.EndsWith("RECEIVED") ? am_GetReceivedMessages(onlyFrom, inputArgs) : inputArgs.ap_View.EndsWith("SENT") ? am_GetSentMessages(onlyFrom, inputArgs) : am_GetInboxMessages(onlyFrom, inputArgs);
            }
            else
            {
                outcome = base.am_Select(inputArgs);
            }

            /* If we were able to retrieve messages */
            if (outcome != null && outcome.ap_IsSuccess && inputArgs.am_HasMiscParam(Statics.GetMessageRecipients_Param))
            {
                // Recipients for all retrieved messages are loaded in one select, and each message
                // is then populated from that shared set. If the recipient select fails, the
                // messages are returned without recipients.
                var messagesRetrieved = (outcome as AB_SelectReturnArgs<MSG_MessageEntity>).ap_RecordSet;
                var outcomeRecipients = am_GetMessageRecipients(messagesRetrieved, inputArgs);
                if (outcomeRecipients.ap_IsSuccess)
                {
                    var recipients = outcomeRecipients.ap_RecordSet;
                    foreach(var message in messagesRetrieved)
                    {
                        message.PopulateMessageWithRecipients(recipients);
                    }
                }
            }
            return outcome;
        }

        /// <summary>
        /// Runs GETUSERSBYREF with the reference name and key and splits the USERS output on
        /// commas, trimming each name; a failed request or a missing key yields an empty list.
        /// </summary>
        private List<string> _SelectUserIdsByReference(string referenceName, string referenceKey)
        {
            // call GETUSERSBYREF
            // return miscOutput 'USERS'
            MSG_MessageEntity mme = new MSG_MessageEntity
            {
                ReferenceName = referenceName,
                ReferenceKey = referenceKey
            };
            AB_ProcessRequestInputArgs<MSG_MessageEntity> idsQuery = new AB_ProcessRequestInputArgs<MSG_MessageEntity>("GETUSERSBYREF", mme);
            var outcome = this.am_ProcessRequest(idsQuery);
            if (outcome.ap_IsSuccess && outcome.ap_MiscellaneousOutputParameters.ContainsKey("USERS"))
            {
                return outcome.ap_MiscellaneousOutputParameters["USERS"].Split(',').Select(u => u.Trim()).ToList();
            }
            else
            {
                return new List<string>();
            }
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            // The base fetch runs first. Marking as read and adding recipients happen only when it
            // succeeded and the matching misc params are present.
            AB_FetchReturnArgs outcome = base.am_Fetch(fetchInputArgs);

            var tempMessage = fetchInputArgs.ap_InputEntity as MSG_MessageEntity;

            /* If a message was found and we were expected to mark the message as read because of an input parameter */
            if (tempMessage != null && outcome.ap_IsSuccess && fetchInputArgs.am_HasMiscParam(Statics.FetchMessageAndMarkAsRead_Param))
            {
                var loImplicitMessageId = tempMessage.MessageId;
                var lsImplicitRecipient = fetchInputArgs.ap_UserID;
                // Resolves only the requesting user; a failed lookup returns an ERROR fetch result
                // in place of the fetched one.
                var retrievedUsers = _GetRelevantUserIDs(lsImplicitRecipient);
                if (retrievedUsers.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    outcome = new AB_FetchReturnArgs(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message>
                    {
                        new AB_Message("Could not retrieve UsersEntity for the User trying to retrieve messages. Messages could not be retrieved.")
                    }.Concat(retrievedUsers.ap_Messages).ToList());
                    return outcome;
                }
                // With a single username, one record is expected; SingleOrDefault throws if the
                // lookup returns several, and this method has no catch.
                var recipient = retrievedUsers.ap_RecordSet.SingleOrDefault();
                if (recipient == null)
                {
                    outcome = new AB_FetchReturnArgs(AB_ReturnCodes.ERROR.ToString(), new List<AB_Message>
                    {
                        new AB_Message($"The system was able to query the Users table for records, but could not find any matching UsersEntity record for the given ID ({lsImplicitRecipient}). Reason: {(retrievedUsers.ap_OutputRecords.Count > 1 ? "More than one record found with the given ID, which should be impossible." : retrievedUsers.ap_OutputRecords.Count == 0 ? "No records found with the given ID." : "Unknown Reason")}")
                    });
                    return outcome;
                }

                // The read mark uses the message ID from the input entity and the requesting
                // user's numeric ID. The result of am_MarkMessageAsRead is not checked, and
                // HasRead is set on the input entity.
                if (loImplicitMessageId.HasValue && !string.IsNullOrWhiteSpace(lsImplicitRecipient))
                {
                    var mrBP = new MSG_MessageRecipientBP();
                    mrBP.am_MarkMessageAsRead(loImplicitMessageId.Value, recipient.UserIDID.Value, fetchInputArgs);
                    
                    // Mark the 'HasRead' property as TRUE, because we fetched a message and marked it as read. This saves a Fetch to the client.
                    tempMessage.HasRead = true;
                }
            }

            /* If we were able to retrieve messages */
            if (outcome.ap_IsSuccess && fetchInputArgs.am_HasMiscParam(Statics.GetMessageRecipients_Param))
            {
                // Cast to the typed fetch args to reach the fetched entity; recipients are loaded
                // through the same batch method that selects use, with a one-element array.
                var messageRetrieved = (outcome as AB_FetchReturnArgs<MSG_MessageEntity>).ap_FetchedEntity;
                var outcomeRecipients = am_GetMessageRecipients(new MSG_MessageEntity[] { messageRetrieved }, fetchInputArgs);
                if (outcomeRecipients.ap_IsSuccess)
                {
                    var recipients = outcomeRecipients.ap_RecordSet;
                    messageRetrieved.PopulateMessageWithRecipients(recipients);
                }
            }


            return outcome;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            // Update uses the base behaviour unchanged.
            return base.am_Update(inputArgs); // Execute Default Update
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            // Permanent delete is left entirely to the base; this method does not touch recipient
            // rows.
            return base.am_Delete(inputArgs);
        }

        /// <summary>
        /// Pull the recipients of the given messages.
        /// </summary>
        /// <param name="messagesNeedingRecipients">List of messages that need to be populated with recipients.</param>
        /// <param name="originalInputArgs">Optional: input args to initialize the recipient select with.</param>
        public AB_SelectReturnArgs<MSG_MessageRecipientEntity> am_GetMessageRecipients(IEnumerable<MSG_MessageEntity> messagesNeedingRecipients, AB_InputArgsBase originalInputArgs = null)
        {
            // Materialized once to test for emptiness; an empty input returns an OK result with an
            // empty record set and runs no query.
            var lstMessages = messagesNeedingRecipients.ToList();
            if (lstMessages.Count == 0)
            {
                return new AB_SelectReturnArgs<MSG_MessageRecipientEntity>(0, AB_ReturnCodes.OK.ToString(), false, false, "OK", new ObservableCollection<MSG_MessageRecipientEntity>());
            }

            // Use a where in clause with all messageIds
            var mre = new MSG_MessageRecipientEntity();
            var q = mre.am_BuildDefaultQuery();
            // One IN clause over every message's MessageId loads the recipients for all the
            // messages in a single select.
            q = q.am_AddInClause(MSG_MessageRecipientEntity.MessageIdProperty, "IN", messagesNeedingRecipients.Select(m => m.MessageId), true);

            var mrBP = new MSG_MessageRecipientBP();
            var loie = new AB_SelectInputArgs<MSG_MessageRecipientEntity>(mre);
            if (originalInputArgs != null)
            {
                // Initialization runs before the query and the max count are assigned, so the two
                // values set below are the ones the select uses.
                loie.am_InitializeWith(originalInputArgs);
            }
            loie.ap_Query = q;
            // int.MaxValue lifts the row limit, so recipients for large message sets are not
            // truncated.
            loie.ap_MaxCount = int.MaxValue;
            var outcome = mrBP.am_Select(loie) as AB_SelectReturnArgs<MSG_MessageRecipientEntity>;
            return outcome;
        }

        public AB_SelectReturnArgs<MSG_MessageEntity> am_GetInboxMessages(List<string> userNames, AB_InputArgsBase originalInputArgs = null)
        {
            // Inbox mode returns messages the users either sent or received, with each message's
            // read flag.
            return _GetUserMessages(userNames, AB_InboxViewMode.INBOX, true, originalInputArgs);
        }

        public AB_SelectReturnArgs<MSG_MessageEntity> am_GetSentMessages(List<string> userNames, AB_InputArgsBase originalInputArgs = null)
        {
            // Sent mode filters on the sender ID only, still joined for the read flag.
            return _GetUserMessages(userNames, AB_InboxViewMode.SENT, true, originalInputArgs);
        }
       
        public AB_SelectReturnArgs<MSG_MessageEntity> am_GetReceivedMessages(List<string> userNames, AB_InputArgsBase originalInputArgs = null)
        {
            // Received mode filters on the recipient ID only, still joined for the read flag.
            return _GetUserMessages(userNames, AB_InboxViewMode.RECEIVED, true, originalInputArgs);
        }

        private AB_SelectReturnArgs<MSG_MessageEntity> _GetReferenceMessages(List<string> relevantUsers, AB_InputArgsBase originalInputArgs = null)
        {
            // Reference mode without a user filter; the usernames must still resolve to IDs, which
            // are then used only for the read-flag join.
            return _GetMessagesInternal(relevantUsers, TEMP_ReferenceView, true, false, originalInputArgs);
        }

        private AB_SelectReturnArgs<MSG_MessageEntity> _GetUserMessages(List<string> userNames, AB_InboxViewMode view, bool includeUsersReadFlag, AB_InputArgsBase originalInputArgs = null)
        {
            return _GetMessagesInternal(userNames, view, includeUsersReadFlag, true, originalInputArgs);
        }

        /// <summary>
        /// Mode shared by the reference selects; because it is neither SENT nor RECEIVED, both its
        /// inbox and sent filters stay on.
        /// </summary>
        private static readonly AB_InboxViewMode TEMP_ReferenceView = AB_InboxViewMode.REFERENCE;

        /// <summary>
        /// Builds the message select. It copies query settings from the caller's args, resolves the
        /// usernames to numeric IDs, adds the user filter for the mode and the read-flag join, then
        /// runs the base select. INBOX and REFERENCE match sender or recipient, SENT matches the
        /// sender only, and RECEIVED matches the recipient only. An empty username list returns
        /// null instead of a result.
        /// </summary>
        private AB_SelectReturnArgs<MSG_MessageEntity> _GetMessagesInternal(List<string> userNames, AB_InboxViewMode view, bool includeReadFlag, bool filterByUser, AB_InputArgsBase originalInputArgs = null)
        {
            bool filterInbox = view != AB_InboxViewMode.SENT;
            bool filterSent = view != AB_InboxViewMode.RECEIVED;
            if (!userNames.Any())
            {
                return null;
            }

            AB_SelectInputArgs<MSG_MessageEntity> loie;

            // Select args contribute the entity, query, max count and method, and fetch args only
            // the entity and query. Otherwise a blank entity is used, which leaves HasRead unset
            // and so adds no read filter.
            if (originalInputArgs is AB_SelectInputArgs)
            {
                var orig = originalInputArgs as AB_SelectInputArgs;
                loie = new AB_SelectInputArgs<MSG_MessageEntity>(orig.ap_InputEntity as MSG_MessageEntity);
                loie.ap_Query = orig.ap_Query;
                loie.ap_MaxCount = orig.ap_MaxCount;
                loie.ap_Method = orig.ap_Method;
            }
            else if (originalInputArgs is AB_FetchInputArgs)
            {
                var orig = originalInputArgs as AB_FetchInputArgs;
                loie = new AB_SelectInputArgs<MSG_MessageEntity>(orig.ap_InputEntity as MSG_MessageEntity);
                loie.ap_Query = orig.ap_Query;
            }
            else
            {
                loie = new AB_SelectInputArgs<MSG_MessageEntity>(new MSG_MessageEntity());
            }
            if (originalInputArgs != null)
            {
                // Initialization comes after the copies above; the category is copied separately
                // and normalized near the end.
                loie.am_InitializeWith(originalInputArgs, true);
                loie.ap_Category = originalInputArgs.ap_Category;
            }

            // If the IDs cannot be resolved, the result is an ERROR with an empty record set,
            // carrying the lookup's messages followed by this method's own.
            var outcomeData = _GetRelevantUserIDs(userNames.ToArray());
            if (outcomeData == null || !outcomeData.ap_IsSuccess)
            {
                var messages = new AB_Message($"Unable to retrieve a list of IDs for the given Usernames.");
                var outcomeMessages = default(List<AB_Message>);
                if (outcomeData != null)
                {
                    outcomeMessages = (new List<AB_Message>(outcomeData.ap_Messages) { messages });
                }
                else
                {
                    outcomeMessages = new List<AB_Message>() { messages };
                }

                var outcome = new AB_SelectReturnArgs<MSG_MessageEntity>(0, AB_ReturnCodes.ERROR.ToString(), false, false, string.Empty, new ObservableCollection<MSG_MessageEntity>());
                outcome.ap_Messages = outcomeMessages;
                return outcome;
            }

            var userIDs = outcomeData.ap_RecordSet.Select(u => u.UserIDID);
            // IDs 12 and 7 give "12, 7", which is used below as the raw text (12, 7) in the IN
            // clauses and in the join condition.
            string idList = string.Join(", ", userIDs); // must be in SQL As: IN ([ARRAY])

            if (loie.ap_Query == null)
            {
                loie.ap_Query = loie.ap_InputEntity.am_BuildDefaultQuery();
            }

            // With several IDs, the join below can match several recipient rows of one message, so
            // rows are made distinct and the count uses the same setting.
            loie.ap_Query.ap_Distinct = true;
            loie.ap_Query.ap_ApplyDistinctSettingToCount = true;

            if (filterByUser)
            {
                var wcSenderUserId = new AB_QueryWhereClause(MSG_MessageEntity.SenderUserIdProperty, "IN", $"({idList})");
                var wcRecipientId = new AB_QueryWhereClause(MSG_MessageEntity.RecipientIdProperty, "IN", $"({idList})");
                // The values are raw parenthesized lists rather than single values, and validation
                // is turned off for both clauses.
                wcSenderUserId.ap_ValidateWhereClause = false;
                wcRecipientId.ap_ValidateWhereClause = false;

                /* AND WITH INNER JOIN */
                if (filterInbox && filterSent)
                {
                    // The OR group means a message matches when any given user sent it or is among
                    // its recipients.
                    loie.ap_Query.am_AddWhereGroup("OR", wcSenderUserId, wcRecipientId);
                }
                /* AND ONLY WITH INNER JOIN */
                else if (filterInbox)
                {
                    loie.ap_Query.am_AddWhereClause(wcRecipientId);
                }
                /* AND ONLY WITH INNER JOIN */
                else if (filterSent)
                {
                    loie.ap_Query.am_AddWhereClause(wcSenderUserId);
                }
            }

            if (includeReadFlag)
            {
                // LEFT join of recipient rows for the given users under the HasRead alias.
                // Messages with no such row stay in the result, and the HasRead field is read from
                // the joined row.
                var j = new AB_Join($"MSG_MessageRecipient {MSG_MessageMaps.HasReadJoinAlias}", "LEFT", new List<AB_JoinCondition>
                {
                    new AB_JoinCondition("MSG_Message.MessageId", "=", $"{MSG_MessageMaps.HasReadJoinAlias}.MessageId"),
                    new AB_JoinCondition($"{MSG_MessageMaps.HasReadJoinAlias}.RecipientId", "IN", $"({idList})")
                }, true);
                loie.ap_Query.am_AddJoin(j);

                var qfRead = new AB_QueryField(MSG_MessageMaps.HasReadJoinAlias, MSG_MessageEntity.HasReadProperty.ap_PropertyName);
                loie.ap_Query.am_AddField(qfRead);

                // If the search entity carries a HasRead value, results are filtered to it; for
                // example, false returns unread messages only.
                var messageWithHasRead = (loie.ap_InputEntity as MSG_MessageEntity).HasRead;
                if (messageWithHasRead.HasValue)
                {
                    loie.ap_Query.am_AddWhereClause(MSG_MessageEntity.HasReadProperty, "=", messageWithHasRead.Value);
                }
            }

            if (loie.ap_Query.ap_Count)
            {
                // Counts are taken on the message ID, so together with the distinct count setting
                // each message is counted once.
                loie.ap_Query.ap_CountExpression = "MSG_Message.MessageId";
            }

            // The recipients step in am_Select works from the caller's own args, so the param is
            // removed from these inner args.
            loie.am_RemoveMiscParam(Statics.GetMessageRecipients_Param);
            if (loie.ap_Category == "*ALL" || loie.ap_Category == "INBOX")
            {
                // The generic *ALL and INBOX categories are replaced with the inbox messages
                // category from the maps.
                loie.ap_Category = MSG_MessageMaps.GetInboxMessagesCategory;
            }

            // base.am_Select bypasses this class's routing override; the as cast yields null for a
            // result of another type.
            return base.am_Select(loie) as AB_SelectReturnArgs<MSG_MessageEntity>;
        }
    }
}
