/*
 * Provides SQL data access for user records on top of a generic base DAL. It adds user-specific
 * rules to the base select, fetch, insert, update, permanent-delete and process-request
 * operations. Before saving, it hashes passwords and security answers, and it keeps security
 * question rows and group memberships in step through companion DALs. It also fills last-login
 * fields on fetched users from a job log. A static constructor builds one data map container
 * shared by all instances, and each instance picks it up through am_SetParentProperties.
 * Registration, password change and registration checks are built by chaining these overrides
 * together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base; // was OBMERA.Core.NORSAVAN.DALBaseForDALTAVO, declared nowhere: AB_BusinessObjectDALBaseForDALTAVO stands in OBMERA.Core.NORSAVAN.Base (in the OBMERA.Core.NORSAVAN.DALBaseForDALTAVO project)
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.PasswordSecurity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;



using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersDataMaps;


namespace NORSAVAN.UsersDataAccessLayer
{
    /// <summary>
    /// User DAL for SQL. The overrides below wrap the base operations, so any caller, including the
    /// higher-level methods in this class, gets hashing, view ordering, group cleanup and
    /// login-field filling without asking for it.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class UsersDALForSQL : AB_BusinessObjectDALBaseForSQL<UsersEntity>, IUsersDALServiceContract
    {

        #region FrameWork TO REMOVE
        //ADDED BY FRAMEWORK DO NOT modify it <TAG_DATA_MAPS_USE>
        //Data maps will associate this class to use a particular datamap for this entity.
        protected static AB_DataMapContainer _DataMapContainer;
        //ADDED BY FRAMEWORK END </TAG_DATA_MAPS_USE>
        #endregion

      

        //ADDED BY FRAMEWORK DO NOT modify it </TAG_DEPENDENCY_DST_ENTITIES_USE>
        protected static UsersMaps _UsersMaps;
        //ADDED BY FRAMEWORK END </TAG_DEPENDENCY_DST_ENTITIES_USE>

        //ADDED BY FRAMEWORK DO NOT modify it <TAG_DATA_MAPS_STATIC_CONSTRUCTOR>
        private static void RG_StaticInitialize()
        {
            // Merges only the users map, with no second map, into the shared container. _UsersMaps
            // must already be assigned when this runs, which is why the static constructor creates
            // it first.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_UsersMaps, null);
            
        }
        //ADDED BY FRAMEWORK END </TAG_DATA_MAPS_STATIC_CONSTRUCTOR>


        //ADDED BY FRAMEWORK DO NOT modify it <TAG_DATA_MAPS_INSTANCE_CONSTRUCTOR>
        private void RG_SetParentProperties()
        {
        	 // Copies the static container into the instance property, so every instance reads the
        	 // same map container built once per type.
        	 ap_DataMapContainer                           = _DataMapContainer;
        }
        //ADDED BY FRAMEWORK END </TAG_DATA_MAPS_INSTANCE_CONSTRUCTOR>

        //ADDED BY FRAMEWORK DO NOT modify it <TAG_OVERRIDE_VIEWS_BUILDERS>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Maps a view identifier to extra ORDER BY columns on the query, added in the order
            // listed. A view string that matches no case leaves the query untouched and it is
            // returned as given.
            switch (inputArgs.ap_View)
            {
        
                case "FWUSV00": /*am_SetView_UserIDID*/
                    inputArgs.ap_Query.am_AddOrderBy("UserIDID", Sequence.none);
                    break;
                case "FWUSV01": /*am_SetView_UserIDAllCap*/
                    inputArgs.ap_Query.am_AddOrderBy("UserIDAllCap", Sequence.none);
                    break;
        
                case "FWUSV02": /*am_SetView_UserIDDescr*/
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.none);
                    break;
        
                case "FWUSV90": /*am_SetView_Create_Date_and_Time*/
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.none);
                    break;
                case "FWUSV91": /*am_SetView_Created_When*/
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.none);
                    break;
        
                case "FWUSV92": /*am_SetView_Change_Date_and_Time*/
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.none);
                    break;
                case "FWUSV93": /*am_SetView_Last_Changed*/
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.none);
                    break;
        
                case "FWUSV04": /*am_SetView_FullName*/
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.none);
                    break;
        
                case "FWUSV05": /*am_SetView_FullNameAlpha*/
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.none);
                    break;

                case "FWUSV05_forFullNameDropDown": /*am_SetView_FullNameAlpha*/
                    // Where clauses on FullName are rewritten in place before ordering is added.
                    // For example, a filter FullName = "Ann" becomes FirstName = "Ann", so it
                    // matches on the first name only.
                    if (inputArgs.ap_Query.ap_WhereClauses.Count > 0)
                    {
                        //change FullName to FirstName
                        //Full Name is a virtual field, so query on a Virtual field will always fail.
                        foreach (var item in inputArgs.ap_Query.ap_WhereClauses)
                        {
                            if (item.ap_Field == "FullName")
                            {
                                item.ap_Field = "FirstName";
                            }
                        }
                    }
                    inputArgs.ap_Query.am_AddOrderBy("FirstName", Sequence.none);
                    inputArgs.ap_Query.am_AddOrderBy("LastName", Sequence.none);
                    break;

                case "FWUSV06": /*"am_SetView_EmailUC"*/
                    inputArgs.ap_Query.am_AddOrderBy("EmailUC", Sequence.none);
                    break;

                
            }
            // Returns the same args object that came in, now carrying any added ordering or
            // rewritten where clauses.
            return inputArgs;
        }
        //ADDED BY FRAMEWORK END </TAG_DST_CTX_VIEWS_DISPATCHER>

        #region FrameWork TO REMOVE
        //ADDED BY FRAMEWORK DO NOT modify it <TAG_DATA_MAPS_HOOK_CONSTRUCTORS>
        static UsersDALForSQL()
        {
            // The maps must exist before RG_StaticInitialize merges them, so these two steps run
            // in this order and only once per type.
            _UsersMaps = new UsersMaps();
            RG_StaticInitialize();
                  
        }

        /// <summary>
        /// Routes the base hook to RG_SetParentProperties, so each instance uses the shared map
        /// container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        //ADDED BY FRAMEWORK END </TAG_DATA_MAPS_HOOK_CONSTRUCTORS>



        //ADDED BY FRAMEWORK DO NOT modify it <TAG_DST_INIT_PARMS>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing to the base connection settings; the base parameters are returned as
            // they are.
            return base.am_SetDatabaseParms();
        }
        //ADDED BY FRAMEWORK END </TAG_DST_INIT_PARMS>


        //ADDED BY FRAMEWORK DO NOT modify it <TAG_CONTEXT_VIEWS_DISPATCHER>
        //ADDED BY FRAMEWORK END </TAG_CONTEXT_VIEWS_DISPATCHER>
        #endregion

        #region Legacy Custom Code

        #region UserJobLog
        public void _getLoginVirtualFields(UsersEntity item)
        {
            // Wraps a single user in a one-item collection, so single fetches and bulk callers
            // share the same paging and lookup logic.
            _getLoginVirtualFields(new ObservableCollection<UsersEntity>() { item });
        }
        /// <summary>
        /// Fills LastLoginDate, LastLoginSystemNum and LastLoginSystemName on each user from the
        /// job log, in pages of 1000 users. Each page runs one grouped select in the LASTLOGIN
        /// category, filtered to that page's UserIDID values. For each user it then takes the
        /// matching job-log row with the greatest ConcatDate. An empty collection never enters the
        /// loop. Users with no job-log row keep their current values.
        /// </summary>
        public void _getLoginVirtualFields(ObservableCollection<UsersEntity> items)
        {
            int skipCount = 0;

            // For example, with 2500 users the pages hold 1000, 1000 and 500 users. The fourth
            // Skip returns an empty list, which ends the loop.
            List<UsersEntity> pageItems = items.Skip(skipCount).Take(1000).ToList();
            while (pageItems.Any())
            {
                var ujSel = new AB_SelectInputArgs<AB_UserJobLogEntity>(new AB_UserJobLogEntity(), null, null, null); ujSel.ap_Category = "LASTLOGIN";
                ujSel.ap_Query = ujSel.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.NoPrimaryKey);
                // The IN list is built as a literal string from the page's keys. For example,
                // users with UserIDID 5 and 9 give "(5,9)".
                ujSel.ap_Query.am_AddWhereClause(AB_UserJobLogEntity.UserIDProperty, "IN", "(" + string.Join(",", pageItems.Select(ent => ent.UserIDID)) + ")", true);
                ujSel.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.UserIDProperty);


                ujSel.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.SystemNumberProperty);
                ujSel.ap_Query.am_AddGroupBy(AB_UserJobLogEntity.SystemnameProperty);

                var ujSelRt = new UserJobLogDataAccessLayer.UserJobLogDALForSQL().am_Select(ujSel);
                // A successful query with zero rows skips to the next page. Only a failed query
                // stops the whole loop.
                if (ujSelRt.ap_IsSuccess && ujSelRt.ap_RecordCount != 0)
                {
                    ObservableCollection<AB_UserJobLogEntity> OutputRecords = ujSelRt.ap_OutputRecords as ObservableCollection<AB_UserJobLogEntity>;

                    OutputRecords.ForEach(entity =>
                    {
                        int sDate;
                        int sTime;
                        // ConcatDate is split at position 8: the first eight characters parse as
                        // the date and the rest as the time. If either parse fails, that row keeps
                        // its existing SignOn values. The split expects ConcatDate to be at least
                        // eight characters long.
                        if (Int32.TryParse(entity.ConcatDate.Substring(0, 8), out sDate) && Int32.TryParse(entity.ConcatDate.Substring(8, entity.ConcatDate.Length - 8), out sTime))
                        {
                            entity.SignOnDate = sDate;
                            entity.SignOnTime = sTime;
                        }
                    });

                    foreach (var item in pageItems)
                    {
                        // The sort compares ConcatDate as a string, so "latest" means the greatest
                        // string value among the rows for this user.
                        var latestJobLog = OutputRecords.OrderByDescending(o => o.ConcatDate).FirstOrDefault(e => e.UserID == item.UserIDID);
                        if (latestJobLog != null)
                        {
                            item.LastLoginDate = latestJobLog.SignOnDate3;
                            item.LastLoginSystemNum = latestJobLog.SystemNumber;
                            item.LastLoginSystemName = latestJobLog.Systemname;
                        }
                    }
                }
                else if (!ujSelRt.ap_IsSuccess)
                {
                    // Stops on a failed query. Users on pages already processed keep the values
                    // filled so far, and later pages are left unfilled.
                    return;
                }

                skipCount += 1000;
                pageItems = items.Skip(skipCount).Take(1000).ToList();
            }

        }

        #region am_Fetch
        /// <summary>
        /// Adds last-login fields to a successful single fetch. _fetchUserByID and _fetchUserByIDID
        /// also go through here, so registration, password change and update fetches run the
        /// job-log lookup too.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            AB_FetchReturnArgs fetchRt = base.am_Fetch(FetchInputArgs);
            if (fetchRt.ap_OutputEntity != null)
            {
                _getLoginVirtualFields(fetchRt.ap_OutputEntity as UsersEntity);
            }
            return fetchRt;
        }
        #endregion
        #endregion

        #region GroupUsers
        private GroupUsersDataAccessLayer.GroupUsersDALForSQL _GroupUserDal;
        /// <summary>
        /// Creates the group-users DAL on first use and reuses it for the INSERT_FWGU, REMOVE_FWGU
        /// and ADDALLACCESS requests on this instance.
        /// </summary>
        public GroupUsersDataAccessLayer.GroupUsersDALForSQL GroupUsersDAL
        {
            get
            {
                if (_GroupUserDal == null)
                {
                    _GroupUserDal = new GroupUsersDataAccessLayer.GroupUsersDALForSQL();
                }
                return _GroupUserDal;
            }
        }
        #endregion

        #region am_Select
        /// <summary>
        /// Checks typed select args only. When the input entity carries a GroupUserUserGroupID
        /// greater than zero, for example 7, the category switches to UsersForGroup. A null or 0
        /// value, or untyped args, passes through with the category unchanged.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            var selectRt = InputArgs as AB_SelectInputArgs<UsersEntity>;
            if (selectRt != null && selectRt.ap_InputEntity != null)
            {
                var ent = selectRt.ap_InputEntity as UsersEntity;
                if (ent.GroupUserUserGroupID.HasValue && (ent.GroupUserUserGroupID ?? 0) > 0)
                {
                    //un-select the group the next call will be UsersForGroup instead of user groups for user
                    InputArgs.ap_Category = "UsersForGroup";
                }

            }
            return base.am_Select(InputArgs);
        }
        #endregion

        #region am_am_ProcessRequest
        /// <summary>
        /// Handles three group-membership commands by building a group-users entity and calling the
        /// group-users DAL. Each result is wrapped with that DAL's return code and messages plus an
        /// empty result dictionary and an empty collection. Any other command goes to the base.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "INSERT_FWGU":
                    // Copies properties with matching names first, then overwrites the key fields
                    // explicitly. The casts require ap_InputEntity to be a UsersEntity.
                    var ent = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(GroupUsersDataEntity.GroupUsersEntity)) as GroupUsersDataEntity.GroupUsersEntity;
                    ent.UserID = ((UsersEntity)InputArgs.ap_InputEntity).UserIDID;
                    ent.UserName = ((UsersEntity)InputArgs.ap_InputEntity).UserID;
                    ent.GroupID = ((UsersEntity)InputArgs.ap_InputEntity).GroupUserUserGroupID;
                    // A null class ID is stored as 0 on insert.
                    ent.ClassID = ((UsersEntity)InputArgs.ap_InputEntity).GroupUserClassID ?? 0;
                    var fwguRt = GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersDataEntity.GroupUsersEntity>(ent));
                    return new AB_ProcessRequestReturnArgs<UsersEntity>(fwguRt.ap_ReturnCode, fwguRt.ap_Messages,
                                            new Dictionary<string, AB_ProcessRequestReturnArg>(),
                                            new ObservableCollection<UsersEntity>());
                case "REMOVE_FWGU":
                    var rentIn = InputArgs as AB_ProcessRequestInputArgs<UsersEntity>;
                    // Builds the delete key from group, class and user. The class ID stays null
                    // when the user entity has none, unlike the insert path, which turns null into
                    // 0. The input must be typed args so that EntityToProcess is available.
                    var rent = new GroupUsersDataEntity.GroupUsersEntity()
                    {
                        GroupID = rentIn.EntityToProcess.GroupUserUserGroupID,
                        ClassID = rentIn.EntityToProcess.GroupUserClassID ?? default(long?),
                        UserID = rentIn.EntityToProcess.UserIDID
                    };
                    var rfwguRt = GroupUsersDAL.am_PermDeleteEntity(new AB_PermDeleteInputArgs<GroupUsersDataEntity.GroupUsersEntity>(rent));
                    return new AB_ProcessRequestReturnArgs<UsersEntity>(rfwguRt.ap_ReturnCode, rfwguRt.ap_Messages,
                                                                new Dictionary<string, AB_ProcessRequestReturnArg>(),
                                                                new ObservableCollection<UsersEntity>());
                case "ADDALLACCESS":
                    var reqEnt = InputArgs.ap_InputEntity as UsersEntity;
                    // Adds the user to the fixed group number given here. No ClassID is set, so
                    // the group-users entity keeps its default for that field.
                    var grpUserEnt = new GroupUsersDataEntity.GroupUsersEntity()
                    {
                        GroupID = 90000000,//Include all specialy reserved group.
                        UserID = reqEnt.UserIDID,
                        UserName = reqEnt.UserID
                    };
                    var AddAdllRet = GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersDataEntity.GroupUsersEntity>(grpUserEnt));
                    return new AB_ProcessRequestReturnArgs<UsersEntity>(AddAdllRet.ap_ReturnCode, AddAdllRet.ap_Messages,
                                                                new Dictionary<string, AB_ProcessRequestReturnArg>(),
                                                                new ObservableCollection<UsersEntity>());

                default:
                    // Unrecognised command IDs fall through to the base implementation unchanged.
                    return base.am_ProcessRequest(InputArgs);
            }
        }
        #endregion

      
        #region am_Update
        /// <summary>
        /// Needs the stored record to decide what changed. If no original entity was supplied, it
        /// fetches one by UserIDID and fails with ER when the key is missing or not found. Password
        /// and security answer are hashed only when they differ from the stored values. Then the
        /// base update runs. After a successful update with a non-blank question and answer, the
        /// security-question row is replaced.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            
            UsersEntity origEnt = (UsersEntity)InputArgs.am_GetOriginalEntity();
            UsersEntity upEnt = (UsersEntity)InputArgs.ap_InputEntity;

            //If the original entity was not passed in then we must actually do the fetch here.
            if (origEnt == null)
            {
                //the original value must be passed in, because "UserIDID" can never be changed 
                if (!upEnt.UserIDID.HasValue)
                {
                    return new AB_UpdateReturnArgs(AB_ReturnCodes.ER.ToString(),
                        new List<AB_Message>() { new AB_Message("UserIDID not set") });
                }

                // This fetch goes through am_Fetch, so it also fills last-login fields on the
                // reloaded original.
                AB_FetchReturnArgs fetchRt = _fetchUserByIDID(upEnt.UserIDID.Value);

                if (fetchRt.ap_IsSuccess != true || fetchRt.ap_OutputEntity == null)
                {
                    return new AB_UpdateReturnArgs(AB_ReturnCodes.ER.ToString(),
                        new List<AB_Message>() { new AB_Message("UserIDID " + upEnt.UserIDID + " not found") });
                }
                else
                {
                    origEnt = fetchRt.ap_OutputEntity as UsersEntity; //reassign the orginal ent
                }

            }

            // A password equal to the stored hash is left as is. For example, a stored "H1" and an
            // incoming "H1" means no change. Any other value is treated as clear text and hashed
            // with the user's GUID and hash type.
            if (origEnt.PasswordEncrypted != upEnt.PasswordEncrypted)
            {
                upEnt.PasswordEncrypted = AB_PasswordSecurity.am_EncryptNewPassword(upEnt.UserGuid, upEnt.HashType, upEnt.PasswordEncrypted);
            }

            if (origEnt.UserSecurityAnswer != upEnt.UserSecurityAnswer && upEnt.UserSecurityAnswer != null)
            {
                // The answer is upper-cased before hashing, so answers compare without regard to
                // case. A null answer is never hashed.
                upEnt.UserSecurityAnswer = AB_PasswordSecurity.am_EncryptNewPassword(upEnt.UserGuid, upEnt.HashType, upEnt.UserSecurityAnswer.ToUpperInvariant());
            }

            var updateRet = base.am_Update(InputArgs);
            if (updateRet.ap_ReturnCode == AB_ReturnCodes.OK.ToString()
                && !string.IsNullOrWhiteSpace(upEnt.UserSecurityQuestion) && !string.IsNullOrWhiteSpace(upEnt.UserSecurityAnswer))
            {
                // Passes the answer as it now stands on the entity, which is the hashed value, or
                // the stored hash when it was unchanged.
                var UserSecurityQuestionInsRet = _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ(upEnt.UserIDID.Value, upEnt.UserSecurityQuestion, upEnt.UserSecurityAnswer);

                if (UserSecurityQuestionInsRet.ap_IsSuccess != true && UserSecurityQuestionInsRet.ap_Messages.Count > 0)
                {
                    // Failure messages from the question save are put at the front of the
                    // messages, but the update's return code is left as it was.
                    updateRet.ap_Messages.InsertRange(0, UserSecurityQuestionInsRet.ap_Messages);
                }
            }
            return updateRet;
        }
        #endregion

        #region am_Insert

        /// <summary>
        /// Hashes the password, and any non-blank security answer after upper-casing it, unless
        /// ap_MiscellaneousInput is "NOHASH". It then fills in a missing GUID, FirstName and
        /// Description before the base insert. If the insert succeeds and a question and answer are
        /// present, it stores them as a security-question row.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            if (InputArgs.ap_MiscellaneousInput != "NOHASH") //Don't run this code from the Open Admin because it does the Hash itself
            {
                //Change the password to the encrypted value, assume it was clear originaly, because without this everything could not have loged in.
                var usrEnt = InputArgs.ap_InputEntity as UsersEntity;
                (InputArgs.ap_InputEntity as UsersEntity).PasswordEncrypted = AB_PasswordSecurity.am_EncryptNewPassword(usrEnt.UserGuid, usrEnt.HashType, usrEnt.PasswordEncrypted);
                if (!string.IsNullOrWhiteSpace((InputArgs.ap_InputEntity as UsersEntity).UserSecurityAnswer))
                {
                    (InputArgs.ap_InputEntity as UsersEntity).UserSecurityAnswer = AB_PasswordSecurity.am_EncryptNewPassword(usrEnt.UserGuid, usrEnt.HashType, usrEnt.UserSecurityAnswer.ToUpperInvariant());
                }

            }

            UsersEntity ent = InputArgs.ap_InputEntity as UsersEntity;
            // Gives a new random GUID only when none was supplied, so a caller-set GUID is kept.
            if (!ent.UserGuid.HasValue)
            {
                ent.UserGuid = Guid.NewGuid();
            }

            if (string.IsNullOrEmpty(ent.FirstName))
            {
                // A blank FirstName defaults to the login ID string.
                ent.FirstName = ent.UserID;
            }

            // Builds a default description from FullName and Company. For example, FullName "First
            // Last" with Company "Co" gives "First Last at Co", and with a blank Company it gives
            // "First Last".
            if (string.IsNullOrWhiteSpace(ent.Description))
            {
                const string descrWithoutCompany = "{0}";
                const string descrWithCompany = "{0} at {1}";

                if (string.IsNullOrWhiteSpace(ent.Company))
                {
                    ent.Description = string.Format(descrWithoutCompany, ent.FullName);
                }
                else
                {
                    ent.Description = string.Format(descrWithCompany, ent.FullName, ent.Company);
                }
            }
            var insertReturn = base.am_Insert(InputArgs);

            if (insertReturn.ap_IsSuccess && !string.IsNullOrWhiteSpace(ent.UserSecurityQuestion) && !string.IsNullOrWhiteSpace(ent.UserSecurityAnswer))
            {
                // Uses UserIDID from the insert's output entity, the key assigned by the insert,
                // rather than the input entity's value.
                var UserSecurityQuestionInsRet = _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ((insertReturn.ap_OutputEntity as UsersEntity).UserIDID.Value, ent.UserSecurityQuestion, ent.UserSecurityAnswer);

                if (UserSecurityQuestionInsRet.ap_IsSuccess != true && UserSecurityQuestionInsRet.ap_Messages.Count > 0)
                {
                    insertReturn.ap_Messages.InsertRange(0, UserSecurityQuestionInsRet.ap_Messages);
                }
            }
            return insertReturn;
        }
        #endregion


        #region Service Operations
        #region User Security Question
        private UserSecurityQuestionDataAccessLayer.UserSecurityQuestionDALForSQL _UserSecurityQuestionDal;
        /// <summary>
        /// Created on first use. The setter lets the security-question DAL be replaced on this
        /// instance.
        /// </summary>
        public UserSecurityQuestionDataAccessLayer.UserSecurityQuestionDALForSQL UserSecurityQuestionDal
        {
            get
            {
                if (_UserSecurityQuestionDal == null)
                {
                    _UserSecurityQuestionDal = new UserSecurityQuestionDataAccessLayer.UserSecurityQuestionDALForSQL();
                }
                return _UserSecurityQuestionDal;
            }

            set { _UserSecurityQuestionDal = value; }
        }


        /// <summary>
        /// Replaces a user's security question by deleting every existing row for the user and then
        /// inserting one row with a new random GUID key. The insert runs even if the delete failed.
        /// Any delete failure messages are put in front of the insert's messages, and the insert's
        /// return code is what the caller sees.
        /// </summary>
        private AB_InsertReturnArgs _InsertOrUpdateSecurityQuestionAndAnswerInFWUQ(int userID, string question, string answer)
        {
            var delRet = _DeleteSecurityQuestionAndAnswerInFWUQ(userID);

            var secQuestEnt = new AB_UserSecurityQuestionEntity()
            {
                UserSecurityQuestionId = System.Guid.NewGuid(),
                UserId = userID,
                Question = question,
                Answer = answer
            };
            var insInput = new AB_InsertInputArgs<AB_UserSecurityQuestionEntity>(secQuestEnt);
            var insRet = UserSecurityQuestionDal.am_Insert(insInput);

            if (delRet.ap_IsSuccess != true && delRet.ap_Messages.Count > 0)
            {
                insRet.ap_Messages.InsertRange(0, delRet.ap_Messages);
            }

            return insRet;
        }

        private AB_PermDeleteReturnArgs _DeleteSecurityQuestionAndAnswerInFWUQ(int userID)
        {
            // Int32.MaxValue as the record limit keeps the query limit from capping how many rows
            // for this user are deleted.
            const int RecordLimit = Int32.MaxValue;

            var delInput = new AB_PermDeleteInputArgs<AB_UserSecurityQuestionEntity>(new AB_UserSecurityQuestionEntity { UserId = userID });

            delInput.ap_Query = delInput.ap_InputEntity.am_BuildDefaultQuery();

            delInput.ap_Query.am_AddWhereClause(new AB_QueryWhereClause(AB_UserSecurityQuestionEntity.UserIdProperty.ap_PropertyName, "=", userID), true);
            delInput.ap_Query.ap_RecordLimt = RecordLimit;

            var delRt = UserSecurityQuestionDal.am_PermDeleteEntity(delInput);
            return delRt;
        }
        #endregion
        #region Service Operations - PermDelete
        /// <summary>
        /// Removes the user's group memberships first, then the user row. Only when that delete
        /// returns OK and UserIDID is set are the security-question rows removed. Failure messages
        /// from the side steps are collected and put in front of the base result's messages, but
        /// they do not stop the user delete or change its return code.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            //Get the user delete return data
            //Get the group/ If no record found them during the delete of them
            //Once those are okay then delete the user.
            List<AB_Message> Messages = new List<AB_Message>();
            var UserEntity = (UsersEntity)InputArgs.ap_InputEntity;

            NORSAVAN.GroupUsersDataAccessLayer.GroupUsersDALForSQL grpUsrDAL = new NORSAVAN.GroupUsersDataAccessLayer.GroupUsersDALForSQL();

            try
            {
                // A null or zero UserIDID makes this return ER with a message without touching the
                // database; that message is collected and the delete continues.
                var delUserFromGroup = _DeleteGroupUsersForUser(UserEntity.UserIDID);
                if (delUserFromGroup.ap_ReturnCode != "OK" && delUserFromGroup.ap_Messages.Count > 0)
                {
                    Messages.AddRange(delUserFromGroup.ap_Messages);
                }
            }
            catch (Exception) { throw; }

            var Retarg = base.am_PermDeleteEntity(InputArgs);

            if ((Retarg.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) && (UserEntity.UserIDID.HasValue))
                {
                    var UserSecurityQuestionDeleteRet = _DeleteSecurityQuestionAndAnswerInFWUQ(UserEntity.UserIDID.Value);

                    if (UserSecurityQuestionDeleteRet.ap_IsSuccess != true && UserSecurityQuestionDeleteRet.ap_Messages.Count > 0)
                    {
                        Messages.AddRange(UserSecurityQuestionDeleteRet.ap_Messages);
                    }
                }
            

            if (Messages.Count > 0)
            {
                Retarg.ap_Messages.InsertRange(0, Messages);
            }

            return Retarg;
        }
        #endregion

        #region EnvironmentSettings
        private EnvironmentSettingsDataAccessLayer.EnvironmentSettingsDALForSQL _EnvSettingsDAL;
        /// <summary>
        /// Creates the environment-settings DAL on first use and exposes it through the base DAL
        /// type.
        /// </summary>
        private AB_BusinessObjectDALBase ap_EnvSettingsDAL
        {
            get
            {
                if (_EnvSettingsDAL == null)
                {
                    _EnvSettingsDAL = new EnvironmentSettingsDataAccessLayer.EnvironmentSettingsDALForSQL();
                }
                return _EnvSettingsDAL;
            }
        }
        #endregion
        #region am_ChangePassword
        /// <summary>
        /// Looks the user up by login ID and accepts either the current password or the security
        /// answer as proof. The answer is checked upper-cased, as it was stored. Each candidate is
        /// hashed with the stored GUID and hash type and compared with the stored hash. On a match,
        /// the clear new password is set and saved through am_Update, which hashes it because it
        /// differs from the original.
        /// </summary>
        public AB_ChangePasswordReturnArgs am_ChangePassword(AB_ChangePasswordInputArgs InputArgs)
        {
            //if we do security setin against the system assignment, this would be the wrong entity.
            var fetchRt = _fetchUserByID(InputArgs.ap_UserID);
            if (fetchRt == null || fetchRt.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                return new AB_ChangePasswordReturnArgs(fetchRt.ap_Messages, AB_ReturnCodes.ER.ToString());
            }

            UsersEntity ent = fetchRt.ap_OutputEntity as UsersEntity;

            bool PasswordMatch = ent.PasswordEncrypted == AB_PasswordSecurity.am_EncryptNewPassword(ent.UserGuid, ent.HashType, InputArgs.ap_Password);

            bool PasswordAnswerMatch = !string.IsNullOrWhiteSpace(ent.UserSecurityAnswer) && (ent.UserSecurityAnswer == AB_PasswordSecurity.am_EncryptNewPassword(ent.UserGuid, ent.HashType, InputArgs.ap_Password.ToUpperInvariant()));

            if (!PasswordMatch && !PasswordAnswerMatch)
            {
                return new AB_ChangePasswordReturnArgs(new List<AB_Message>() { new AB_Message("Incorrect password.") }, AB_ReturnCodes.ER.ToString());
            }
            // The deep copy must be taken before the new password is assigned. Otherwise the
            // original and updated entities would both hold the new value, am_Update would see no
            // change, and the clear text would be saved unhashed.
            var origEnt = ent.am_CreateDeepCopy() as UsersEntity;
            ent.PasswordEncrypted = InputArgs.ap_NewPassword;

            AB_UpdateInputArgs<UsersEntity> updInput = new AB_UpdateInputArgs<UsersEntity>(ent);
            updInput.am_SetOriginalEntity(origEnt);

            var UpdRt = this.am_Update(updInput);

            if (UpdRt.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                // On success, the hash of the new password is recomputed with the user's GUID and
                // hash type and returned to the caller.
                return new AB_ChangePasswordReturnArgs(new List<AB_Message>(),
                    AB_ReturnCodes.OK.ToString(), AB_PasswordSecurity.am_EncryptNewPassword(ent.UserGuid, ent.HashType, InputArgs.ap_NewPassword));
            }

            return new AB_ChangePasswordReturnArgs(UpdRt.ap_Messages, UpdRt.ap_ReturnCode);
        }
        #endregion

        #region _fetchUser

        /// <summary>
        /// Fetches by the login ID string. The NoPrimaryKey query keeps the key field out of the
        /// match, and the UserSecurityQuestion category is set on the fetch.
        /// </summary>
        private AB_FetchReturnArgs _fetchUserByID(string userID)
        {
            AB_FetchInputArgs<UsersEntity> fetchUsersInput = new AB_FetchInputArgs<UsersEntity>(new UsersEntity { UserID = userID });
            fetchUsersInput.ap_Category = "UserSecurityQuestion";
            fetchUsersInput.ap_Query = fetchUsersInput.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.NoPrimaryKey);
            return am_Fetch(fetchUsersInput);
        }
        /// <summary>
        /// Fetches by the numeric key with the same category. No explicit query is set, so the base
        /// decides how to build one.
        /// </summary>
        private AB_FetchReturnArgs _fetchUserByIDID(int userIDID)
        {
            AB_FetchInputArgs<UsersEntity> fetchUserIDIDInput = new AB_FetchInputArgs<UsersEntity>(new UsersEntity { UserIDID = userIDID });
            fetchUserIDIDInput.ap_Category = "UserSecurityQuestion";

            return am_Fetch(fetchUserIDIDInput);
        }
        #endregion
        #region am_RegisterUser
        /// <summary>
        /// Registers a new account in steps: it checks that the login ID is free, inserts the user,
        /// fetches the new record to get its assigned key, then optionally adds a group membership
        /// and all-access. Each step returns its own error at once, so a failure after the insert
        /// leaves the user row in place.
        /// </summary>
        public AB_RegisterUserReturnArgs am_RegisterUser(AB_RegisterUserInputArgs InputArgs)
        {
            var NewEntity = InputArgs.ap_InputEntity as UsersEntity;

            if (NewEntity == null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                              new List<AB_Message>() { new AB_Message("ap_InputEntity must be set to a new UsersEntity object") });
            }

            #region Check UserID is unique

            ///Veify that this user is a new user, because this must be a new user account creation.
            var UsrRt = _fetchUserByID(NewEntity.UserID);
            if (UsrRt == null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                              new List<AB_Message>() { new AB_Message("UserID lookup failure") });
            }

            // Any existing record with this login ID rejects the registration with the ID_IN_USE
            // message code.
            if (UsrRt.ap_OutputEntity != null)
            {
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                               new List<AB_Message>() { new AB_Message("UserID is in use", "ID_IN_USE", null, null) }, null);
            }

            #endregion

            // Clears any key the caller supplied before inserting.
            NewEntity.UserIDID = 0; //This value must be explicity set to zero always

            // Passes the caller's credentials on to the insert. ap_MiscellaneousInput is not set,
            // so the insert hashes the password and answer.
            var insInput = new AB_InsertInputArgs<UsersEntity>(NewEntity)
            {
                ap_UserID = InputArgs.ap_UserID,
                ap_Password = InputArgs.ap_Password,
                ap_SecurityToken = InputArgs.ap_SecurityToken
            };

            AB_InsertReturnArgs InsUserEntRt = am_Insert(insInput);
            if (InsUserEntRt == null || InsUserEntRt.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                if (InsUserEntRt != null)
                {
                    return new AB_RegisterUserReturnArgs(InsUserEntRt.ap_ReturnCode,
                                                         InsUserEntRt.ap_Messages);
                }
                else
                {
                    return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                              new List<AB_Message>() { new AB_Message("UsersEntity insert failure") });
                }
            }

            ///now retrive the new entity.
            UsrRt = _fetchUserByID(NewEntity.UserID);
            if (UsrRt == null || UsrRt.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                if (UsrRt != null)
                {
                    return new AB_RegisterUserReturnArgs(UsrRt.ap_ReturnCode, new List<AB_Message>() { new AB_Message("User created but could not be retrieved") }.Concat(UsrRt.ap_Messages).ToList());
                }
                else
                {
                    return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                              new List<AB_Message>() { new AB_Message("User created but could not be retrieved") });
                }

            }


            ///Now if we have a to be added to a group then do this
            var CreatedEntity = UsrRt.ap_OutputEntity as UsersEntity;
            // Group membership goes through INSERT_FWGU using the fetched entity, so the
            // membership row gets the key the database assigned.
            if (NewEntity.GroupUserUserGroupID != null)
            {
                CreatedEntity.GroupUserUserGroupID = NewEntity.GroupUserUserGroupID;
                CreatedEntity.GroupUserClassID = NewEntity.GroupUserClassID;

                var insGrp = this.am_ProcessRequest(
                    new AB_ProcessRequestInputArgs<UsersEntity>("INSERT_FWGU", CreatedEntity)
                        .am_InitializeWith(insInput));
                if (insGrp == null || insGrp.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    if (insGrp != null)
                    {
                        return new AB_RegisterUserReturnArgs(insGrp.ap_ReturnCode, insGrp.ap_Messages);
                    }

                    return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                                       new List<AB_Message>() { new AB_Message("INSERT_FWGU failure") });
                }
            }

            ///if we also need include all access, then apply that too
            if (InputArgs.ap_AddAllAccess == true)
            {
                var insAdlall = this.am_ProcessRequest(
                                    new AB_ProcessRequestInputArgs<UsersEntity>("ADDALLACCESS", CreatedEntity)
                                        .am_InitializeWith(insInput));
                if (insAdlall == null || insAdlall.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    if (insAdlall != null)
                    {
                        return new AB_RegisterUserReturnArgs(insAdlall.ap_ReturnCode, insAdlall.ap_Messages);
                    }
                    return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER.ToString(),
                                      new List<AB_Message>() { new AB_Message("ADDALLACCESS failure") });
                }
            }

            // Reports OK with the UserIDID held on the input entity.
            return new AB_RegisterUserReturnArgs(AB_ReturnCodes.OK, null, NewEntity.UserIDID);
        }
        #endregion

        #region am_IsUserRegistered

        /// <summary>
        /// Counts users matching any supplied combination of extension data, GUID and key, and
        /// fails with ER when none of the three is given. The search goes through this class's
        /// am_Select. Only an ER code counts as failure; any other code is reported as OK with the
        /// record count, and "registered" is true when that count is above zero.
        /// </summary>
        public AB_IsUserRegisteredReturnArgs am_IsUserRegistered(AB_IsUserRegisteredInputArgs InputArgs)
        {
            if (string.IsNullOrWhiteSpace(InputArgs.ap_SystemExtensionData)
                && (!InputArgs.ap_UserGuid.HasValue) && (!InputArgs.ap_UserIDID.HasValue))
            {

                return new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>
                    {new AB_Message("One of ap_SystemExtensionData, ap_UserGuid, or ap_UserIDID must be specified")},
                    false, 0);
            }

            UsersEntity ent = new UsersEntity()
                {
                    SystemExtensionData = InputArgs.ap_SystemExtensionData,
                    UserGuid = InputArgs.ap_UserGuid,
                    UserIDID = InputArgs.ap_UserIDID
                };

            var qryRt = am_Select(new AB_SelectInputArgs<UsersEntity>(ent));
            if (qryRt == null || qryRt.ap_ReturnCode == AB_ReturnCodes.ER.ToString())
            {
                if (qryRt != null)
                {
                    return new AB_IsUserRegisteredReturnArgs(qryRt.ap_ReturnCode, qryRt.ap_Messages, false, 0);
                }

                return new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>
                    {new AB_Message("UsersEntity search failure")},
                    false, 0);

            }

            return new AB_IsUserRegisteredReturnArgs(AB_ReturnCodes.OK, null, 
                qryRt.ap_RecordCount > 0, qryRt.ap_RecordCount);

        }
        #endregion

        #region _DeleteGroupUsersForUser
        /// <summary>
        /// Deletes every group membership for a user through a new group-users DAL, using a where
        /// clause on the user key. A null or zero ID returns ER with a message and no database
        /// call.
        /// </summary>
        AB_PermDeleteReturnArgs _DeleteGroupUsersForUser(Nullable<int> UserID)
        {
            AB_PermDeleteReturnArgs rt = new AB_PermDeleteReturnArgs();
            if(UserID==null || UserID==0)
            {
                rt.ap_ReturnCode = "ER";
                rt.ap_Messages = new List<AB_Message>() { new AB_Message("Must specify UserGroupID to delete") };
            }
            else
            {
                GroupUsersDataAccessLayer.GroupUsersDALForSQL dal = new GroupUsersDataAccessLayer.GroupUsersDALForSQL();
                {
                    AB_Query q = new AB_Query();
                    q.am_AddWhereClause(GroupUsersDataEntity.GroupUsersEntity.UserIDProperty.ap_PropertyName, "=", UserID);

                    // The where clause built above is attached as the delete query, alongside an
                    // entity that carries the same user key.
                    var delInput = new AB_PermDeleteInputArgs<GroupUsersDataEntity.GroupUsersEntity>(new GroupUsersDataEntity.GroupUsersEntity(){UserIDID = UserID}) { ap_Query =q};
                    rt=dal.am_PermDeleteEntity(delInput);
                }
            }
            return rt;
        }
        #endregion

        #endregion


        #endregion  Legacy Custom Code
    }
}
