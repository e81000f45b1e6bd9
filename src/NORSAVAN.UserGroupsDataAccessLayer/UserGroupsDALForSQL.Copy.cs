/*
 * Handles SQL data access for user group entities, adding per-view sort orders and linking each
 * group to its group-user rows and framework authority rows. The field-mapping container is built
 * once by the static constructor and then handed to every instance through the parent-properties
 * hook. One select view is served from the group-users table and reshaped into user group
 * entities. Three command IDs add or remove a group-user link or copy framework authorities.
 * Insert and permanent delete cascade to the framework authority and group-user data through DAL
 * instances that are created on first use and then cached.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
#region Using Declarations
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsDataMaps;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.FrameworkAuthDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
#endregion
namespace NORSAVAN.UserGroupsDataAccessLayer
{
	/// <summary>
	/// Data access logic class UserGroups
	/// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class UserGroupsDALForSQL : AB_BusinessObjectDALBaseForSQL<UserGroupsEntity>, IUserGroupsDALServiceContract
	{
        /// <summary>
        /// Shared by all instances and built once in the static constructor; am_SetParentProperties
        /// assigns it to each instance's ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static UserGroupsMaps _UserGroupsMaps;
        /// <summary>
        /// Created on first use by am_Select or am_ProcessRequest and reused for the rest of this
        /// instance's life.
        /// </summary>
        private GroupUsersDALForSQL _GroupUsersDAL;
        /// <summary>
        /// Created on first use by the copy, insert or delete paths and reused afterwards.
        /// </summary>
        private FrameworkAuthDALForSQL _FADAL;
        /// <summary>
        /// Must run after _UserGroupsMaps is assigned, because the merge reads that field; the
        /// static constructor keeps that order.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_UserGroupsMaps, null);
        }
        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Adds ORDER BY columns chosen by the view code. For example, FWUGV90 sorts by create
        /// user, then create date, then create time. Any view code not listed passes through with
        /// no ordering added.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWUGV00":
                    inputArgs.ap_Query.am_AddOrderBy("GroupID");
                    break;
                case "FWUGV01":
                    inputArgs.ap_Query.am_AddOrderBy("Name");
                    break;
                case "FWUGV02":
                    inputArgs.ap_Query.am_AddOrderBy("Description");
                    break;
				//*------------------
				// Sort audit views
				//*------------------
                case "FWUGV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser");
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    break;
                case "FWUGV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    break;
                case "FWUGV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime");
                    break;
                case "FWUGV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime");
                    break;
              }
            // Returns the same args object that came in, now carrying the extra ordering.
            return inputArgs;
        }
        static UserGroupsDALForSQL()
        {
            // Must come before RG_StaticInitialize, which merges these maps into the shared
            // container.
            _UserGroupsMaps = new UserGroupsMaps();
            RG_StaticInitialize();
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
		#region Database Connection Implementation
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			// Leaves the base connection settings unchanged.
			AB_ConnectionParms parms = base.am_SetDatabaseParms();
			return parms;
		}
		#endregion
		#region Override Base Implementation - am_Select
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
		{
            AB_SelectReturnArgs<UserGroupsEntity> returnArgs;
            // Only the view FWGU_FWUGV00 takes the custom path below; every other view uses the
            // base select.
            if(InputArgs.ap_View != "FWGU_FWUGV00")          
            {
                return base.am_Select(InputArgs);
            }
            // The caller must pass the generic form of the args. Otherwise the as-cast yields null
            // and the next dereference throws.
            var inpArgs = InputArgs as AB_SelectInputArgs<UserGroupsEntity>;

            if (_GroupUsersDAL == null) _GroupUsersDAL = new GroupUsersDALForSQL();    
            // Required Values
            //Build the GroupUsers Entity
            GroupUsersEntity UserEntity = new GroupUsersEntity()
            { 
                UserID = inpArgs.EntityWithSelectionParams.UserID
            };
            
            // Builds a COUNT query when the caller asked for a count and a SELECT otherwise. It
            // filters only on UserID, so other selection values in the input entity are ignored.
            AB_Query queryUsers = new AB_Query(null, inpArgs.ap_Query.ap_Count ? OBMERA.Core.NORSAVAN.Base.SqlOpperation.COUNT : OBMERA.Core.NORSAVAN.Base.SqlOpperation.SELECT);
            queryUsers.am_AddWhereClause(GroupUsersEntity.UserIDProperty.ap_PropertyName, "=", UserEntity.UserID);
            queryUsers.ap_Count = inpArgs.ap_Query.ap_Count;
            // Runs the group-users view FWGUV01 with the caller's search method, max count,
            // filter, module number and application number.
            var returnArgsAsInUsers = _GroupUsersDAL.am_Select(new AB_SelectInputArgs<GroupUsersEntity>("FWGUV01", InputArgs.ap_Method, UserEntity, queryUsers, InputArgs.ap_MaxCount,  InputArgs.ap_Filter,InputArgs.ap_ModuleNumber,InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<GroupUsersEntity>;

            ObservableCollection<UserGroupsEntity> entityCollection = new ObservableCollection<UserGroupsEntity>();
            // Copies each group-user row into a UserGroupsEntity by matching property names.
            // Properties with no same-named counterpart keep their default values.
            foreach(var user in returnArgsAsInUsers.ap_RecordSet)
            {
                entityCollection.Add(user.am_CopyPropertiesWithCommonNames(typeof(UserGroupsEntity)) as UserGroupsEntity);
            }
            // Copies the record count, return code, paging and completion values from the
            // group-users result, so the caller gets it in the shape of an ordinary user-group
            // select.
            returnArgs = new AB_SelectReturnArgs<UserGroupsEntity>(returnArgsAsInUsers.ap_RecordCount, returnArgsAsInUsers.ap_ReturnCode, returnArgsAsInUsers.ap_PreviousRecord, returnArgsAsInUsers.ap_MoreRecords, returnArgsAsInUsers.ap_CompletionStatus, entityCollection)
            {         
                ap_DataAccessLayerType = returnArgsAsInUsers.ap_DataAccessLayerType,
                ap_Messages = returnArgsAsInUsers.ap_Messages
            };
            returnArgs.ap_MoreRecords = returnArgsAsInUsers.ap_MoreRecords;
            // ReturnInfo is not a constructor parameter, so it is copied separately.
            returnArgs.ap_ReturnInfo = returnArgsAsInUsers.ap_ReturnInfo;
            return returnArgs;
		}
		#endregion Override Base Implementation - am_Select
        #region Override Base Implementation - am_ProcessRequest
        /// <summary>
        /// Process a request of various types 
        /// </summary>
        /// <param name="InputArgs">Input Argument  -  AB_ProcessRequestInputArgs</param>
        /// <returns>AB_ProcessRequestReturnArgs</returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // INSERT_FWGU, REMOVE_FWGU and COPY_FWFA are handled here; all other command IDs go to
            // the base implementation.
            switch (InputArgs.ap_CommandID)
            {
                case "INSERT_FWGU":
                    {
                        if (_GroupUsersDAL == null) _GroupUsersDAL = new GroupUsersDALForSQL();
                        // Copies properties with matching names, then sets the three key fields
                        // explicitly from the user group entity.
                        var user = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(GroupUsersEntity)) as GroupUsersEntity;
                        user.UserID = (InputArgs.ap_InputEntity as UserGroupsEntity).UserID;
                        user.GroupID = (InputArgs.ap_InputEntity as UserGroupsEntity).GroupID;
                        // A null ClassID is stored as 0; for example, null becomes 0 and 5 stays
                        // 5.
                        user.ClassID = (InputArgs.ap_InputEntity as UserGroupsEntity).ClassID.HasValue ? (InputArgs.ap_InputEntity as UserGroupsEntity).ClassID.GetValueOrDefault() : 0;
                        var returnArgs = _GroupUsersDAL.am_Insert(new AB_InsertInputArgs<GroupUsersEntity>(user,"","",""));
                        // Returns only the insert's return code and messages, with an empty
                        // dictionary and an empty entity collection.
                        return new AB_ProcessRequestReturnArgs<UserGroupsEntity>(returnArgs.ap_ReturnCode, returnArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<UserGroupsEntity>());
                    }
                case "REMOVE_FWGU":
                    {
                        if (_GroupUsersDAL == null) _GroupUsersDAL = new GroupUsersDALForSQL();
                        // Requires the generic args form. The row to delete is identified by
                        // GroupID, ClassID and UserID taken from EntityToProcess.
                        var inpArgs = InputArgs as AB_ProcessRequestInputArgs<UserGroupsEntity>;
                        //Build the GroupUsers Entity
                        GroupUsersEntity GroupUsersEntity = new GroupUsersEntity()
                        { 
                            GroupID = inpArgs.EntityToProcess.GroupID,
                            ClassID = inpArgs.EntityToProcess.ClassID,
                            UserID = inpArgs.EntityToProcess.UserID
                        };

                        // The result is passed back as code and messages only, the same way the
                        // insert branch does it.
                        var deleteReturnsArgs = _GroupUsersDAL.am_PermDeleteEntity(new AB_PermDeleteInputArgs<GroupUsersEntity>(GroupUsersEntity,"","",""));
                        return new AB_ProcessRequestReturnArgs<UserGroupsEntity>(deleteReturnsArgs.ap_ReturnCode, deleteReturnsArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<UserGroupsEntity>());
                     }
                case "COPY_FWFA":
                     return _HandleCopyFWFA(InputArgs as AB_ProcessRequestInputArgs<UserGroupsEntity>);
            }

            return base.am_ProcessRequest(InputArgs);
        }
        /// <summary>
        /// Delegates the copy to the framework authority DAL under the same command ID. Its entity
        /// takes GroupID from the input's UserGroupID, and the input's GroupID goes in as text in
        /// ap_MiscellaneousInput. Only the return code and messages come back; the dictionary and
        /// collection are null.
        /// </summary>
        private AB_ProcessRequestReturnArgs _HandleCopyFWFA(AB_ProcessRequestInputArgs<UserGroupsEntity> InputArgs)
        {
            if (_FADAL == null) _FADAL = new FrameworkAuthDALForSQL();
            FrameworkAuthEntity faEntity = new FrameworkAuthEntity() { GroupID = ((UserGroupsEntity)InputArgs.ap_InputEntity).UserGroupID };
            AB_ProcessRequestInputArgs<FrameworkAuthEntity> faInputArgs = new AB_ProcessRequestInputArgs<FrameworkAuthEntity>("COPY_FWFA", faEntity, false, false, 0, 0) { ap_MiscellaneousInput = ((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID.ToString() };
            var faReturnargs = _FADAL.am_ProcessRequest(faInputArgs);
            return new AB_ProcessRequestReturnArgs<UserGroupsEntity>(faReturnargs.ap_ReturnCode, faReturnargs.ap_Messages, null, null);
        }
        /// <summary>
        /// Perform insert action against entity under provided inputs
        /// </summary>
        /// <param name="InputArgs">Input Parms</param>
        /// <returns>Return arguments</returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Inserts the user group row through the base first. The cast assumes the base returns
            // the generic return args.
            AB_InsertReturnArgs<UserGroupsEntity> returnInsertArgs = (AB_InsertReturnArgs<UserGroupsEntity>)base.am_Insert(InputArgs);
            // Any code other than OK stops here, so no authority row is created for a failed
            // insert.
            if (returnInsertArgs.ap_ReturnCode != "OK") return returnInsertArgs;
            // Inserts carrying module number 90000365 get no default authority row.
            if (InputArgs.ap_ModuleNumber == 90000365) return returnInsertArgs;
            // Each new group gets one framework authority row: object type System, key *ALL,
            // Exclude, level 1, parent 0 and DeleteFlag A.
            var FWAUTH = new FrameworkAuthEntity();
            FWAUTH.ap_RecordMode = AB_RecordMode.New;
            // Reads GroupID from the output entity, that is, the value after the base insert.
            FWAUTH.GroupID = ((UserGroupsEntity)returnInsertArgs.ap_OutputEntity).GroupID;
            FWAUTH.ParentAuthorizationID = 0;       // Always use default
            FWAUTH.ObjectType = "System";
            FWAUTH.Level = 1;    // Always use default
            FWAUTH.FrameworkObjectKey = "*ALL";
            FWAUTH.IncludeExclude = "Exclude";
            FWAUTH.DeleteFlag = "A";
            if (_FADAL == null) _FADAL = new FrameworkAuthDALForSQL();
            var faInsertArgs = (AB_InsertReturnArgs<FrameworkAuthEntity>)_FADAL.am_Insert(new AB_InsertInputArgs<FrameworkAuthEntity>(FWAUTH, string.Empty, string.Empty, string.Empty));
            // Appends the authority insert's messages and replaces the return code with its code.
            // A failed authority insert therefore reports failure even though the group row
            // already exists.
            returnInsertArgs.ap_Messages.AddRange(faInsertArgs.ap_Messages);
            returnInsertArgs.ap_ReturnCode = faInsertArgs.ap_ReturnCode;
            return returnInsertArgs;
        }
        /// <summary>
        /// Permanently delete a user group together with its framework authorities
		/// and its group user records.
        /// </summary>
        /// <param name="InputArgs">Argument containing the user group which should be deleted permanently.</param>
        /// <returns>Value indicating result of permanent delete.</returns>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // The group row is deleted first. Dependent rows are touched only when that delete
            // returns OK.
            AB_PermDeleteReturnArgs permDeletRetun = base.am_PermDeleteEntity(InputArgs);
            if (permDeletRetun.ap_ReturnCode != "OK") return permDeletRetun;
            if (_FADAL == null) _FADAL = new FrameworkAuthDALForSQL();
            FrameworkAuthEntity faEntity = new FrameworkAuthEntity() { GroupID = ((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID };
            // Selects up to 9999 framework authority rows for this GroupID, and each one is then
            // deleted individually.
            var inputArgs = new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.SELECTBYPARTIALINCLUDE, faEntity, faEntity.am_BuildDefaultQuery(), 9999, true);
            var returnArgs = (AB_SelectReturnArgs<FrameworkAuthEntity>)_FADAL.am_Select(inputArgs);
            List<OBMERA.Core.NORSAVAN.DataController.AB_Message> recordMessages = new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
            if (returnArgs != null && returnArgs.ap_RecordSet != null)
            {
                foreach (var rcd in returnArgs.ap_RecordSet)
                {
                    AB_PermDeleteInputArgs<FrameworkAuthEntity> permDeleteInputArgs = new AB_PermDeleteInputArgs<FrameworkAuthEntity>(rcd, string.Empty, string.Empty, string.Empty);
                    AB_PermDeleteReturnArgs permDeleteReturnArgs = _FADAL.am_PermDeleteEntity(permDeleteInputArgs);

                    // Only messages are collected. The individual delete return codes are not
                    // checked, so the overall code stays the one from the group delete.
                    if (permDeleteReturnArgs.ap_Messages != null) recordMessages.AddRange(permDeleteReturnArgs.ap_Messages);
                }
            }
            // Uses the collected list when the group delete returned no messages; otherwise
            // appends to the existing list. An empty list changes nothing.
            if (permDeletRetun.ap_Messages == null && recordMessages.Count != 0)
            {
                permDeletRetun.ap_Messages = recordMessages;
            }
            else if (recordMessages.Count != 0) 
            {
                permDeletRetun.ap_Messages.AddRange(recordMessages);
            }
            // Any exception while removing group-user rows is logged with the class and method
            // name and then swallowed, so the result still reflects the group delete.
            try
            {
                AB_PermDeleteReturnArgs ugAsRec = this._DeleteGroupUsersForGroup(((UserGroupsEntity)InputArgs.ap_InputEntity).GroupID);
                if (ugAsRec.ap_Messages != null && ugAsRec.ap_Messages.Count > 0)
                {
                    if (permDeletRetun.ap_Messages == null)
                    {
                        permDeletRetun.ap_Messages = new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
                    }
                    permDeletRetun.ap_Messages.AddRange(ugAsRec.ap_Messages);
                }
            }
            catch (Exception e)
            {
                var logger = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                logger.am_WriteLog(this.GetType().Name, AB_LogLevel.ERROR, System.Reflection.MethodInfo.GetCurrentMethod().Name, e.ToString());
            }
            return permDeletRetun;
        }
        /// <summary>
        /// A null or 0 ID yields return code ER with a message and deletes nothing. Otherwise it
        /// permanently deletes every group-user row whose GroupID matches, using a new DAL rather
        /// than the cached field.
        /// </summary>
        private AB_PermDeleteReturnArgs _DeleteGroupUsersForGroup(int? UserGroupID)
        {
            AB_PermDeleteReturnArgs returnArgs = new AB_PermDeleteReturnArgs();
            if (!UserGroupID.HasValue || UserGroupID == 0)//Missing key fields, generate error
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Must specify UserGroupID to delete") };
            }
            else
            {
                GroupUsersDALForSQL ugDAL = new GroupUsersDALForSQL();
                AB_Query deleteQuery = new AB_Query();
                deleteQuery.am_AddWhereClause(GroupUsersEntity.GroupIDProperty.ap_PropertyName, "=", UserGroupID);
                // The entity carries the GroupID and ap_Query carries the matching where clause.
                AB_PermDeleteInputArgs<GroupUsersEntity> ugInputArgs = new AB_PermDeleteInputArgs<GroupUsersEntity>(new GroupUsersEntity { GroupID = UserGroupID }, "", "", "") { ap_Query = deleteQuery };
                returnArgs = ugDAL.am_PermDeleteEntity(ugInputArgs);
            }
            return returnArgs;
        }
        #endregion Override Base Implementation - am_ProcessRequest
	}
}
