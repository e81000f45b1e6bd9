/*
 * Handles user records by passing each request to the framework base process and adding follow-up
 * work for some of them. The commands "INSERT_FWGU", "REMOVE_FWGU" and "ADDALLACCESS" run through
 * the base first. If they succeed, the last-changed marker is updated for five setting codes and
 * any messages from that update are added to the result. A successful insert with a nonzero
 * copy-from user ID then copies that user's group-user links to the new user. Fetches are always
 * sent with the "UserSecurityQuestion" category.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.InitSettingDataAccessLayer;
using NORSAVAN.UsersDataAccessLayer;
using NORSAVAN.UsersDataEntity;
using System.Collections.Generic;
using System.ServiceModel.Activation;

namespace NORSAVAN.UsersBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UsersBP : AB_FrameworkBusinessObjectProcessBase<UsersEntity>, IUsersBPServiceContract
    {
        #region Instance methods, SetParentProperties (setting parent Class fields)

        /// <summary>
        /// Sets the proxy type name, the direct-access DAL type and the service name that the base
        /// uses to reach the users data layer.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.UsersBusinessProcess.ServiceProxy.UsersDALServiceContractClient";
            ap_DirectAccessDalType = typeof(UsersDALForSQL);
            ap_SvcName = "UsersDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string command = InputArgs.ap_CommandID;

            switch (command)
            {
                case "INSERT_FWGU":
                case "REMOVE_FWGU":
                case "ADDALLACCESS":
                    // The base runs the command first, so the follow-up can act on its success
                    // flag.
                    var results = base.am_ProcessRequest(InputArgs);
                    _AfterInsertRemove(InputArgs, results);
                    return results;
                default:
                    return base.am_ProcessRequest(InputArgs);

            }
        }

        private void _AfterInsertRemove(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // On failure nothing is updated, so last-changed markers move only when a change
            // really happened.
            if (returnArgs.ap_IsSuccess)
            {
                InitSettingDALForSQL initDS = new InitSettingDALForSQL();
                AB_UpdateReturnArgs resultReturnArgs = initDS.am_UpdateLastChanged(inputArgs,new List<string>() { "FWFA", "FWBR", "FWSA", "FWSB", "FWSM" });
                if (resultReturnArgs.ap_Messages != null && resultReturnArgs.ap_Messages.Count > 0)
                {
                    // Adds the update's messages to the main result so the caller sees them
                    // together.
                    returnArgs.ap_Messages.AddRange(resultReturnArgs.ap_Messages);
                }
            }
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            // Read from the input before the base insert; the new ID comes only from the output
            // entity.
            int? copyFromUserID = (inputArgs.ap_InputEntity as UsersEntity).CopyFromUserIDID;           

            AB_InsertReturnArgs result= base.am_Insert(inputArgs);

            // A null or zero copy-from ID means no copy, e.g. 0 gives a plain insert.
            if (result.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && copyFromUserID.HasValue && copyFromUserID != 0)
            {
                if (result.ap_OutputEntity is UsersEntity usersEntity)
                {
                    _CopyGroupUsers(copyFromUserID, usersEntity.UserIDID);
                }
            }

            return result;
        }



        private void _CopyGroupUsers(int? copyFromUserID, int? newUserID)
        {
            // GetValueOrDefault turns null into 0, so two nulls, or 5 and 5, return early instead
            // of copying a user onto itself.
            if(copyFromUserID.GetValueOrDefault() == newUserID.GetValueOrDefault())
            {
                return;
            }

            GroupUsersDALForSQL groupUsersDAL = new GroupUsersDALForSQL();
            GroupUsersEntity selectGroupUserEntity = new GroupUsersEntity() { UserID = copyFromUserID };
            // Selects at most 1000 group-user rows that match the source user's ID.
            AB_SelectInputArgs<GroupUsersEntity> inputArgs = new AB_SelectInputArgs<GroupUsersEntity>
                ("FWGU", AB_SearchMethods.ap_StartsWith
                , selectGroupUserEntity
                , selectGroupUserEntity.am_BuildDefaultQuery(), 1000, false);

            var selectResult = groupUsersDAL.am_Select(inputArgs);
            if (selectResult.ap_ReturnCode == "OK")
            {
                foreach(GroupUsersEntity record in selectResult.ap_OutputRecords)
                {
                    // Each selected row is reused with only UserID changed and inserted alone; the
                    // insert results are not checked.
                    record.UserID = newUserID;
                    groupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersEntity>(record, "", "", ""));
                }
            }
        }



        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            // Replaces any category the caller set before delegating.
            InputArgs.ap_Category = "UserSecurityQuestion";
            return base.am_Fetch(InputArgs);
        }
        #endregion
    }
}
