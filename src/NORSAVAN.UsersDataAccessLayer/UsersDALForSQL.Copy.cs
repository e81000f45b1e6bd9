/*
 * Provides SQL data access for user records by extending the generic business-object DAL with
 * user-specific sort orders, secret handling, registration, password change and cleanup of related
 * rows. Reads go through am_OverRideView for ordering, and am_Fetch adds last-login fields taken
 * from the user job log. Inserts and updates run the password and security answer through
 * AB_PasswordSecurity.am_EncryptNewPassword before calling the base, then replace the user's
 * security question rows. Permanent deletes remove group links before the user row and security
 * questions after it. am_RegisterUser and am_ChangePassword call this instance's own overrides, so
 * the rules above also apply inside them.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using NORSAVAN.EnvironmentSettingsDataAccessLayer;
using NORSAVAN.EnvironmentSettingsDataEntity;
using NORSAVAN.GroupMenusDataAccessLayer;
using NORSAVAN.GroupMenusDataEntity;
using NORSAVAN.GroupReportsFilesDataAccessLayer;
using NORSAVAN.GroupReportsFilesDataEntity;
using NORSAVAN.GroupsDataEntity;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.MenusDataAccessLayer;
using NORSAVAN.MenusDataEntity;
using NORSAVAN.PasswordSecurity;
using NORSAVAN.ReportsFilesDataAccessLayer;
using NORSAVAN.ReportsFilesDataEntity;
using NORSAVAN.UserJobLogDataAccessLayer;
using NORSAVAN.UserJobLogDataEntity;
using NORSAVAN.UserPrintersDataAccessLayer;
using System;
using NORSAVAN.UserPrintersDataEntity;
using NORSAVAN.UserSecurityQuestionDataAccessLayer;
using NORSAVAN.UsersDataEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.ServiceModel.Activation;
using System.Data.Common;
using MY = NORSAVAN.UsersDataMaps;

namespace NORSAVAN.UsersDataAccessLayer
{
    /// <summary>
    /// User DAL exposed through IUsersDALServiceContract. The attribute lets WCF run it with or
    /// without ASP.NET compatibility mode. Per-instance helper DALs are cached in fields, while the
    /// data map container is static and shared by all instances.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UsersDALForSQL : AB_BusinessObjectDALBaseForSQL<UsersEntity>, IUsersDALServiceContract
    {
        /// <summary>
        /// Built once per type by the static constructor from the user maps, then handed to every
        /// instance by RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static MY.UsersMaps _UsersMaps;

        /// <summary>
        /// _UsersMaps must exist before RG_StaticInitialize runs, because the merge reads it.
        /// Swapping these two lines would merge a null map.
        /// </summary>
        static UsersDALForSQL()
        {
            _UsersMaps = new MY.UsersMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Passing null as the second map means only the user maps go into the container. No
            // parent maps are merged in.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_UsersMaps, null);
        }

        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// The base class calls this hook so each instance points at the shared static map
        /// container instead of building its own.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Keeps the base connection parameters unchanged. Users have no database settings of their
        /// own.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();
            return connectionParms;
        }

        /// <summary>
        /// Maps a view name to the ORDER BY columns added to the query before selection.
        /// Multi-column views sort by the first column and break ties with the next. For example,
        /// FWUSV04 sorts by LastName and then by FirstName. An unknown view name leaves the query
        /// unchanged and returns the same args object.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWUSV00":
                    inputArgs.ap_Query.am_AddOrderBy("UserIDID", Sequence.Ascending);
                    break;
                case "FWUSV01":
                    inputArgs.ap_Query.am_AddOrderBy("UserIDAllCap", Sequence.Ascending);
                    break;
                case "FWUSV02":
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
                    break;
                case "FWUSV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWUSV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWUSV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                case "FWUSV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                case "FWUSV04":
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.Ascending);
                    break;
                case "FWUSV05":
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.Ascending);
                    break;
                // The drop-down filters on a FullName field, but here the where clause is
                // rewritten to filter on FirstName instead. Its operator and value stay unchanged,
                // so a FullName filter value is matched only against first names.
                case "FWUSV05_forFullNameDropDown":
                    if (inputArgs.ap_Query.ap_WhereClauses.Count > 0)
                    {
                        foreach (AB_QueryWhereClause whereClause in inputArgs.ap_Query.ap_WhereClauses)
                        {
                            if (whereClause.ap_Field == "FullName")
                            {
                                whereClause.ap_Field = "FirstName";
                            }
                        }
                    }
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.Ascending);
                    break;
                case "FWUSV06":
                    inputArgs.ap_Query.am_AddOrderBy("EmailUC", Sequence.Ascending);
                    break;
            }
            return inputArgs;
        }

        // START CUSTOMIZATION SECTION   UsersDALForSQL

        public void _getLoginVirtualFields(UsersEntity item)
        {
            // Wraps a single user in a one-item collection so both overloads share the batching
            // code.
            _getLoginVirtualFields(new ObservableCollection<UsersEntity>(new List<UsersEntity> { item }));
        }
        /// <summary>
        /// Fills LastLoginDate, LastLoginSystemNum and LastLoginSystemName on each user from
        /// LASTLOGIN rows in the user job log. Users with no matching log row keep their current
        /// values. An empty collection gives no batch, so no query runs.
        /// </summary>
        public void _getLoginVirtualFields(ObservableCollection<UsersEntity> items)
        {
            var skip = 0;
            // Works in batches of 1000 users to keep each IN list bounded. For example, 2500 users
            // give batches of 1000, 1000 and 500, and then an empty batch ends the loop.
            var itemsForUpdate = items.Skip(skip).Take(1000).ToList();
            while (itemsForUpdate.Any())
            {
                var inputArgs = new AB_SelectInputArgs<AB_UserJobLogEntity>(new AB_UserJobLogEntity()) { ap_Category = "LASTLOGIN" };
                inputArgs.ap_Query = inputArgs.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeOverrideOrderBy);
                // Builds the IN list by joining the batch's UserIDID values with commas inside
                // parentheses, for example "(3,7,12)".
                inputArgs.ap_Query.am_AddWhereClause(AB_UserJobLogEntity.UserIDProperty, "IN",
                    "(" + String.Join(",", itemsForUpdate.Select(ent => ent.UserIDID)) + ")", true);
                // Grouping by user, system number and system name returns one row per user and
                // system combination. The newest row for each user is chosen further down.
                inputArgs.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.UserIDProperty);
                inputArgs.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.SystemNumberProperty);
                inputArgs.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.SystemnameProperty);

                AB_SelectReturnArgs selectReturnArgs =
                    new UserJobLogDataAccessLayer.UserJobLogDALForSQL().am_Select(inputArgs);
                // When the query fails or returns nothing, this batch is skipped without error and
                // the loop moves on to the next batch.
                if (selectReturnArgs.ap_IsSuccess && selectReturnArgs.ap_RecordCount > 0)
                {
                    var records = selectReturnArgs.ap_OutputRecords as ObservableCollection<AB_UserJobLogEntity>;
                    records.ForEach(entity =>
                    {
                        int signOnDate, signOnTime;
                        // ConcatDate is split with the first 8 characters as the date and the rest
                        // as the time. A 14-character value gives an 8-digit SignOnDate and a
                        // 6-digit SignOnTime. If either part does not parse, both fields stay as
                        // they were.
                        var resultDate = int.TryParse(entity.ConcatDate.Substring(0, 8), out signOnDate);
                        var resultTime = int.TryParse(entity.ConcatDate.Substring(8, entity.ConcatDate.Length - 8), out signOnTime);
                        if (resultDate && resultTime)
                        {
                            entity.SignOnDate = signOnDate;
                            entity.SignOnTime = signOnTime;
                        }
                    });

                    foreach (var entity in itemsForUpdate)
                    {
                        // Sorting ConcatDate descending as a string puts the newest login first
                        // only while all values have the same length. FirstOrDefault then takes
                        // the newest row for this user.
                        var result = records.OrderByDescending(o => o.ConcatDate).FirstOrDefault(e => e.UserID == entity.UserIDID);
                        if (result == null) continue;
                        entity.LastLoginDate = result.SignOnDate3;
                        entity.LastLoginSystemNum = result.SystemNumber;
                        entity.LastLoginSystemName = result.Systemname;
                    }
                }

                skip += 1000;
                itemsForUpdate = items.Skip(skip).Take(1000).ToList();
            }
        }

        #region Fetch

        /// <summary>
        /// Runs the base fetch and then adds last-login fields to the fetched user. When no entity
        /// is found, the extra job-log lookup is skipped.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            var returnArgs = base.am_Fetch(FetchInputArgs);
            if (returnArgs.ap_OutputEntity != null)
            {
                _getLoginVirtualFields(returnArgs.ap_OutputEntity as UsersEntity);
            }

            return returnArgs;
        }
        #endregion

        #region Select
        /// <summary>
        /// Created on first use through GroupUsersDAL and reused for the life of this instance. The
        /// group-user request commands in am_ProcessRequest use it.
        /// </summary>
        GroupUsersDALForSQL _GroupUserDal = null;

        public GroupUsersDALForSQL GroupUsersDAL
        {
            get
            {
                if (_GroupUserDal == null)
                {
                    _GroupUserDal = new GroupUsersDALForSQL();
                }
                return _GroupUserDal;
            }
        }

        /// <summary>
        /// When the search entity carries a positive GroupUserUserGroupID, the category switches to
        /// UsersForGroup, so the base select filters by group membership. A null or zero group ID
        /// keeps the caller's category.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            var inputArgs = InputArgs as AB_SelectInputArgs<UsersEntity>;
            if (inputArgs != null && inputArgs.ap_InputEntity != null)
            {
                var inputEntity = inputArgs.ap_InputEntity as UsersEntity;
                if (inputEntity.GroupUserUserGroupID != null && inputEntity.GroupUserUserGroupID > 0)
                {
                    InputArgs.ap_Category = "UsersForGroup";
                }
            }

            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// Handles three group-link commands here and passes any other command ID to the base. Each
        /// handled command returns the code and messages of the group-user operation, along with an
        /// empty record collection and an empty dictionary.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(
            AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "INSERT_FWGU":
                    // Copies matching property names from the user into a new group-user entity.
                    // The four assignments after it then override the key fields.
                    // GroupUsersEntity.UserID gets the numeric UserIDID, UserName gets the user's
                    // login string, and a null GroupUserClassID becomes 0.
                    var inputEntity = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(GroupUsersEntity)) as GroupUsersEntity;
                    inputEntity.UserID = ((UsersEntity)InputArgs.ap_InputEntity).UserIDID;
                    inputEntity.UserName = ((UsersEntity)InputArgs.ap_InputEntity).UserID;
                    inputEntity.GroupID = ((UsersEntity)InputArgs.ap_InputEntity).GroupUserUserGroupID;
                    inputEntity.ClassID = ((UsersEntity)InputArgs.ap_InputEntity).GroupUserClassID ?? 0;
                    var insertResult = GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersEntity>(inputEntity));

                    var result = new AB_ProcessRequestReturnArgs<UsersEntity>(
                           insertResult.ap_ReturnCode,
                           insertResult.ap_Messages,
                           new Dictionary<string, AB_ProcessRequestReturnArg>(),
                           new ObservableCollection<UsersEntity>());
                    return result;

                case "REMOVE_FWGU":
                    // This branch needs the generic UsersEntity args because it reads
                    // EntityToProcess rather than ap_InputEntity.
                    AB_ProcessRequestInputArgs<UsersEntity> args =
                        InputArgs as AB_ProcessRequestInputArgs<UsersEntity>;

                    // The link to remove is identified by group, class and numeric user ID.
                    // ClassID is passed through as-is, including null.
                    var item = new GroupUsersEntity
                    {
                        GroupID = args.EntityToProcess.GroupUserUserGroupID,
                        ClassID = args.EntityToProcess.GroupUserClassID,
                        UserID = args.EntityToProcess.UserIDID
                    };

                    var permDelResult = GroupUsersDAL.am_PermDeleteEntity(
                            new AB_PermDeleteInputArgs<GroupUsersEntity>(item));

                    result = new AB_ProcessRequestReturnArgs<UsersEntity>(
                        permDelResult.ap_ReturnCode,
                        permDelResult.ap_Messages,
                        new Dictionary<string, AB_ProcessRequestReturnArg>(),
                        new ObservableCollection<UsersEntity>());
                    return result;
                case "ADDALLACCESS":
                    var item2 = InputArgs.ap_InputEntity as UsersEntity;
                    // Links the user to group 90000000. No ClassID is set, unlike INSERT_FWGU.
                    var item3 = new GroupUsersEntity
                    {
                        GroupID = 90000000,
                        UserID = item2.UserIDID,
                        UserName = item2.UserID,
                    };
                    var insertResult2 =
                        GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersEntity>(item3));

                    return new
                        AB_ProcessRequestReturnArgs<UsersEntity>(insertResult2.ap_ReturnCode,
                        insertResult2.ap_Messages,
                        new Dictionary<string, AB_ProcessRequestReturnArg>(),
                        new ObservableCollection<UsersEntity>());

            }
            return base.am_ProcessRequest(InputArgs);
        }

        #region overrides

        /// <summary>
        /// Encrypts a changed password or security answer, updates the user and then saves
        /// the security question and answer.
        /// </summary>
        /// <param name="InputArgs">A AB_UpdateInputArgs object containing the input information for this
        /// operation, including the entity that is to be updated with new values.</param>
        /// <returns>Returns a AB_UpdateReturnArgs object that indicates success or failure of the operation.</returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // The original entity is the baseline for deciding whether the password or answer
            // changed. Without one, the stored row is fetched by UserIDID, and a missing UserIDID
            // or row fails before anything is written.
            UsersEntity originalEntity = (UsersEntity)InputArgs.am_GetOriginalEntity();
            UsersEntity inputEntity = (UsersEntity)InputArgs.ap_InputEntity;
            if (originalEntity == null)
            {
                // look for record to be updated in database
                if (!inputEntity.UserIDID.HasValue)
                {
                    return new AB_UpdateReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message> { new AB_Message("UserIDID not set") });
                }
                AB_FetchReturnArgs fetchArgs = _fetchUserByIDID(inputEntity.UserIDID.Value);
                if (!fetchArgs.ap_IsSuccess || fetchArgs.ap_OutputEntity == null)
                {
                    return new AB_UpdateReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message> { new AB_Message($"UserIDID {inputEntity.UserIDID} not found") });
                }
                originalEntity = fetchArgs.ap_OutputEntity as UsersEntity;
            }

            // if password has been changed, encypt it
            if (originalEntity.PasswordEncrypted != inputEntity.PasswordEncrypted)
            {
                inputEntity.PasswordEncrypted = AB_PasswordSecurity.am_EncryptNewPassword(inputEntity.UserGuid, inputEntity.HashType, inputEntity.PasswordEncrypted);
            }

            // if security answer has been changed, encypt it
            if (originalEntity.UserSecurityAnswer != inputEntity.UserSecurityAnswer 
                && inputEntity.UserSecurityAnswer != null)
            {
                inputEntity.UserSecurityAnswer = AB_PasswordSecurity.am_EncryptNewPassword(inputEntity.UserGuid, inputEntity.HashType, inputEntity.UserSecurityAnswer.ToUpperInvariant());
            }
 
            // The security question row is written only after the user update returns OK, and only
            // if both the question and the answer are non-blank. A failure there does not change
            // the return code, but its messages are added ahead of the update's messages.
            AB_UpdateReturnArgs returnArgs = base.am_Update(InputArgs);
            if(returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()
                && !string.IsNullOrWhiteSpace(inputEntity.UserSecurityQuestion) && !string.IsNullOrWhiteSpace(inputEntity.UserSecurityAnswer))
            {
                // The answer passed here is the entity's value after the step above, so it is
                // either newly encoded or the stored value that was already encoded.
                AB_InsertReturnArgs insertResult = _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ((int)inputEntity.UserIDID, inputEntity.UserSecurityQuestion, inputEntity.UserSecurityAnswer);
                if (!insertResult.ap_IsSuccess && insertResult.ap_Messages.Count > 0)
                    returnArgs.ap_Messages.InsertRange(0, insertResult.ap_Messages);
            }
            return returnArgs;
        }

        /// <summary>
        /// Encrypts the password and security answer, fills in defaults for the user, inserts it
        /// and then saves the security question and answer.
        /// </summary>
        /// <param name="InputArgs">A AB_InsertInputArgs object containing the input information for this
        /// operation, including the entity that is to be added.</param>
        /// <returns>Returns a AB_InsertReturnArgs object that indicates success or failure and a copy
        /// of the new entity as it has been inserted in the database.
        ///  </returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Passing NOHASH in ap_MiscellaneousInput skips encoding, so the password and answer
            // are stored exactly as given.
            if (InputArgs.ap_MiscellaneousInput != "NOHASH")
            {
                var tempUser = InputArgs.ap_InputEntity as UsersEntity;
                (InputArgs.ap_InputEntity as UsersEntity).PasswordEncrypted =
                    AB_PasswordSecurity.am_EncryptNewPassword(tempUser.UserGuid, tempUser.HashType, tempUser.PasswordEncrypted);

                // As in am_Update, the answer is uppercased before encoding, so the check in
                // am_ChangePassword can compare it case-insensitively.
                if (!string.IsNullOrWhiteSpace((InputArgs.ap_InputEntity as UsersEntity).UserSecurityAnswer))
                {
                    (InputArgs.ap_InputEntity as UsersEntity).UserSecurityAnswer =
                        AB_PasswordSecurity.am_EncryptNewPassword(tempUser.UserGuid, tempUser.HashType, tempUser.UserSecurityAnswer.ToUpperInvariant());
                }
            }
            var inputEntity = InputArgs.ap_InputEntity as UsersEntity;
            // A missing UserGuid gets a new one here, after the encoding step above has already
            // read UserGuid.
            if (!inputEntity.UserGuid.HasValue)
                inputEntity.UserGuid = Guid.NewGuid();

            // Verify that if FirstName is blank, set it to UserID
            if (String.IsNullOrEmpty(inputEntity.FirstName))
            {
                inputEntity.FirstName = inputEntity.UserID;
            }
            // Verify that if Description is blank, set it to "First Last"
            if (String.IsNullOrWhiteSpace(inputEntity.Description))
            {
                // With FullName "Ann Lee" and no company, Description becomes "Ann Lee". With
                // company "Acme", it becomes "Ann Lee at Acme".
                const string defaultDescriptionSingle = "{0}";
                const string defaultDescriptionCompany = "{0} at {1}";
                // single string if no company or format with string and company if there is a company
                if (String.IsNullOrWhiteSpace(inputEntity.Company))
                    inputEntity.Description = String.Format(defaultDescriptionSingle, inputEntity.FullName);
                else
                    inputEntity.Description = String.Format(defaultDescriptionCompany, inputEntity.FullName, inputEntity.Company);
            }

            // After a successful insert, the security question row uses the UserIDID from the
            // returned entity, since the input may have carried 0.
            AB_InsertReturnArgs returnArgs = base.am_Insert(InputArgs);

            if (returnArgs.ap_IsSuccess && 
                (!string.IsNullOrWhiteSpace(inputEntity.UserSecurityQuestion) && !string.IsNullOrWhiteSpace(inputEntity.UserSecurityAnswer)))
            {
                AB_InsertReturnArgs insertResult = _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ((returnArgs.ap_OutputEntity as UsersEntity).UserIDID.Value, inputEntity.UserSecurityQuestion, inputEntity.UserSecurityAnswer);
                if (!insertResult.ap_IsSuccess && insertResult.ap_Messages.Count > 0)
                    returnArgs.ap_Messages.InsertRange(0, insertResult.ap_Messages);
            }

            return returnArgs;
        }

        UserSecurityQuestionDALForSQL _UserSecurityQuestionDal = null;

        /// <summary>
        /// Created lazily on first access. The setter lets another instance be supplied in its
        /// place, and all question inserts and deletes here go through this property.
        /// </summary>
        public UserSecurityQuestionDataAccessLayer.UserSecurityQuestionDALForSQL UserSecurityQuestionDal
        {
            get
            {
                if (_UserSecurityQuestionDal == null)
                    _UserSecurityQuestionDal = new UserSecurityQuestionDataAccessLayer.UserSecurityQuestionDALForSQL();
                return _UserSecurityQuestionDal;
            }
            set
            {
                _UserSecurityQuestionDal = value;
            }
        }

        /// <summary>
        /// Replaces the user's security question in two steps: first every existing row for the
        /// user is deleted, then one new row with a fresh GUID is inserted. The insert still runs
        /// if the delete fails. Any delete messages are placed ahead of the insert's messages, and
        /// the insert result decides success.
        /// </summary>
        AB_InsertReturnArgs _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ(int userID, string question, string answer)
        {
            var deleteResult = _DeleteSecurityQuestionAndAnswerInFWUQ(userID);

            var item = new AB_UserSecurityQuestionEntity
            {
                UserSecurityQuestionId = Guid.NewGuid(),
                UserId = userID,
                Question = question,
                Answer = answer
            };

            AB_InsertInputArgs<AB_UserSecurityQuestionEntity> insertArgs = new AB_InsertInputArgs<AB_UserSecurityQuestionEntity>(item);
            var insertResult = UserSecurityQuestionDal.am_Insert(insertArgs);
            if (!deleteResult.ap_IsSuccess && deleteResult.ap_Messages.Count > 0)
                insertResult.ap_Messages.InsertRange(0, deleteResult.ap_Messages);
            return insertResult;
        }

        /// <summary>
        /// Removes all security question rows for the user. The where clause matches on UserId, and
        /// the record limit is raised to int.MaxValue so no row cap cuts the delete short.
        /// </summary>
        AB_PermDeleteReturnArgs _DeleteSecurityQuestionAndAnswerInFWUQ(int userID)
        {
            var item = new AB_UserSecurityQuestionEntity
            {
                UserId = userID
            };

            AB_PermDeleteInputArgs<AB_UserSecurityQuestionEntity> InputArgs = new AB_PermDeleteInputArgs<AB_UserSecurityQuestionEntity>(item);
            InputArgs.ap_Query = InputArgs.ap_InputEntity.am_BuildDefaultQuery();
            InputArgs.ap_Query.am_AddWhereClause(new AB_QueryWhereClause(AB_UserSecurityQuestionEntity.UserIdProperty.ap_PropertyName, "=", userID), true);
            InputArgs.ap_Query.ap_RecordLimt = int.MaxValue;
            var perDelResult = UserSecurityQuestionDal.am_PermDeleteEntity(InputArgs);
            return perDelResult;
        }
        #endregion

        #region am_PermDeleteEntity
        /// <summary>
        /// Deletes in three steps: the user's group links, then the user row, then the security
        /// questions. The group links are removed even if the user delete fails afterwards.
        /// Messages from failed helper steps are placed ahead of the base messages, but only the
        /// base delete sets the return code.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            List<AB_Message> messages = new List<AB_Message>();
            UsersEntity inputEntity = (UsersEntity)InputArgs.ap_InputEntity;

            try
            {
                // A null or zero UserIDID makes this helper return ER without touching the
                // database. Its message is then gathered, and the user delete still goes ahead.
                AB_PermDeleteReturnArgs delGroupUserResult = _DeleteGroupUsersForUser(inputEntity.UserIDID);

                if (delGroupUserResult.ap_ReturnCode != "OK" && delGroupUserResult.ap_Messages.Count > 0)
                    messages.AddRange(delGroupUserResult.ap_Messages);
            }
            catch (Exception)
            {
                throw;
            }

            AB_PermDeleteReturnArgs returnArgs = base.am_PermDeleteEntity(InputArgs);

            // delete security question
            if (returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()
                && inputEntity.UserIDID.HasValue)
            {
                // Security questions are removed only after the user row was deleted successfully,
                // so a failed user delete leaves them in place.
                AB_PermDeleteReturnArgs deleteResult = _DeleteSecurityQuestionAndAnswerInFWUQ((int)inputEntity.UserIDID);
                if (!deleteResult.ap_IsSuccess && deleteResult.ap_Messages.Count > 0)
                    messages.AddRange(deleteResult.ap_Messages);
            }
            if (messages.Count > 0)
                returnArgs.ap_Messages.InsertRange(0, messages);
            return returnArgs;
        }
        #endregion

        /// <summary>
        /// Created lazily on first access through ap_EnvSettingsDAL and kept for the life of this
        /// instance.
        /// </summary>
        EnvironmentSettingsDALForSQL _EnvSettingsDAL = null;

        AB_BusinessObjectDALBase ap_EnvSettingsDAL
        {
            get
            {
                if (_EnvSettingsDAL == null)
                    _EnvSettingsDAL = new EnvironmentSettingsDALForSQL();
                return _EnvSettingsDAL;
            }
        }

        /// <summary>
        /// Checks the current secret and then saves the new password through am_Update. ap_Password
        /// is accepted if it matches either the stored password or the stored security answer; for
        /// the answer, it is uppercased before encoding. On success, the return carries the new
        /// password encoded with the user's GUID and hash type.
        /// </summary>
        public AB_ChangePasswordReturnArgs am_ChangePassword(AB_ChangePasswordInputArgs InputArgs)
        {
            // Looks the user up by login string. This fetch goes through the am_Fetch override, so
            // the job log is also queried.
            AB_FetchReturnArgs fetchResult = _fetchUserByID(InputArgs.ap_UserID);
            if (fetchResult == null || fetchResult.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                return new AB_ChangePasswordReturnArgs(fetchResult.ap_Messages, AB_ReturnCodes.ER.ToString());
            }
            UsersEntity userToChangePW = fetchResult.ap_OutputEntity as UsersEntity;

            bool passwordMatches = userToChangePW.PasswordEncrypted == AB_PasswordSecurity.am_EncryptNewPassword(userToChangePW.UserGuid, userToChangePW.HashType, InputArgs.ap_Password);
            bool securityAnswerMatches = !string.IsNullOrWhiteSpace(userToChangePW.UserSecurityAnswer) &&
                                         userToChangePW.UserSecurityAnswer == AB_PasswordSecurity.am_EncryptNewPassword(userToChangePW.UserGuid, userToChangePW.HashType, InputArgs.ap_Password.ToUpperInvariant());
            if (!passwordMatches && !securityAnswerMatches)
            {
                return new AB_ChangePasswordReturnArgs(new List<AB_Message> { new AB_Message("Incorrect password.") }, AB_ReturnCodes.ER.ToString());
            }

            // The deep copy keeps the stored encoded password as the original. The plaintext new
            // password therefore differs from it, and am_Update encodes the new password instead
            // of saving it as typed.
            var originalEntity = userToChangePW.am_CreateDeepCopy();

            userToChangePW.PasswordEncrypted = InputArgs.ap_NewPassword;
            AB_UpdateInputArgs<UsersEntity> updateArgs = new AB_UpdateInputArgs<UsersEntity>(userToChangePW);
            updateArgs.am_SetOriginalEntity(originalEntity);
            AB_UpdateReturnArgs updateResult = am_Update(updateArgs);

            if (updateResult.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                return new AB_ChangePasswordReturnArgs(new List<AB_Message>(),
                            AB_ReturnCodes.OK.ToString(),
                            AB_PasswordSecurity.am_EncryptNewPassword(userToChangePW.UserGuid, userToChangePW.HashType, InputArgs.ap_NewPassword));
            }
            return new AB_ChangePasswordReturnArgs(updateResult.ap_Messages, updateResult.ap_ReturnCode);
        }

        /// <summary>
        /// Creates a user whose login string is not yet taken, then optionally adds a group link
        /// and the 90000000 link. The steps are: reject a null entity, check the login string is
        /// free, insert, re-fetch to get the generated UserIDID, then add the links. A failed link
        /// step returns its error, but the user row already inserted stays in place.
        /// </summary>
        public AB_RegisterUserReturnArgs am_RegisterUser(AB_RegisterUserInputArgs InputArgs)
        {
            UsersEntity newUserEntity = InputArgs.ap_InputEntity as UsersEntity;

            if (newUserEntity == null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER,
                    new List<AB_Message> { new AB_Message("ap_InputEntity must be set to a new UsersEntity object") });
            }

            // A null result means the lookup itself failed. A result with no entity means the
            // login string is free.
            AB_FetchReturnArgs fetchResult = _fetchUserByID(newUserEntity.UserID);
            if (fetchResult == null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER,
                    new List<AB_Message> { new AB_Message("UserID lookup failure") });
            }

            // UserID is in use, so bail out
            if (fetchResult.ap_OutputEntity != null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER,
                    new List<AB_Message> { new AB_Message("UserID is in use", "ID_IN_USE") });
            }

            // Set the UserIDID to 0, which cause the am_Insert operation to automatically generate a new one for us.
            newUserEntity.UserIDID = 0;
            // The caller's credentials and security token are carried into the insert. The same
            // args object is later passed to am_InitializeWith for the link requests.
            AB_InsertInputArgs<UsersEntity> insertArgs = new AB_InsertInputArgs<UsersEntity>(newUserEntity)
            {
                ap_UserID = InputArgs.ap_UserID,
                ap_Password = InputArgs.ap_Password,
                ap_SecurityToken = InputArgs.ap_SecurityToken
            };

            // insert new user into database
            AB_InsertReturnArgs insertResult = am_Insert(insertArgs);
            if (insertResult == null || insertResult.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                return insertResult != null
                    ? new AB_RegisterUserReturnArgs(insertResult.ap_ReturnCode, insertResult.ap_Messages)
                    : new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER,
                        new List<AB_Message> { new AB_Message("UsersEntity insert failure") });
            }

            // fetch user to get insert UserIDID
            fetchResult = _fetchUserByID(newUserEntity.UserID);
            if (fetchResult == null || fetchResult.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                return fetchResult != null
                    ? new AB_RegisterUserReturnArgs(fetchResult.ap_ReturnCode,
                        new List<AB_Message> { new AB_Message("User created but could not be retrieved") }.Concat(fetchResult.ap_Messages).ToList())
                    : new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER,
                        new List<AB_Message> { new AB_Message("User created but could not be retrieved") });
            }
            var regUserEntity = fetchResult.ap_OutputEntity as UsersEntity;

            // If GroupUserUserGroupID is set, add GroupUser record entry
            if (newUserEntity.GroupUserUserGroupID.HasValue)
            {
                // The re-fetched entity gets the caller's group and class IDs back, because
                // INSERT_FWGU reads them from the entity it is given.
                regUserEntity.GroupUserUserGroupID = newUserEntity.GroupUserUserGroupID;
                regUserEntity.GroupUserClassID = newUserEntity.GroupUserClassID;
                AB_ProcessRequestReturnArgs groupUserResult = this.am_ProcessRequest(new AB_ProcessRequestInputArgs<UsersEntity>("INSERT_FWGU", regUserEntity).am_InitializeWith(insertArgs));
                if (groupUserResult == null || groupUserResult.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    return groupUserResult != null
                        ? new AB_RegisterUserReturnArgs(groupUserResult.ap_ReturnCode, groupUserResult.ap_Messages)
                        : new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER, new List<AB_Message> { new AB_Message("INSERT_FWGU failure") });
                }
            }

            // If AddAllAccess is set, insert group relationship with GroupID 90000000
            if (InputArgs.ap_AddAllAccess)
            {
                AB_ProcessRequestReturnArgs addGroupResult = this.am_ProcessRequest(new AB_ProcessRequestInputArgs<UsersEntity>("ADDALLACCESS", regUserEntity).am_InitializeWith(insertArgs));
                if (addGroupResult == null || addGroupResult.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    return addGroupResult != null
                        ? new AB_RegisterUserReturnArgs(addGroupResult.ap_ReturnCode, addGroupResult.ap_Messages)
                        : new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER, new List<AB_Message> { new AB_Message("ADDALLACCESS failure") });
                }
            }

            // OK carries no messages and returns the UserIDID of the new user.
            return new AB_RegisterUserReturnArgs(AB_ReturnCodes.OK, null, regUserEntity.UserIDID);
        }


        /// <summary>
        /// Needs at least one of extension data, GUID or UserIDID. Any that are supplied become
        /// fields of a search entity passed to am_Select. Only an ER code counts as failure. Any
        /// other code returns OK, with whether one or more rows matched and the match count.
        /// </summary>
        public AB_IsUserRegisteredReturnArgs am_IsUserRegistered(AB_IsUserRegisteredInputArgs InputArgs)
        {
            if (string.IsNullOrWhiteSpace(InputArgs.ap_SystemExtensionData) && !InputArgs.ap_UserGuid.HasValue && !InputArgs.ap_UserIDID.HasValue)
                return new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.ER,
                                                    new List<AB_Message> { new AB_Message("One of ap_SystemExtensionData, ap_UserGuid, or ap_UserIDID must be specified") });
            UsersEntity entity = new UsersEntity()
            {
                SystemExtensionData = InputArgs.ap_SystemExtensionData,
                UserGuid = InputArgs.ap_UserGuid,
                UserIDID = InputArgs.ap_UserIDID
            };
            // The search entity has no GroupUserUserGroupID, so the am_Select override keeps the
            // default category.
            AB_SelectReturnArgs result = am_Select(new AB_SelectInputArgs<UsersEntity>(entity));
            if (result == null || result.ap_ReturnCode == AB_ReturnCodes.ER.ToString())
            {
                return result == null ?
                    new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.ER,
                                                new List<AB_Message> { new AB_Message("UsersEntity search failure") })
                    : new AB_IsUserRegisteredReturnArgs(result.ap_ReturnCode, result.ap_Messages);
            }

            return new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.OK, null, result.ap_RecordCount > 0, result.ap_RecordCount);
        }

        #region Private methods
        /// <summary>
        /// Fetches by login string with category UserSecurityQuestion. The query is built with
        /// ExcludeOverrideOrderBy, so no view ordering is added.
        /// </summary>
        AB_FetchReturnArgs _fetchUserByID(String userID)
        {
            AB_FetchInputArgs<UsersEntity> fetchArgs = new AB_FetchInputArgs<UsersEntity>(new UsersEntity { UserID = userID }) { ap_Category = "UserSecurityQuestion" };
            fetchArgs.ap_Query = fetchArgs.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeOverrideOrderBy);
            AB_FetchReturnArgs returnArgs = am_Fetch(fetchArgs);
            return returnArgs;
        }
        /// <summary>
        /// Fetches by numeric UserIDID with category UserSecurityQuestion. No query is set
        /// explicitly, so the base decides how to build it.
        /// </summary>
        AB_FetchReturnArgs _fetchUserByIDID(Int32 userIDID)
        {
            AB_FetchInputArgs<UsersEntity> fetchArgs = new AB_FetchInputArgs<UsersEntity>(new UsersEntity { UserIDID = userIDID }) { ap_Category = "UserSecurityQuestion" };
            AB_FetchReturnArgs returnArgs = am_Fetch(fetchArgs);
            return returnArgs;
        }
        /// <summary>
        /// Permanently deletes every group-user row whose UserID matches. It uses a new
        /// GroupUsersDALForSQL rather than the cached GroupUsersDAL. A null or zero ID returns ER
        /// with a message instead of querying.
        /// </summary>
        AB_PermDeleteReturnArgs _DeleteGroupUsersForUser(Int32? UserID)
        {
            AB_PermDeleteReturnArgs returnArgs = new AB_PermDeleteReturnArgs();
            if (!UserID.HasValue || UserID == 0)
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Must specify UserGroupID to delete") };
                return returnArgs;
            }

            GroupUsersDALForSQL groupUserDAL = new GroupUsersDALForSQL();
            AB_Query query = new AB_Query();
            query.am_AddWhereClause(GroupUsersEntity.UserIDProperty.ap_PropertyName, "=", UserID);
            var InputArgs = new AB_PermDeleteInputArgs<GroupUsersEntity>(new GroupUsersEntity { UserIDID = UserID }) { ap_Query = query };
            returnArgs = groupUserDAL.am_PermDeleteEntity(InputArgs);

            return returnArgs;
        }
        #endregion
        // END CUSTOMIZATION SECTION

#endregion
    }
}
