/*
 * Provides SQL data access for user-group records on top of a generic base DAL, and keeps
 * group-user links and framework authorization rows in step with each group. A static map
 * container is built once and attached to every instance. Select and process-request calls are
 * routed by view code or command ID, either to a group-users DAL or to the base class. Insert and
 * delete run the base operation first and act on authorization and group-user rows only when it
 * returns "OK". Both helper DALs are created lazily on first use and kept per instance.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsDataMaps;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserGroupsDataAccessLayer
{
    /// <summary>
    /// Allows, but does not require, ASP.NET compatibility mode when the class is hosted as a WCF
    /// service.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserGroupsDALForSQL : AB_BusinessObjectDALBaseForSQL<UserGroupsEntity>, IUserGroupsDALServiceContract
    {
        // Maintains the in-memory map for the entity.
        protected static AB_DataMapContainer _DataMapContainer;

        // The complete set of maps for the entity.
        protected static UserGroupsMaps _UserGroupsMaps;

        //Private variables
        private GroupUsersDALForSQL _GroupUsersDAL;
        /// <summary>
        /// Like _GroupUsersDAL, this is created only when first needed and then reused for the life
        /// of this instance.
        /// </summary>
        private FrameworkAuthDALForSQL _FADAL;

        // Constructor
        static UserGroupsDALForSQL()
        {
            // The maps must exist before RG_StaticInitialize merges them, so this assignment has
            // to come first.
            _UserGroupsMaps = new UserGroupsMaps();

            RG_StaticInitialize();
   
        }

        protected override void am_SetParentProperties()
        {
            // Attaches the shared static map container to this instance.
            RG_SetParentProperties();
   
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Keeps the base connection settings unchanged.
            return base.am_SetDatabaseParms();
        }

        // Deal with building/merging of the in-memory map
        private static void RG_StaticInitialize()
        {
            // The merged result is stored statically, so the merge runs once per process rather
            // than once per instance.
            _DataMapContainer = UserGroupsDALForSQL.am_MergeMaps(_UserGroupsMaps, null);
   
        }

        // Configuration
        private void RG_SetParentProperties()
        {
            // Every instance shares this one container, so a change to it affects all instances.
            ap_DataMapContainer = _DataMapContainer;
   
       }
   
        /// <summary>
        /// Appends ORDER BY columns chosen by view code, in the order written, so the first column
        /// is the primary sort. For example, FWUGV90 sorts by CreateUser, then CreateDate, then
        /// CreateTime. Any other view code passes through with its query unchanged.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWUGV00":        // View GROUPUSERSINFO:
                    inputArgs.ap_Query.am_AddOrderBy("GroupID");
                    break;

                case "FWUGV01":        // View NAMEINFO:
                    inputArgs.ap_Query.am_AddOrderBy("Name");
                    break;

                case "FWUGV02":        // View DESCRINFO:
                    inputArgs.ap_Query.am_AddOrderBy("Description");
                    break;

                case "FWUGV90":        // View GENERALINFO:
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser");
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    break;

                case "FWUGV91":        // View CREATEINFO:
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    break;

                case "FWUGV92":        // View CHANGEINFO:
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime");
                    break;

                case "FWUGV93":        // View LASTCHANGEINFO:
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime");
                    break;

            }
            return inputArgs;
        }

        /// <summary>
        /// Once the implementation has been customized this method will handle the "Select" processing request.
        /// In this method the UserGroupsEntity is the entity.
        /// </summary>
        /// Command the data access layer to carry out the Select.
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            //Custom handling
            if(InputArgs.ap_View == "FWGU_FWUGV00")
            {
                // The selection entity is read only for UserID below. Other selection values on it
                // do not reach the group-users query.
                AB_SelectInputArgs<UserGroupsEntity> inArgs = InputArgs as AB_SelectInputArgs<UserGroupsEntity>;
                if (_GroupUsersDAL == null)
                    _GroupUsersDAL = new GroupUsersDALForSQL();
                // The group-users lookup is keyed on this user alone.
                GroupUsersEntity entity = new GroupUsersEntity
                {
                    UserID = inArgs.EntityWithSelectionParams.UserID
                };

                // A count request stays a count: the operation is COUNT instead of SELECT, and
                // ap_Count is copied to the new query.
                AB_Query queryInfo = new AB_Query(null, inArgs.ap_Query.ap_Count ? SqlOpperation.COUNT : SqlOpperation.SELECT);
                queryInfo.am_AddWhereClause(GroupUsersEntity.UserIDProperty.ap_PropertyName, "=", entity.UserID);
                queryInfo.ap_Count = inArgs.ap_Query.ap_Count;

                // Runs under the group-users view FWGUV01 and forwards the caller's method, max
                // count, filter, module number and application number.
                AB_SelectReturnArgs<GroupUsersEntity> returnArgs = _GroupUsersDAL.am_Select(
                                                                        new AB_SelectInputArgs<GroupUsersEntity>("FWGUV01", //View
                                                                                                                    InputArgs.ap_Method,
                                                                                                                    entity,
                                                                                                                    queryInfo,
                                                                                                                    InputArgs.ap_MaxCount,
                                                                                                                    InputArgs.ap_Filter,
                                                                                                                    InputArgs.ap_ModuleNumber,
                                                                                                                    InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<GroupUsersEntity>;
                ObservableCollection<UserGroupsEntity> modifiedRecordSet = new ObservableCollection<UserGroupsEntity>();
                foreach (GroupUsersEntity guEnf in returnArgs.ap_RecordSet)
                {
                    // Converts each group-user row into a user-group entity by copying only the
                    // properties whose names match.
                    modifiedRecordSet.Add(guEnf.am_CopyPropertiesWithCommonNames(typeof(UserGroupsEntity)) as UserGroupsEntity);
                }
                // Rebuilds the return args around the converted records, carrying over record
                // count, return code, previous record, more-records flag and completion status.
                AB_SelectReturnArgs<UserGroupsEntity> retArgs = new AB_SelectReturnArgs<UserGroupsEntity>(returnArgs.ap_RecordCount,
                                                        returnArgs.ap_ReturnCode,
                                                        returnArgs.ap_PreviousRecord,
                                                        returnArgs.ap_MoreRecords,
                                                        returnArgs.ap_CompletionStatus,
                                                        modifiedRecordSet);
                // These fields are not constructor parameters, so they are copied afterwards so
                // the caller sees the same messages and return info.
                retArgs.ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType;
                retArgs.ap_Messages = returnArgs.ap_Messages;
                retArgs.ap_MoreRecords = returnArgs.ap_MoreRecords;
                retArgs.ap_ReturnInfo = returnArgs.ap_ReturnInfo;
                return retArgs;
            }
            // Standard (as generated) handling below.
            return base.am_Select(InputArgs);  
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Handles three commands here. Any other command ID falls through to the base
            // implementation.
            string command = InputArgs.ap_CommandID;
            switch (command)
            {
                case "INSERT_FWGU":
                    if (_GroupUsersDAL == null)
                        _GroupUsersDAL = new GroupUsersDALForSQL();
                
                    // Copies the properties whose names match first, then sets the key fields
                    // explicitly from the user-group entity.
                    GroupUsersEntity entityToMigrate= InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(GroupUsersEntity)) as GroupUsersEntity;
                    entityToMigrate.UserID = ((UserGroupsEntity)InputArgs.ap_InputEntity).UserID;
                    entityToMigrate.GroupID = ((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID;
                    // A null ClassID is stored as 0.
                    entityToMigrate.ClassID = ((UserGroupsEntity)InputArgs.ap_InputEntity).ClassID == null ? 0L : ((UserGroupsEntity)InputArgs.ap_InputEntity).ClassID;

                    // Inserts through the group-users DAL directly, so this class's own am_Insert,
                    // with its authorization-row step, is not involved.
                    AB_InsertReturnArgs returnObj = _GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersEntity>(entityToMigrate));

                    // Passes back only the insert's return code and messages, with an empty result
                    // dictionary and an empty record set.
                    AB_ProcessRequestReturnArgs retVal = new AB_ProcessRequestReturnArgs<UserGroupsEntity>(
                        returnObj.ap_ReturnCode,
                        returnObj.ap_Messages,
                        new Dictionary<string, AB_ProcessRequestReturnArg>(),
                        new ObservableCollection<UserGroupsEntity>());

                    return retVal;
                case "REMOVE_FWGU":
                    if (_GroupUsersDAL == null)
                        _GroupUsersDAL = new GroupUsersDALForSQL();
                
                    AB_ProcessRequestInputArgs<UserGroupsEntity> inArgs = InputArgs as AB_ProcessRequestInputArgs<UserGroupsEntity>;

                    // The row to remove is identified by the GroupID, ClassID and UserID of the
                    // entity to process.
                    GroupUsersEntity entity = new GroupUsersEntity
                    {
                        GroupID = inArgs.EntityToProcess.GroupID,
                        ClassID = inArgs.EntityToProcess.ClassID,
                        UserID = inArgs.EntityToProcess.UserID
                    };
                    // This is a permanent delete on the group-users table.
                    AB_PermDeleteReturnArgs retArgs = _GroupUsersDAL.am_PermDeleteEntity(new AB_PermDeleteInputArgs<GroupUsersEntity>(entity));

                    retVal = new AB_ProcessRequestReturnArgs<UserGroupsEntity>(
                        retArgs.ap_ReturnCode,
                        retArgs.ap_Messages,
                        new Dictionary<string, AB_ProcessRequestReturnArg>(),
                        new ObservableCollection<UserGroupsEntity>());

                    return retVal;
                case "COPY_FWFA":
                    // Forwards to the framework-auth DAL under the same command ID.
                    return _HandleCopyFWFA(InputArgs as AB_ProcessRequestInputArgs<UserGroupsEntity>);
            }
            return base.am_ProcessRequest(InputArgs);       
        }

        private AB_ProcessRequestReturnArgs _HandleCopyFWFA(AB_ProcessRequestInputArgs<UserGroupsEntity> InputArgs)
        {
            if (_FADAL == null)
                _FADAL = new FrameworkAuthDALForSQL();
            // UserGroupID is placed in the authorization entity's GroupID. The next line passes
            // the user group's GroupID as text in ap_MiscellaneousInput.
            FrameworkAuthEntity copyFromEnt = new FrameworkAuthEntity { GroupID = ((UserGroupsEntity)InputArgs.ap_InputEntity).UserGroupID};
            AB_ProcessRequestInputArgs<FrameworkAuthEntity> fwfaInArgs = new AB_ProcessRequestInputArgs<FrameworkAuthEntity>("COPY_FWFA", copyFromEnt, false, false);
            fwfaInArgs.ap_MiscellaneousInput = ((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID.ToString();
            AB_ProcessRequestReturnArgs fwfaRetArgs = _FADAL.am_ProcessRequest(fwfaInArgs);
            // Returns only the return code and messages from the framework-auth call. The result
            // dictionary and record set are null.
            AB_ProcessRequestReturnArgs outArgs = new AB_ProcessRequestReturnArgs<UserGroupsEntity>(fwfaRetArgs.ap_ReturnCode, fwfaRetArgs.ap_Messages, null, null);
            return outArgs;
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // The base insert runs first. If it fails, the method returns at once and no
            // authorization row is written.
            AB_InsertReturnArgs<UserGroupsEntity> retArgs = (AB_InsertReturnArgs<UserGroupsEntity>)base.am_Insert(InputArgs);
            if (retArgs.ap_ReturnCode != "OK")
                return retArgs;
            // For this module number the insert ends here, with no authorization row.
            if (InputArgs.ap_ModuleNumber == 90000365)
                return retArgs;
            // Builds a top-level authorization row (parent 0, level 1) for the new group, with
            // ObjectType "System", key "*ALL", "Exclude" and DeleteFlag "A". GroupID comes from
            // the output entity, so the value returned by the insert is the one used.
            FrameworkAuthEntity fwaEntity = new FrameworkAuthEntity();
            fwaEntity.ap_RecordMode = AB_RecordMode.CREATE;
            fwaEntity.GroupID = ((UserGroupsEntity)retArgs.ap_OutputEntity).GroupID;
            fwaEntity.ParentAuthorizationID = 0;
            fwaEntity.ObjectType = "System";
            fwaEntity.Level = 1;
            fwaEntity.FrameworkObjectKey = "*ALL";
            fwaEntity.IncludeExclude = "Exclude";
            fwaEntity.DeleteFlag = "A";
            if (_FADAL == null)
                _FADAL = new FrameworkAuthDALForSQL();
            AB_InsertInputArgs<FrameworkAuthEntity> fwInArgs = new AB_InsertInputArgs<FrameworkAuthEntity>(fwaEntity);
            AB_InsertReturnArgs<FrameworkAuthEntity> fwaRetArgs = (AB_InsertReturnArgs<FrameworkAuthEntity>)_FADAL.am_Insert(fwInArgs);
            // Messages from both inserts are combined. The return code is replaced by the
            // authorization insert's code, so the call reports that code even though the group row
            // has already been written.
            retArgs.ap_Messages.AddRange(fwaRetArgs.ap_Messages);
            retArgs.ap_ReturnCode = fwaRetArgs.ap_ReturnCode;

            return retArgs;
        }
        
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // Related rows are deleted only after the group itself has been deleted successfully.
            AB_PermDeleteReturnArgs retVal = base.am_PermDeleteEntity(InputArgs);
            if (retVal.ap_ReturnCode != "OK")
                return retVal;

            if (_FADAL == null)
                _FADAL = new FrameworkAuthDALForSQL();

            FrameworkAuthEntity fwaEntity = new FrameworkAuthEntity { GroupID = ((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID};
            // Selects up to 9999 authorization rows for the group's GroupID, using the default
            // query built from the entity.
            AB_SelectInputArgs<FrameworkAuthEntity> selInArgs = new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", default(AB_SearchMethods), fwaEntity, fwaEntity.am_BuildDefaultQuery(), 9999, true);
            AB_SelectReturnArgs<FrameworkAuthEntity> fwaRetArgs = (AB_SelectReturnArgs<FrameworkAuthEntity>)_FADAL.am_Select(selInArgs);
            List<AB_Message> msges = new List<AB_Message>();
            if(fwaRetArgs != null && fwaRetArgs.ap_RecordSet != null)
            {
                // Deletes each row one at a time and collects only their messages. Their return
                // codes do not change retVal.
                foreach(FrameworkAuthEntity fwa in fwaRetArgs.ap_RecordSet)
                {
                    AB_PermDeleteInputArgs<FrameworkAuthEntity> peInArgs = new AB_PermDeleteInputArgs<FrameworkAuthEntity>(fwa);
                    AB_PermDeleteReturnArgs prArgs = _FADAL.am_PermDeleteEntity(peInArgs);
                    if(prArgs.ap_Messages != null)
                        msges.AddRange(prArgs.ap_Messages);
                }
            }
            // Attaches the collected messages, either as a new list when retVal has none or
            // appended to the existing list.
            if (retVal.ap_Messages == null && msges.Count > 0)
                retVal.ap_Messages = msges;
            else if (msges.Count > 0)
                (retVal.ap_Messages).AddRange(msges);

            // An exception while removing group-user rows is logged and not rethrown, so retVal
            // from the group delete is still returned.
            try
            {
                AB_PermDeleteReturnArgs gurs = _DeleteGroupUsersForGroup(((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID);
                if (gurs.ap_Messages != null && gurs.ap_Messages.Count > 0)
                {
                    if (retVal.ap_Messages == null)
                        retVal.ap_Messages = new List<AB_Message>();
                    retVal.ap_Messages.AddRange(gurs.ap_Messages);
                }

            }
            catch(Exception ex)
            {
                // Logs the class name, the current method name and the full exception text at
                // Error level.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
            }
            
            return retVal;
        }

        /// <summary>
        /// Permanently deletes every group-user row whose GroupID equals the given id, using a
        /// where clause instead of a single key.
        /// </summary>
        private AB_PermDeleteReturnArgs _DeleteGroupUsersForGroup(int? UserGroupID)
        {
            AB_PermDeleteReturnArgs returnArgs = new AB_PermDeleteReturnArgs();
            // A null or 0 id returns "ER" with a message and deletes nothing. The caller only
            // appends that message and does not change its own return code.
            if (UserGroupID == null || UserGroupID == 0)
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new List<AB_Message> { new AB_Message("Must specify UserGroupID to delete") };
                return returnArgs;
            }
            // A new DAL is created on each call instead of using the _GroupUsersDAL field.
            GroupUsersDALForSQL dalGU = new GroupUsersDALForSQL();
            AB_Query query = new AB_Query();
            query.am_AddWhereClause(GroupUsersEntity.GroupIDProperty.ap_PropertyName, "=", UserGroupID);
            AB_PermDeleteInputArgs<GroupUsersEntity> inArgs = new AB_PermDeleteInputArgs<GroupUsersEntity>(new GroupUsersEntity
            {
                GroupID = UserGroupID
            });
            // The query restricts the delete to rows matching the group, so the entity alone does
            // not decide which rows are removed.
            inArgs.ap_Query = query;
            returnArgs = dalGU.am_PermDeleteEntity(inArgs);
            return returnArgs;
        }
    }
}
