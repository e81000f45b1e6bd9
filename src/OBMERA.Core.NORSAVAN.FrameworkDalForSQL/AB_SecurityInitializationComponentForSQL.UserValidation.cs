/*
 * Validates a login and loads the caller's framework authorization data. am_CheckUserForSystem
 * first finds exactly one active user row by upper-cased user ID. It then authenticates through
 * Active Directory, IBMi or the Accelerator password hash, either the one type configured or each
 * requested type in turn. After that it calls am_SelectFrameworkAuthorizationData, which fills the
 * shared ap_FrameworkAuthEntitiesCollection and ap_AllAccess and caches them per user ID, with
 * command-group rows expanded into their commands. Administrators pass at that point; everyone
 * else goes on to _CheckSystemSecurity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

using NORSAVAN.AcceleratorShared.Properties;

using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.PasswordSecurity;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL{
    /// <summary>
    /// This will validate the userid and password.  If success full it will return users role id.
    /// </summary>
    public partial class AB_SecurityInitializationComponentForSQL : OBMERA.Core.NORSAVAN.Base.Initialization.AB_SecurityInitializationComponentBase{

        #region "Security"
        //- Select Security Data
        protected virtual void am_SelectFrameworkAuthorizationData(string userID, UsersEntity userEntity, out List<int> EnrolledUserGroups) {
            // The out parameter must be assigned before the early return below, so a caller whose
            // collection is already loaded gets null groups and the ap_AllAccess value from the
            // earlier run.
            EnrolledUserGroups = null;
            // A null or empty collection means the data has not been loaded yet; any entries mean
            // a previous call already filled it.
            if (ap_FrameworkAuthEntitiesCollection != null && (ap_FrameworkAuthEntitiesCollection.Count != 0)) {
                return; //Do not re-select Framework Data if this series is already run.
            }

            // The cache is used only when all three entries for this user ID are present; if any
            // one is missing, everything is selected again from the data source.
            if (this.ap_FrameworkAuthCache != null) { //If Auth Cache exists attempt to find entry.
                List<FrameworkAuthEntity> cachedAuthEntities = this.ap_FrameworkAuthCache.Get("AuthEntities", userID) as List<FrameworkAuthEntity>;
                List<int> cachedGroups = this.ap_FrameworkAuthCache.Get("EnrolledGroups", userID) as List<int>;
                bool? cachedAllAccess = this.ap_FrameworkAuthCache.Get("AllAccess", userID) as bool?;
                if (cachedAuthEntities != null && cachedGroups != null && cachedAllAccess != null) {
                    // This replaces the collection with the cached list rather than appending to
                    // it.
                    this.ap_FrameworkAuthEntitiesCollection = cachedAuthEntities;
                    EnrolledUserGroups = cachedGroups;
                    this.ap_AllAccess = cachedAllAccess.Value;
                    return; //Found Cache Entry, no need to Select from Auth Data Source
                }
            }

            var query = new AB_Query();

            // When the caller passes no user entity, the user row is selected here with the same
            // filters as the login check.
            if(userEntity == null) {
                UsersEntity userietm = new UsersEntity() { UserID = userID, ActiveFlag = "A" };
                
                // The all-caps column is matched against the upper-cased ID, so "jsmith" and
                // "JSmith" find the same row.
                query.am_AddWhereClause(UsersEntity.UserIDAllCapProperty.ap_PropertyName, "=", userID.ToUpper());
                query.am_AddWhereClause(UsersEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
                query.am_AddWhereClause(UsersEntity.DeleteFlagProperty.ap_PropertyName, "=", "A");
                AB_SelectInputArgs<UsersEntity> SelectInputArgs = new AB_SelectInputArgs<UsersEntity>(
                        "FWUS_ValidateUser",
                        AB_SearchMethods.Equals,
                        userietm,
                        query,
                        1,
                        true
                        ); //Query directly for Entity of UserID
                AB_SelectReturnArgs activeUser = ap_UserDal.am_Select(SelectInputArgs);
                // Any count other than one throws an exception, and the data access messages are
                // joined into its text, for example "No framework authorization data for X: msg1;
                // msg2".
                if (activeUser.ap_RecordCount != 1) { //0 results found, user does not exist or couldn't connect. 2 results found, multiple users have the same UserID.
                    string messages = string.Join("; ", activeUser.ap_Messages.Select(m => m.Text));
                    throw new ArgumentException("No framework authorization data for " + userID + (messages.Length > 0 ? ": " + messages : ""));
                }
                userEntity = activeUser.ap_OutputRecords[0] as UsersEntity;
            }

            List<UserGroupsEntity> groups = new List<UserGroupsEntity>();


            //select groups related to the user
            AB_SelectInputArgs<GroupUsersEntity> groupUserSelectInputArgs = new AB_SelectInputArgs<GroupUsersEntity>(new GroupUsersEntity() { UserIDID = userEntity.UserIDID }, null, null, null);
            groupUserSelectInputArgs.ap_View = "FWGU";
            // Asks for at most 25 membership rows.
            groupUserSelectInputArgs.ap_MaxCount = 25;
            groupUserSelectInputArgs.ap_Filter = true;
            groupUserSelectInputArgs.ap_Category = "PrimaryFileOnly";

            var groupUsers = ap_GroupUsersDAL.am_Select(groupUserSelectInputArgs).ap_OutputRecords as ObservableCollection<GroupUsersEntity>;

            // This is taken from the raw memberships before any check that the group is active, so
            // membership in that group grants all access even if the group row is inactive.
            ap_AllAccess = groupUsers.Any(ug => ug.GroupID == 90000000); //90000000 -> Administrators

            //find what user groups the user is enrolled in
            EnrolledUserGroups = groupUsers.Where(gu => gu.GroupID.HasValue).Select(gu => gu.GroupID.Value).Distinct().ToList();

            // Group definitions are looked up only when the user has at least one membership.
            if (groupUsers.Any()) {
                var userGroupSelectInputArgs = new AB_SelectInputArgs<UserGroupsEntity>(new UserGroupsEntity() { ActiveFlag = "A" }, null, null, null);
                userGroupSelectInputArgs.ap_View = "FWUG";
                userGroupSelectInputArgs.ap_MaxCount = 1000;
                userGroupSelectInputArgs.ap_Filter = true;
                userGroupSelectInputArgs.ap_Query = userGroupSelectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
                // Limits the active-group select to the group IDs found in the memberships.
                userGroupSelectInputArgs.ap_Query.am_AddInClause(UserGroupsEntity.GroupIDProperty, "IN", groupUsers.Select(gu => gu.GroupID), true);

                var userGroups = ap_UserGroupsDAL.am_Select(userGroupSelectInputArgs).ap_OutputRecords as ObservableCollection<UserGroupsEntity>;

                // Keeps the first active group row for each membership. With memberships in groups
                // 10 and 20 where 20 is inactive, groups ends up holding only group 10.
                foreach (var guE in groupUsers) {
                    var givenUserGroups = userGroups.Where(
                        ug => ug.GroupID == guE.GroupID);

                    if (givenUserGroups.Any()) {
                        groups.Add(givenUserGroups.First());
                    }
                }
            }
           
            // Without an active group, no authorization rows are added, but the empty result is
            // still written to the cache below.
            if (groups.Any()) {
                // Selects undeleted authorization rows for the active groups, up to 9999 rows.
                var frameworkAuthSelectInputArgs = new AB_SelectInputArgs<FrameworkAuthEntity>(new FrameworkAuthEntity() { DeleteFlag = "A" }, null, null, null);
                frameworkAuthSelectInputArgs.ap_View = "FWFA";
                frameworkAuthSelectInputArgs.ap_MaxCount = 9999;
                frameworkAuthSelectInputArgs.ap_Filter = true;
                frameworkAuthSelectInputArgs.ap_Query = frameworkAuthSelectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
                frameworkAuthSelectInputArgs.ap_Query.am_AddInClause(FrameworkAuthEntity.GroupIDProperty, "IN", groups.Select(g => g.GroupID), true);

                var frameworkAuths = ap_FrameworkAuthDAL.am_Select(frameworkAuthSelectInputArgs);
                // This list holds only the command-group rows and is used to drive the expansion.
                // frameworkAuths.ap_OutputRecords still holds every row type, and that full set is
                // what is added at the end. ToList copies the rows, so removing rows from the
                // output below does not disturb the loop.
                var frameworkAuthEntities = (frameworkAuths.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>).Where(f => f.ObjectType == "Command Group").ToList(); //Only want to add authentication entities if they are the command group type.
                if (frameworkAuthEntities.Any()) { //Checking for nested command groups
                    // Handles each owning group once. A command-group row's FrameworkObjectKey
                    // names the command group whose commands must be read.
                    foreach (var grp in frameworkAuthEntities.Select(f => f.GroupID).Distinct()) { //Foreach distinct groupID in frameworkAuths:
                        // ToList makes a separate list, so removing these rows from the output
                        // collection while looping over them is allowed.
                        var currentEntities = frameworkAuthEntities.Where(f => f.GroupID == grp).ToList(); //Pull out all commands that are defined within this group.

                        //Query command group

                        var groupSelInputArgs = new AB_SelectInputArgs<FrameworkAuthEntity>(new FrameworkAuthEntity() { ObjectType = "Command", }, null, null, null);

                        groupSelInputArgs.ap_View = "FWFA";
                        // Sets no practical limit on the number of commands read.
                        groupSelInputArgs.ap_MaxCount = int.MaxValue - 1;
                        groupSelInputArgs.ap_Filter = true;
                        groupSelInputArgs.ap_Category = "FWFA_COMMANDS";
                        groupSelInputArgs.ap_Query = groupSelInputArgs.ap_InputEntity.am_BuildDefaultQuery();
                        // Commands are stored with GroupID equal to the command group's key, so
                        // the IN clause uses the FrameworkObjectKey values of this group's
                        // command-group rows.
                        groupSelInputArgs.ap_Query.am_AddInClause(FrameworkAuthEntity.GroupIDProperty, "IN", currentEntities.Select(c => c.FrameworkObjectKey), true);

                        var abGroup = ap_FrameworkAuthDAL.am_Select(groupSelInputArgs);
                        // If this select fails, the command-group rows are left in the output
                        // unchanged and are not expanded.
                        if (abGroup.ap_IsSuccess) { //Attempt to update "command group" with "command" entities
                            //Remove orig "command group" entry (recorded as COM-256)
                            foreach (FrameworkAuthEntity z in currentEntities) {
                                // Each command-group row is replaced by one row per command it
                                // contains.
                                frameworkAuths.ap_OutputRecords.Remove(z);
                                // Both sides are compared as strings, so values of different types
                                // match by their text form; for example a GroupID of 500 matches a
                                // key of "500".
                                foreach (FrameworkAuthEntity y in (abGroup.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>).Where(c => Convert.ToString(c.GroupID) == Convert.ToString(z.FrameworkObjectKey))) {
                                    
                                    //Add framework entity but with "command" instead of "comand group"
                                    FrameworkAuthEntity AddEntity = new FrameworkAuthEntity() {
                                        ObjectType = "Command",
                                        CommandName = y.CommandName,
                                        CommandDescription = y.CommandDescription,
                                        FrameworkObjectKey = y.FrameworkObjectKey,
                                        AuthorizationID = z.AuthorizationID,
                                        GroupID = z.GroupID,
                                        IncludeExclude = z.IncludeExclude,
                                        Level = z.Level,
                                        ParentAuthorizationID = z.ParentAuthorizationID,
                                        DeleteFlag = z.DeleteFlag,
                                        Scope = z.Scope,
                                        SystemFlag = z.SystemFlag,
                                    };
                                    // The new row takes the command's name and key but the
                                    // authorization fields of the group row, so each command
                                    // inherits that row's include or exclude setting, level, scope
                                    // and flags.
                                    frameworkAuths.ap_OutputRecords.Add(AddEntity);
                                }
                            }
                        }
                    }
                }
                // Appends to the collection, which the guard at the top of the method left empty,
                // so it now holds the non-command-group rows plus the expanded command rows.
                this.ap_FrameworkAuthEntitiesCollection.AddRange(frameworkAuths.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>); //Add all entities to the security data.
            }

            //Add query results to cache.
            if (this.ap_FrameworkAuthCache != null) {
                // All three values are stored under the user ID, each with its own policy, to
                // match the three lookups at the start of the method.
                this.ap_FrameworkAuthCache.Set("AuthEntities", ap_FrameworkAuthEntitiesCollection, this.ap_FrameworkAuthCache.am_GetPolicy(), userID);
                this.ap_FrameworkAuthCache.Set("EnrolledGroups", EnrolledUserGroups, this.ap_FrameworkAuthCache.am_GetPolicy(), userID);
                // The bool is boxed here and read back with an as-cast to bool?, which is why that
                // lookup can tell a missing entry from false.
                this.ap_FrameworkAuthCache.Set("AllAccess", ap_AllAccess, this.ap_FrameworkAuthCache.am_GetPolicy(), userID);
            }
        }

        #region " Password Validation "
        /// <summary>
        /// Check whether the password is valid for the given user and return the user ID if true.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        protected virtual bool am_CheckUserForSystem(AB_CheckSystemSecurityInputArgs InputArgs, out List<AB_Message> Messages, out List<int> UserGroups, out int UserIDID) {
            // Every out parameter gets a default first, because several branches return early.
            // UserIDID stays 0 and UserGroups stays null unless the method reaches the later
            // steps.
            UserIDID = 0;
            Messages = null;
            UserGroups = null;
            //Object list of type UsersListEntity is used as input and Select() gets Active Record Count
            var userQueryEntity = new UsersEntity { UserID = InputArgs.ap_UserID, ActiveFlag = "A" };
            // An empty ID gets the same invalid username or password message as a wrong password.
            if (string.IsNullOrEmpty(InputArgs.ap_UserID)) {
                Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) };
                return false;
            }
            //Select user record and check the record count
            var query = new AB_Query();
            // Same filter as the user select in am_SelectFrameworkAuthorizationData: upper-cased
            // ID, active flag "A" and delete flag "A".
            query.am_AddWhereClause(UsersEntity.UserIDAllCapProperty.ap_PropertyName, "=", InputArgs.ap_UserID.ToUpper());
            query.am_AddWhereClause(UsersEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
            query.am_AddWhereClause(UsersEntity.DeleteFlagProperty.ap_PropertyName, "=", "A");
            AB_SelectInputArgs<UsersEntity> SelectInputArgs = new AB_SelectInputArgs<UsersEntity>(
                    "FWUS_ValidateUser",
                    AB_SearchMethods.Equals,
                    userQueryEntity,
                    query,
                    1,
                    true
                    ); //Query directly for Entity of UserID

            AB_SelectReturnArgs selectReturnValues = ap_UserDal.am_Select(SelectInputArgs);

            // With full security off, success needs a successful select, exactly one matching user
            // and the literal password "demo". No authorization data is loaded on this path, so
            // UserGroups is returned as null.
            if (!_enableFullSecurity ) { 
                //If return code from accessing db is success and user is demo, return successfully authenticated.
                if (selectReturnValues.ap_ReturnCode == AB_ReturnCodes.Success.ToString() && selectReturnValues.ap_RecordCount == 1 && InputArgs.ap_Password == "demo") {
                    return true;
                }

                //No reason to attempt to use database, return error message.
                Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) };
                return false;
            }

            //If communication is not a success, or we have multiple users or no users returned, return message and failure to authenticate.
            if ((selectReturnValues.ap_ReturnCode != AB_ReturnCodes.Success.ToString()) || (selectReturnValues.ap_RecordCount != 1)) {
                // A failed select, no matching user and duplicate users all give the same message.
                Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) };
                return false;
            }

            // authuserid starts as the stored user ID, but the Active Directory and IBMi methods
            // receive it by ref and may change it. Whatever value it ends with is the key used to
            // load and cache authorization data.
            var userEntity = selectReturnValues.ap_OutputRecords[0] as UsersEntity;
            string authuserid = userEntity.UserID;
            // A null UserIDID becomes 0.
            UserIDID = userEntity.UserIDID.GetValueOrDefault();

            AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, "-", "Requested Auth Types: " + InputArgs.TryAuthTypes);
            // Configured mode tries exactly one method: Active Directory if enabled, else IBMi,
            // else the Accelerator hash. Exceptions from that method are not caught here.
            if (InputArgs.TryAuthTypes == AB_ValidateUserInputArgs.AuthTypes.Configured) {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, "-", "Using configured Auth Type");
                if (OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UseActiveDirectoryAuthenticationForFramework) {
                    if (!_ActiveDirectoryAuthentication(InputArgs, ref Messages, ref authuserid))
                        return false;
                } else if (OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UseIBMiAuthenticationForFramework) {
                    if (!_IBMiAuthentication(InputArgs, ref Messages, ref authuserid))
                        return false;
                } else if (!this._AcceleratorAuthentication(InputArgs, ref Messages, userEntity))
                    return false; ;
            } else { //Indecisive Auth, will attempt all authentication options
                // The fallback tries Active Directory, then IBMi, then Accelerator, skipping types
                // whose flag is not set and stopping at the first success. An exception from one
                // type is recorded and the next type is still tried.
                bool authenticated = false;
                List<Exception> exceptions = new List<Exception>();
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, "-", "Using fallback Auth Types");

                // TryAuthTypes is tested as bit flags, so one request can enable any mix of the
                // three types.
                if ((InputArgs.TryAuthTypes & AB_ValidateUserInputArgs.AuthTypes.ActiveDirectory) == AB_ValidateUserInputArgs.AuthTypes.ActiveDirectory) {
                    try {
                        authenticated = _ActiveDirectoryAuthentication(InputArgs, ref Messages, ref authuserid);
                    } catch(Exception e) {
                        authenticated = false;
                        exceptions.Add(e);
                    }
                }

                if(!authenticated && (InputArgs.TryAuthTypes & AB_ValidateUserInputArgs.AuthTypes.IBMi) == AB_ValidateUserInputArgs.AuthTypes.IBMi) {
                    try {
                        authenticated = _IBMiAuthentication(InputArgs, ref Messages, ref authuserid);
                    } catch (Exception e) {
                        authenticated = false;
                        exceptions.Add(e);
                    }
                }

                if(!authenticated && (InputArgs.TryAuthTypes & AB_ValidateUserInputArgs.AuthTypes.Accelerator) == AB_ValidateUserInputArgs.AuthTypes.Accelerator) {
                    try {
                        authenticated = _AcceleratorAuthentication(InputArgs, ref Messages, userEntity);
                    } catch (Exception e) {
                        authenticated = false;
                        exceptions.Add(e);
                    }
                }

                // When exceptions occurred, their flattened texts replace any messages the methods
                // set. Otherwise Messages holds whatever the last attempted method left, and it
                // stays null if no flag was set and nothing was tried.
                if (!authenticated) {
                    if (exceptions.Any()) {
                        Messages = exceptions.Select(e => e.am_FlattenedMessage()).Select(s => new AB_Message(s)).ToList();
                    }
                    return false;
                }
            }

            // The user entity is passed in so the user row is not selected again. UserGroups comes
            // back null if the authorization collection was already loaded.
            this.am_SelectFrameworkAuthorizationData(authuserid, userEntity, out UserGroups);

            // ap_AllAccess was just set by the authorization load, or kept from an earlier load
            // when the collection was already filled.
            if (ap_AllAccess) { //If user has all access, they are an administrator and therefore authenticated.
                return true;
            }

            bool validuser = _CheckSystemSecurity(InputArgs);

            if(!validuser) {
                // Authentication succeeded, but the system security check failed, so a different
                // message is returned than for a bad password.
                Messages = new List<AB_Message>() { new AB_Message(DescriptionResource.NoAutority) };
            }

            return validuser;
        }

        /// <summary>
        /// Returns false and sets Messages on a failed check. InputArgs.ap_HashComponent may be
        /// overwritten along the way.
        /// </summary>
        private bool _AcceleratorAuthentication(AB_CheckSystemSecurityInputArgs InputArgs, ref List<AB_Message> Messages, UsersEntity userEntity) {
            // Hash the user entered password and compare with
            // that stored in Users table.
            AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, "-", "Attempting Accelerator Auth for " + userEntity.UserID);
            // Users with a GUID and a hash type are checked by hashing the entered password with
            // that GUID and type. All other users go through the environment hash component path
            // below.
            if (userEntity.UserGuid.HasValue && !string.IsNullOrWhiteSpace(userEntity.HashType)) {
                string hash = AB_PasswordSecurity.am_HashPassword(userEntity.UserGuid.Value, InputArgs.ap_Password, userEntity.HashType);
                // The stored and computed hashes must match exactly as strings, case included.
                if (userEntity.PasswordEncrypted != hash) {
                    Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) }; //Failed Validation
                    return false;
                }
            } else { //Do this with guid & hashtype empty/null
                string sHashComponent = AB_PasswordSecurity.am_GetHashComponentFromEnvironment();
                // A missing hash component is reported with its own message, not as a bad
                // password.
                if (sHashComponent == null) {
                    Messages = new List<AB_Message>() { new AB_Message(MessageResource.ErrorRetrievingPassword) }; //Missing config
                    return false;
                } else {
                    // Writes the component into the caller's input args, so it is still there
                    // after this method returns.
                    InputArgs.ap_HashComponent = sHashComponent;
                }

                // Validation itself is delegated to am_ValidatePassword with the stored encrypted
                // password, the entered password and the hash component.
                if (!this.am_ValidatePassword(userEntity.PasswordEncrypted, InputArgs.ap_Password, InputArgs.ap_HashComponent)) {
                    Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) }; //Failed Validation
                    return false;
                }
            }

            return true;
        }
        #endregion

        #endregion
    }
}
