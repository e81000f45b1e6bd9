/*
 * Marks a message as read for one recipient through a process-request command or direct calls. A
 * MESSAGE_MARKASREAD request carrying a recipient username and message id goes to the username
 * overload. That overload resolves the username to a numeric user id by issuing an inner
 * GETUSERIDS request through the same request entry point. It then hands off to the integer
 * overload, which builds an entity keyed by message and recipient with HasRead set and submits it
 * through the base update.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.MSG_MessageRecipientBusinessProcess
{
    public partial class MSG_MessageRecipientBP
    {
        /// <summary>
        /// Names the service-side DAL proxy type, the direct-access SQL DAL type and the .svc
        /// endpoint that the base class uses to reach data.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.MSG_MessageRecipientBusinessProcess.ServiceProxy.MessageRecipientDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.MSG_MessageRecipientDataAccessLayer.MSG_MessageRecipientDALForSQL);
            ap_SvcName = "MSG_MessageRecipientDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            //Location of the Service Side DAL (.svc) 
            RG_SetParentProperties();

            // The override key selects which DAL configuration the base resolves.
            ap_DALServiceOverrideKey = "A4DNDAL"; //Leave as A4DNDAL unless DAL target is changing to different DAL using a config override
        }

        protected override void am_OnDalObjectInitialized() { }

        /// <summary>
        /// Handles only MESSAGE_MARKASREAD here; every other command, including the inner
        /// GETUSERIDS, goes to the base implementation.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var id = inputArgs.ap_CommandID;

            switch (id)
            {
                case ("MESSAGE_MARKASREAD"):
                    var entity = inputArgs.ap_InputEntity as MSG_MessageRecipientEntity;

                    if (entity != null)
                    {
                        var username = entity.RecipientUsername;
                        var id2      = entity.MessageId;
                        
                        // With a null entity, a blank username or no MessageId, the switch breaks
                        // and the request falls through to the base handler instead of failing
                        // here.
                        if (!String.IsNullOrWhiteSpace(username) && id2.HasValue)
                        {
                            return am_MarkMessageAsRead(id2.Value, username, inputArgs).AsProcessRequestReturnArgs();
                        }
                    }
                    break;
            }

            return base.am_ProcessRequest(inputArgs);
        }

        public AB_UpdateReturnArgs<MSG_MessageRecipientEntity> am_MarkMessageAsRead(Guid messageId, string recipientId, AB_InputArgsBase originalInputArgs = null)
        {
            Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Default, "am_MarkAsRead", $"Beginning MarkMessageAsRead. MessageID: {messageId}, RecipientUserName: {recipientId}");

            var innerRequest = new AB_ProcessRequestInputArgs() { ap_CommandID = "GETUSERIDS" };
            innerRequest.am_AddMiscParam("USERNAMES", recipientId);
            // Goes back through am_ProcessRequest, so GETUSERIDS reaches the base handler because
            // this override does not match that command.
            var innerResult = am_ProcessRequest(innerRequest);

            if (!innerResult.ap_IsSuccess)
            {
                string erorrMsgJoined = string.Join(", ", innerResult.ap_Messages.Select(m => m.Text));
                string errorMsg = $"Could not retrieve a UserEntity record for the given RecipientID. ID: {recipientId}, Inner Exception: {erorrMsgJoined}";

                Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Severe, "am_MarkAsRead", errorMsg);
                // A failed lookup is reported as ResourceNotFound, passing along the inner
                // request's messages.
                return new AB_UpdateReturnArgs<MSG_MessageRecipientEntity>(AB_ReturnCodes.ResourceNotFound.ToString(), innerResult.ap_Messages);
            }

            Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Default, "am_MarkAsRead", "User lookup Process Request completed successfully.");

            // The first pipe-separated token is taken as the user id, so a returned value of
            // "42|abc" gives the userId 42.
            var resultTokens = innerResult.ap_MiscellaneousOutputParameters["USERIDS"].Split('|');
            var userIdResult = resultTokens[0];
            // Reading the second token throws IndexOutOfRangeException when the value holds no
            // '|', so the result needs at least two parts.
            _ = resultTokens[1];

            // A first token that is not an int ends the call with ResourceNotFound and a single
            // message, without attempting the update.
            if (!Int32.TryParse(userIdResult, out int userId))
            {
                string errorMsg = $"Could not convert the returned UserID into an int. ID: {userIdResult}";
                Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Severe, "am_MarkAsRead", errorMsg);
                return new AB_UpdateReturnArgs<MSG_MessageRecipientEntity>(AB_ReturnCodes.ResourceNotFound.ToString(), new List<AB_Message>() { new AB_Message(errorMsg) });
            }

            Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Default, "am_MarkAsRead", $"System was able to parse a UserID from the results. UserID: {userId}");

            return am_MarkMessageAsRead(messageId, userId, originalInputArgs);
        }

        public AB_UpdateReturnArgs<MSG_MessageRecipientEntity> am_MarkMessageAsRead(Guid messageId, int recipientId, AB_InputArgsBase originalInputArgs = null)
        {
            Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Default, "am_MarkAsRead", $"Beginning MarkMessageAsRead. MessageID: {messageId}, RecipientID: {recipientId}");

            var messageToUpdate = new MSG_MessageRecipientEntity
            {
                MessageId   = messageId,
                RecipientId = recipientId
            };

            // The keys are set before this baseline and HasRead after it, so HasRead is changed
            // relative to the baseline.
            messageToUpdate.am_AcceptChanges();

            messageToUpdate.HasRead = true;

            messageToUpdate.am_RecordAllChangedProperties();

            var inArgs = new AB_UpdateInputArgs<MSG_MessageRecipientEntity>(messageToUpdate);

            // Copies settings from the caller's original arguments, which may be null when called
            // directly.
            inArgs.am_InitializeWith(originalInputArgs);

            // The cast yields null if am_Update returns another type, and that null is returned to
            // the caller as is.
            var result = am_Update(inArgs) as AB_UpdateReturnArgs<MSG_MessageRecipientEntity>;

            Logger.Default.am_WriteLog("MSG_MessageRecipientBP", AB_LogLevel.Default, "am_MarkAsRead", $"MarkAsRead finished without failures. Additional Information => Result can be casted?: {result != null}" +
                                                                                                    $" Result succeeded?: {result != null && result.ap_IsSuccess}");

            return result;
        }
    }
}
