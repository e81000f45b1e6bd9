/*
 * Exposes a data-access service contract on SQL Server or DB2 for iSeries, covering user
 * validation, registration and account recovery, task-pane files, user job logs, record locks,
 * navigator favorites and recent items, event logging and version lookup. Most contract methods
 * hand the call to a per-entity DAL or to the security initialization component, each created on
 * first use and then kept for the life of the instance. The navigator and version methods skip the
 * DALs and run hand-written SQL, choosing SqlClient or iDB2 objects from the configured database
 * type. Job logs and record locks share the same job identity: user, job name, job number and
 * sign-on date and time. Closing a job log removes the record locks stamped with that identity.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using AB_IFrameworkDALServiceContract = OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.AB_IFrameworkDALServiceContract;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using NORSAVAN.AttachmentDataAccessLayer;
using NORSAVAN.EventLogDataAccessLayer;
using NORSAVAN.FoldersDataAccessLayer;
using NORSAVAN.HistoryDataAccessLayer;
using NORSAVAN.HotListDataAccessLayer;
using NORSAVAN.PasswordSecurity;
using NORSAVAN.RemarkDataAccessLayer;
using NORSAVAN.RemarkDataEntity;
using NORSAVAN.StaticWebContentDataAccessLayer;
using NORSAVAN.SystemMDataAccessLayer;
using NORSAVAN.UserJobLogDataAccessLayer;
using NORSAVAN.UserRecordLockDataAccessLayer;
using NORSAVAN.UsersDataAccessLayer;
using NORSAVAN.UsersDataEntity;
using IBM.Data.DB2.iSeries;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel.Activation;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    /// <summary>
    /// Allowed means the service accepts either setting of ASP.NET compatibility on the host, so it
    /// can run in both hosting modes.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FrameworkDataDALForSQL : AB_IFrameworkDALServiceContract
    {
        /// <summary>
        /// One logger is shared by every instance. Each catch block writes the full exception text
        /// with this class name and the method name.
        /// </summary>
        private static AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// Backing field for _SecurityInitComponent. It stays null until the first call that needs
        /// security or navigation data.
        /// </summary>
        private AB_SecurityInitializationComponentBase _sic;
        private AttachmentDALForSQL _attachmentDalInstance;
        private HistoryDALForSQL _historyDalInstance;
        private HotListDALForSQL _hotListDalInstance;
        private FoldersDALForSQL _foldersDalInstance;
        private UserJobLogDALForSQL _userJobLogDalInstance;
        private UserRecordLockDALForSQL _userRecordLockDalInstance;
        private RemarkDALForSQL _RemarkDal;
        private UsersDALForSQL _UserDal;

        /// <summary>
        /// The field is static, so one lock is shared by all instances in the process. Only
        /// am_SaveUserView takes it, which means only one save-view call runs at a time, whichever
        /// instance receives it.
        /// </summary>
        private static object LockObject = new object();
        /// <summary>
        /// Gets the component from a static factory method on first access and caches it in _sic.
        /// Later calls on this instance reuse the same component without calling the factory again.
        /// </summary>
        private AB_SecurityInitializationComponentBase _SecurityInitComponent
        {
            get
            {
                if (this._sic == null)
                {
                    this._sic = AB_SecurityInitializationComponentForSQL.am_GetSecurityInitializationComponent();
                }
                return this._sic;
            }
        }
        /// <summary>
        /// Lazy getter: the attachment DAL is built on first use and reused for this instance. The
        /// history, hot-list and folders getters below follow the same pattern.
        /// </summary>
        private AttachmentDALForSQL _AttachmentDal
        {
            get
            {
                if (this._attachmentDalInstance == null)
                {
                    this._attachmentDalInstance = new AttachmentDALForSQL();
                }
                return this._attachmentDalInstance;
            }
        }
        private HistoryDALForSQL _HistoryDal
        {
            get
            {
                if (this._historyDalInstance == null)
                {
                    this._historyDalInstance = new HistoryDALForSQL();
                }
                return this._historyDalInstance;
            }
        }
        private HotListDALForSQL _HotListDal
        {
            get
            {
                if (this._hotListDalInstance == null)
                {
                    this._hotListDalInstance = new HotListDALForSQL();
                }
                return this._hotListDalInstance;
            }
        }
        private FoldersDALForSQL _FoldersFavoritesDal
        {
            get
            {
                if (this._foldersDalInstance == null)
                {
                    this._foldersDalInstance = new FoldersDALForSQL();
                }
                return this._foldersDalInstance;
            }
        }
        /// <summary>
        /// Same lazy pattern written with the null-coalescing operator. The assignment inside the
        /// parentheses runs only while the field is still null.
        /// </summary>
        private UserJobLogDALForSQL _UserJobLogDAL
        {
            get
            {
                return (this._userJobLogDalInstance ?? (this._userJobLogDalInstance = new UserJobLogDALForSQL()));
            }
        }
        private UserRecordLockDALForSQL _UserRecordLockDAL
        {
            get
            {
                return (this._userRecordLockDalInstance ?? (this._userRecordLockDalInstance = new UserRecordLockDALForSQL()));
            }
        }
        /// <summary>
        /// The property is virtual and typed as the base DAL. am_SelectRemarkService casts the
        /// result back with "as RemarkDALForSQL", so an override must return that type or a
        /// subclass of it, or the cast yields null and the call fails.
        /// </summary>
        protected virtual AB_BusinessObjectDALBase ap_RemarkDal
        {
            get
            {
                if (this._RemarkDal == null)
                {
                    this._RemarkDal = new RemarkDALForSQL();
                }
                return this._RemarkDal;
            }
        }
        /// <summary>
        /// Typed as the base DAL, but the user-related services cast it back with "as
        /// UsersDALForSQL". An override must return that type or a subclass, or those services fail
        /// on a null reference.
        /// </summary>
        protected virtual AB_BusinessObjectDALBase ap_UserDal
        {
            get
            {
                if (this._UserDal == null)
                {
                    this._UserDal = new UsersDALForSQL();
                }
                return this._UserDal;
            }
        }


        public AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs)
        {
            throw new NotSupportedException();
        }
        public AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs)
        {
            throw new NotSupportedException();
        }
        public AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            AB_AddSystemUserGroupReturnArgs ao = new AB_AddSystemUserGroupReturnArgs();
            return ao;
        }
        /// <summary>
        /// Validates credentials through the security component, then separately loads the user row
        /// by user ID. The return code comes only from the security check. The user fetch only
        /// decides which entity is sent back.
        /// </summary>
        public AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs)
        {
            // Passes user ID, system number, password, culture name and the allowed authentication
            // types. The returned object carries the pass flag, messages, the system entity,
            // enrolled groups and the numeric user ID used below.
            AB_CheckSystemSecurityReturnArgs argsSystemSecurity = this._SecurityInitComponent.am_CheckSystemSecurity(new AB_CheckSystemSecurityInputArgs(InputArgs.ap_UserID, InputArgs.ap_SystemNumber, InputArgs.ap_Password, InputArgs.ap_CultureInfoName) { TryAuthTypes = InputArgs.TryAuthTypes });
            UsersEntity ufilter = new UsersEntity { UserID = InputArgs.ap_UserID };
            AB_Query aquery = ufilter.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);
            AB_FetchInputArgs<UsersEntity> ai = new AB_FetchInputArgs<UsersEntity>(ufilter) { ap_Query = aquery };


            // Fetch with an exact-match query on the leading columns. If the return code is not
            // "OK", ufilter stays the filter entity, so the caller gets an entity holding only
            // UserID.
            AB_FetchReturnArgs<UsersEntity> ar = this.ap_UserDal.am_Fetch(ai) as AB_FetchReturnArgs<UsersEntity>;

            if (ar.ap_ReturnCode == "OK")
            {
                ufilter = ar.ap_FetchedEntity;
            }
            string rcode;
            string rmessage = "";
            // Security failure gives "ER" with the first security message, or an empty string when
            // there are no messages.
            if (argsSystemSecurity.ap_SecurityPassed == true)
            {
                rcode = "OK";
            }
            else
            {
                rcode = "ER";
                rmessage = argsSystemSecurity.ap_Messages != null && argsSystemSecurity.ap_Messages.Count > 0 ? argsSystemSecurity.ap_Messages[0].Text : string.Empty;
            }

            // The message list always has exactly one entry. On success its text is empty.
            AB_ValidateUserReturnArgs argsVU = new AB_ValidateUserReturnArgs(argsSystemSecurity.ap_SystemEntity, ufilter,
                new System.Collections.Generic.List<AB_Message>() { new AB_Message(rmessage) }, rcode);

            // Copied over from the security result so the caller gets the user's group enrolment
            // and numeric ID.
            argsVU.ap_EnrolledUserGroups = argsSystemSecurity.ap_EnrolledUserGroups;
            argsVU.ap_UserIDID = argsSystemSecurity.UserIDID;
            return argsVU;
        }
        /// <summary>
        /// Selects remarks using the input entity as the filter. The records are cast to
        /// ObservableCollection&lt;RemarkEntity&gt;; any other collection type arrives at the
        /// caller as null while the return code and messages still pass through.
        /// </summary>
        public AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs)
        {
            AB_SelectInputArgs<RemarkEntity> selectInput = new AB_SelectInputArgs<RemarkEntity>(InputArgs.ap_InputEntity as RemarkEntity);
            AB_SelectReturnArgs selectOutput = (this.ap_RemarkDal as RemarkDALForSQL).am_Select(selectInput);
            return new AB_SelectRemarkReturnArgs(selectOutput.ap_ReturnCode, selectOutput.ap_Messages, selectOutput.ap_OutputRecords as ObservableCollection<RemarkEntity>);
        }
        public AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs)
        {
            // The category is passed to the users DAL unchanged. No query is set here, so the
            // DAL's own handling of the input entity applies unless the equal-operator branch
            // below replaces it.
            AB_SelectInputArgs<UsersEntity> selectInput = new AB_SelectInputArgs<UsersEntity>(InputArgs.ap_InputEntity as UsersEntity) { ap_Category = "UserSecurityQuestion" };
            // When the caller asks for equality, an exact-match query on the leading property
            // columns replaces the default handling.
            if (InputArgs.ap_UseEqualOperator == true)
            {
                selectInput.ap_Query = selectInput.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);
            }
            AB_SelectReturnArgs selectOutput = (this.ap_UserDal as UsersDALForSQL).am_Select(selectInput);
            return new AB_SelectUserReturnArgs(selectOutput.ap_ReturnCode, selectOutput.ap_Messages, selectOutput.ap_OutputRecords as ObservableCollection<UsersEntity>);
        }
        /// <summary>
        /// Updates the user with the same category string used by the user select. Only the return
        /// code and messages come back; the updated entity is not returned.
        /// </summary>
        public AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs)
        {
            AB_UpdateInputArgs<UsersEntity> updateInput = new AB_UpdateInputArgs<UsersEntity>(InputArgs.ap_InputEntity as UsersEntity, "", "", "") { ap_Category = "UserSecurityQuestion" };
            AB_UpdateReturnArgs updateoutput = (this.ap_UserDal as UsersDALForSQL).am_Update(updateInput);
            return new AB_UpdateUserReturnArgs(updateoutput.ap_ReturnCode, updateoutput.ap_Messages);
        }
        /// <summary>
        /// Pure pass-through: the users DAL builds the whole result.
        /// </summary>
        public AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs)
        {
            return (this.ap_UserDal as UsersDALForSQL).am_ChangePassword(InputArgs);
        }
        /// <summary>
        /// Registers through the users DAL. When it reports a new numeric user ID, the method
        /// reloads the full user row so the caller gets the stored entity.
        /// </summary>
        public AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs)
        {
            AB_RegisterUserReturnArgs argsRegisterUser = (this.ap_UserDal as UsersDALForSQL).am_RegisterUser(InputArgs);

            if (argsRegisterUser.ap_UserIDID.HasValue == true)
            {
                // Fetches by UserIDID only, using the DAL's default fetch handling.
                AB_FetchReturnArgs FetchOut = (this.ap_UserDal as UsersDALForSQL).am_Fetch(new AB_FetchInputArgs<UsersEntity>(new UsersEntity() { UserIDID = argsRegisterUser.ap_UserIDID }));

                // Only a null result is guarded. Whatever output entity is returned, cast to
                // UsersEntity (possibly null), replaces ap_UsersEntity.
                if (FetchOut != null)
                {
                    argsRegisterUser.ap_UsersEntity = FetchOut.ap_OutputEntity as UsersEntity;
                }
            }

            return argsRegisterUser;
        }
        /// <summary>
        /// Pass-through to the users DAL.
        /// </summary>
        public AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs)
        {
            return (this.ap_UserDal as UsersDALForSQL).am_IsUserRegistered(InputArgs);
        }
        /// <summary>
        /// Checks whether an account can be recovered. The user must be named by exactly one
        /// identifier and must have a stored security answer. A call without an answer returns the
        /// user with its answer cleared. A call with an answer returns true only when the answer
        /// matches.
        /// </summary>
        public AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs)
        {
            //Validate input
            if (string.IsNullOrWhiteSpace(InputArgs.ap_Email) && string.IsNullOrWhiteSpace(InputArgs.ap_UserID) && InputArgs.ap_UserGuid == null)
            {
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("One of Email Address, User ID, or User Guid is required") }, null, false);
            }

            // Counts how many identifiers are filled. For example, email and user ID both set
            // gives 1+1+0 = 2, so the call is rejected. Only a total of 1 goes on.
            if ((string.IsNullOrWhiteSpace(InputArgs.ap_Email) ? 0 : 1) + (string.IsNullOrWhiteSpace(InputArgs.ap_UserID) ? 0 : 1) + (InputArgs.ap_UserGuid.HasValue ? 1 : 0) != 1)
            {
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("Only specify one of Email, User ID, or User Guid") }, null, false);
            }
            //Find the user
            UsersEntity ufilter = new UsersEntity { Email = InputArgs.ap_Email, UserID = InputArgs.ap_UserID, UserGuid = InputArgs.ap_UserGuid };
            // Unset identifiers stay null in the filter. The exact-match query built on the next
            // line then selects on the one that is set.
            AB_SelectInputArgs<UsersEntity> finput = new AB_SelectInputArgs<UsersEntity>(ufilter) { ap_Category = "UserSecurityQuestion" };
            finput.ap_Query = finput.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);

            // Goes through the base DAL select, so no cast is needed here.
            AB_SelectReturnArgs result = this.ap_UserDal.am_Select(finput);

            // A null result and an "ER" result both end the call. The DAL's own messages are
            // passed on when a result exists.
            if (result == null || result.ap_ReturnCode == AB_ReturnCodes.ER.ToString()){
                if (result != null)
                {
                    return new AB_CanRecoverUserAccountReturnArgs(result.ap_ReturnCode, result.ap_Messages, null, false);
                }
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("UsersEntity search failure") }, null, false);
            }else if(result.ap_RecordCount == 0){
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("User not found") }, null, false);
            }else if(result.ap_RecordCount > 1){
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("Multiple user matches found; cannot recover") }, null, false);
            }

            //Check the answer
            UsersEntity u = result.ap_OutputRecords[0] as UsersEntity;

            // Recovery needs a stored answer to compare against. Without one the call fails even
            // when the caller supplied an answer.
            if (string.IsNullOrWhiteSpace(u.UserSecurityAnswer))
            {
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("No security answer is stored for this user; cannot recover.") }, null, false);
            }

            // No answer supplied: the user is returned with success but a false recovery flag.
            // This lets a caller look up the account first without getting a match result.
            if (string.IsNullOrWhiteSpace(InputArgs.ap_UserSecurityAnswer)){
                // Clears the stored answer on the returned entity so it is not sent back to the
                // caller.
                u.UserSecurityAnswer = null;
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.OK, null, u, false);
            }

            // Upper-cases the entered answer before hashing it with the user's GUID and hash type,
            // so the comparison does not depend on the case the user typed.
            string enteredAnswerEncrypted = AB_PasswordSecurity.am_EncryptNewPassword(u.UserGuid, u.HashType, InputArgs.ap_UserSecurityAnswer.ToUpperInvariant());

            if (u.UserSecurityAnswer == enteredAnswerEncrypted || u.UserSecurityAnswer.ToUpperInvariant() == InputArgs.ap_UserSecurityAnswer.ToUpperInvariant())
            {
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.OK, null, u, true);
            }else
            {
                return new AB_CanRecoverUserAccountReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("Answer does not match") }, null, false);
            }
        }
        /// <summary>
        /// Navigation, command-bar, interface, view-column, module-info and module-explorer lookups
        /// are all handed to the security component unchanged.
        /// </summary>
        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            return this._SecurityInitComponent.am_SelectAppsAndMods(InputArgs);
        }
        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            return (this._SecurityInitComponent.am_SelectModuleCommandBars(InputArgs));
        }
        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            return (this._SecurityInitComponent.am_SelectSbInterface(InputArgs));
        }
        public AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs)
        {
            return this._SecurityInitComponent.am_SelectViewColumns(InputArgs);
        }
        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            return this._SecurityInitComponent.am_SelectAllModuleInfo(InputArgs);
        }
        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs)
        {
            return (this._SecurityInitComponent.am_SelectModuleExplorerViews(InputArgs));
        }
        /// <summary>
        /// Copies a new title onto every history, attachment, folder and hot-list row that points
        /// at the same object name and key. The four updates run in sequence and their results are
        /// ignored, so a failure returned by one does not stop the next. Only an exception stops
        /// the remaining updates.
        /// </summary>
        public void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs)
        {
            //HistoryEntry Title updates
            AB_Query hquery = new AB_Query();
            // Rows are matched on both the object key and the object name. A matching key with a
            // different object name is left untouched.
            hquery.am_AddWhereClause(AB_HistoryEntity.FileObjectKeyProperty.ap_PropertyName, "=", InputArgs.ap_ObjectKey);
            hquery.am_AddWhereClause(AB_HistoryEntity.FileObjectNameProperty.ap_PropertyName, "=", InputArgs.ap_ObjectName);

            // The entity carries only the new Title, and the query picks the rows to change. The
            // same shape is used for the three other tables below.
            AB_HistoryEntity hOldEnt = new AB_HistoryEntity();
            hOldEnt.Title = InputArgs.ap_NewTitle;

            AB_UpdateInputArgs<AB_HistoryEntity> hUInput = new AB_UpdateInputArgs<AB_HistoryEntity>(hOldEnt);
            hUInput.ap_Query = hquery;
            _HistoryDal.am_UpdateService(hUInput);

            //Attachment Title updates
            AB_Query aquery = new AB_Query();
            aquery.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "=", InputArgs.ap_ObjectKey);
            aquery.am_AddWhereClause(AB_AttachmentEntity.FileObjectNameProperty.ap_PropertyName, "=", InputArgs.ap_ObjectName);

            AB_AttachmentEntity AOldEnt = new AB_AttachmentEntity();
            AOldEnt.Title = InputArgs.ap_NewTitle;

            AB_UpdateInputArgs<AB_AttachmentEntity> AUInput = new AB_UpdateInputArgs<AB_AttachmentEntity>(AOldEnt);
            AUInput.ap_Query = aquery;

            _AttachmentDal.am_UpdateService(AUInput);

            //Folder Title updates
            AB_Query fquery = new AB_Query();
            fquery.am_AddWhereClause(AB_FoldersFavoritesEntity.FileObjectKeyProperty.ap_PropertyName, "=", InputArgs.ap_ObjectKey);
            fquery.am_AddWhereClause(AB_FoldersFavoritesEntity.FileObjectNameProperty.ap_PropertyName, "=", InputArgs.ap_ObjectName);

            AB_FoldersFavoritesEntity FOldEnt = new AB_FoldersFavoritesEntity();
            FOldEnt.Title = InputArgs.ap_NewTitle;

            // Folders and hot list use the four-argument update constructor with empty strings,
            // while history and attachments use the one-argument form.
            AB_UpdateInputArgs<AB_FoldersFavoritesEntity> FUInput = new AB_UpdateInputArgs<AB_FoldersFavoritesEntity>(FOldEnt, "", "", "");
            FUInput.ap_Query = fquery;

            _FoldersFavoritesDal.am_UpdateService(FUInput);

            //HotList Title updates
            AB_Query hlquery = new AB_Query();
            hlquery.am_AddWhereClause(AB_HotListEntity.FileObjectKeyProperty.ap_PropertyName, "=", InputArgs.ap_ObjectKey);
            hlquery.am_AddWhereClause(AB_HotListEntity.FileObjectNameProperty.ap_PropertyName, "=", InputArgs.ap_ObjectName);

            AB_HotListEntity hlOldEnt = new AB_HotListEntity();
            hlOldEnt.Title = InputArgs.ap_NewTitle;

            AB_UpdateInputArgs<AB_HotListEntity> hlUInput = new AB_UpdateInputArgs<AB_HotListEntity>(hlOldEnt, "", "", "");
            hlUInput.ap_Query = hlquery;
            _HotListDal.am_UpdateService(hlUInput);
        }
        /// <summary>
        /// Pass-through to the hot-list DAL. am_InsertHotListService also calls it for its
        /// duplicate check.
        /// </summary>
        public AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            return _HotListDal.am_SelectService(InputArgs);
        }

        /// <summary>
        /// Permanently deletes through the hot-list DAL.
        /// </summary>
        public AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            return _HotListDal.am_PermDeleteEntityService(InputArgs);
        }
        /// <summary>
        /// Inserts a hot-list shortcut unless one already exists for the same system, user, module,
        /// application, object name and key. A duplicate returns "VE" with the existing row instead
        /// of inserting.
        /// </summary>
        public AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs)
        {
            AB_HotListEntity hsc = InputArgs.ap_InputEntity as AB_HotListEntity;
            // A fresh entity receives only the identity fields, so Title and other values do not
            // affect the duplicate search.
            AB_HotListEntity sc = new AB_HotListEntity();
            sc.SystemNumber = hsc.SystemNumber;
            sc.UserName = hsc.UserName;
            sc.ModuleNumber = hsc.ModuleNumber;
            sc.ApplicationNumber = hsc.ApplicationNumber;
            sc.FileObjectName = hsc.FileObjectName;
            sc.FileObjectKey = hsc.FileObjectKey;

            // Builds the default query from the identity fields set above.
            AB_Query shortCutQuery = sc.am_BuildDefaultQuery();
            // Int32.MaxValue as the maximum count means the search is not capped.
            AB_SelectInputArgs<AB_HotListEntity> s_input = new AB_SelectInputArgs<AB_HotListEntity>("FWHLV01", AB_SearchMethods.Contains, sc, shortCutQuery, Int32.MaxValue);
            AB_SelectReturnArgs<AB_HotListEntity> s_output = this.am_SelectHotListService(s_input);

            // Only a successful select with at least one row blocks the insert. A failed select
            // falls through to the insert.
            if (s_output.ap_IsSuccess && s_output.ap_RecordCount > 0)
            {
                return new AB_InsertReturnArgs<AB_HotListEntity>("VE", 
                    new List<AB_Message>() { 
                        new AB_Message(string.Format("HotList Shortcut \"{0}\" was not added because it already exists.", hsc.Title)) 
                    }, s_output.ap_OutputRecords[0] as AB_HotListEntity);
            }
            // The caller's original input args are inserted, with all fields including Title.
            return _HotListDal.am_InsertService(InputArgs);
        }
        /// <summary>
        /// Folder select, delete, process-request and update go straight to the folders DAL.
        /// </summary>
        public AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavoritesDal.am_SelectService(InputArgs);
        }
        public AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavoritesDal.am_PermDeleteEntityService(InputArgs);
        }
        public AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavoritesDal.am_ProcessRequestService(InputArgs);
        }
        /// <summary>
        /// Inserts a folder entry. Only entries with FolderType "RECORD" get the duplicate check;
        /// any other type is inserted directly.
        /// </summary>
        public AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            AB_FoldersFavoritesEntity ffEntity = InputArgs.ap_InputEntity as AB_FoldersFavoritesEntity;
            if (ffEntity.FolderType == "RECORD")
            {
                AB_FoldersFavoritesEntity fftemp = new AB_FoldersFavoritesEntity();
                fftemp.SystemNumber = ffEntity.SystemNumber;
                // ParentFolderID is part of the duplicate key, so the same record can be added to
                // different folders but not twice to one folder.
                fftemp.ParentFolderID = ffEntity.ParentFolderID;
                fftemp.UserName = ffEntity.UserName;
                fftemp.ModuleNumber = ffEntity.ModuleNumber;
                fftemp.ApplicationNumber = ffEntity.ApplicationNumber;
                fftemp.FileObjectName = ffEntity.FileObjectName;
                fftemp.FileObjectKey = ffEntity.FileObjectKey;

                AB_Query shortCutQuery = fftemp.am_BuildDefaultQuery();
                // Searches with the "FWFLV01_LOAD" name and no row cap.
                AB_SelectInputArgs<AB_FoldersFavoritesEntity> s_input = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.Contains, fftemp, shortCutQuery, Int32.MaxValue);
                AB_SelectReturnArgs<AB_FoldersFavoritesEntity> s_output = this.am_SelectFoldersFavsService(s_input);

                // A duplicate returns "VE" with the existing row. A failed select does not block
                // the insert.
                if (s_output.ap_IsSuccess && s_output.ap_RecordCount > 0)
                {
                    return new AB_InsertReturnArgs<AB_FoldersFavoritesEntity>("VE",
                        new List<AB_Message>() {
                        new AB_Message(string.Format("Folder Shortcut \"{0}\" was not added because it already exists in folder.", ffEntity.Title))
                        }, s_output.ap_OutputRecords[0] as AB_FoldersFavoritesEntity);
                }
            }
            return _FoldersFavoritesDal.am_InsertService(InputArgs);
        }
        public AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavoritesDal.am_UpdateService(InputArgs);
        }
        /// <summary>
        /// History and attachment select, delete, insert, update and process-request calls below
        /// pass straight to their DALs.
        /// </summary>
        public AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_SelectService(InputArgs);
        }
        public AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_PermDeleteEntityService(InputArgs);
        }
        public AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_InsertService(InputArgs);
        }
        public AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_UpdateService(InputArgs);
        }
        public AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_ProcessRequestService(InputArgs);
        }
        public AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectAttachmentService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return _AttachmentDal.am_SelectService(InputArgs);
        }
        public AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return _AttachmentDal.am_PermDeleteEntityService(InputArgs);
        }
        public AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertAttachmentService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return _AttachmentDal.am_InsertService(InputArgs);
        }
        public AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateAttachmentService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return _AttachmentDal.am_UpdateService(InputArgs);
        }
        public AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestAttachmentService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return _AttachmentDal.am_ProcessRequestService(InputArgs);
        }
        public AB_LogOffReturnArgs am_LogOffService(AB_LogOffInputArgs InputArgs)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// SQL text for the recent list, newest sequence first. The SQL Server path of
        /// am_SelectNavigatorRecentService uses this field; the iDB2 path repeats the same text
        /// inline.
        /// </summary>
        private string selectRecent = "select FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP from FWNF where FWNFSYNO = @SysNo AND FWNFUS = @Us AND FWNFTP=@Type ORDER BY FWNFDSEQ DESC";
        #region StaticWebContent Methods
        private StaticWebContentDALForSQL _StaticWebContentDal;
        /// <summary>
        /// Created lazily and reused for this instance. The property is virtual and typed as the
        /// concrete DAL, so no cast is needed where it is used.
        /// </summary>
        protected virtual StaticWebContentDALForSQL ap_StaticWebContentDal
        {
            get
            {
                if (this._StaticWebContentDal == null)
                {
                    this._StaticWebContentDal = new StaticWebContentDALForSQL();
                }
                return this._StaticWebContentDal;
            }
        }
        /// <summary>
        /// Looks up static web content by ID and publish flag, newest version first. The version
        /// filter and the row cap are added only when the caller supplies them.
        /// </summary>
        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            AB_StaticWebContentEntity ent = new AB_StaticWebContentEntity();
            ent.WebContentID = InputArgs.ap_WebContentID;
            ent.IsPublished = InputArgs.ap_IsPublished;

            // Without a version every version matches, and the ordering below puts the highest
            // first.
            if (InputArgs.ap_Version != null)
            {
                ent.Version = InputArgs.ap_Version;
            }

            var args = new AB_SelectInputArgs<AB_StaticWebContentEntity>(ent);

            // When no cap is given, the select's own default maximum count applies.
            if (InputArgs.ap_MaxCount.HasValue == true)
            {
                args.ap_MaxCount = InputArgs.ap_MaxCount.Value;
            }

            // The query is built after the optional fields are set, so it includes only the
            // properties given a value.
            args.ap_Query = args.ap_InputEntity.am_BuildDefaultQuery();
            args.ap_Query.am_AddOrderBy(AB_StaticWebContentEntity.VersionProperty, Sequence.Descending);

            var result = ap_StaticWebContentDal.am_Select(args);

            // Any return code other than "OK" counts as failure. A null result gets a fixed
            // "Content lookup failed" message.
            if (result == null || result.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                if (result != null)
                {
                    return new AB_SelectStaticWebContentReturnArgs(result.ap_ReturnCode, result.ap_Messages, null);
                }
                return new AB_SelectStaticWebContentReturnArgs(AB_ReturnCodes.ER, new List<AB_Message>() { new AB_Message("Content lookup failed") }, null);
            }
            // Records not of type ObservableCollection<AB_StaticWebContentEntity> become null
            // while the code still reads OK.
            return new AB_SelectStaticWebContentReturnArgs(AB_ReturnCodes.OK, result.ap_Messages, result.ap_OutputRecords as ObservableCollection<AB_StaticWebContentEntity>);
        }
        #endregion
        #region UserJobLog Methods
        /// <summary>
        /// Create a Accelerator Login session tracking user activity.
        /// </summary>
        public AB_UserJobLogReturnArgs am_CreateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            // Unless creation is forced, an existing online job log for this user and system is
            // returned instead of creating a new one. In that case ap_UserJobLogCreated is left at
            // its default. Any exception becomes "ER" with the exception message, and the full
            // exception is logged.
            AB_UserJobLogReturnArgs ao = new AB_UserJobLogReturnArgs();

            try
            {
                AB_UserJobLogEntity ufilter = new AB_UserJobLogEntity() { UserID = InputArgs.ap_UserIDID, SystemNumber = InputArgs.ap_SystemNumber };

                // The reuse search runs only when creation is not forced. A forced call always
                // inserts a new row and skips the cleanup below.
                if (InputArgs.ap_ForceCreation == false)
                {
                    // First closes every job log in this system that is no longer online, which
                    // also removes its record locks. The search that follows then only sees logs
                    // still in use.
                    this._RemoveLocksForAllOfflineUserJobsLogs(InputArgs.ap_SystemNumber);
                    AB_Query aquery = ufilter.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);
                    // Keeps only rows whose FWJLOFDT is null. am_DeleteUserJobLogService sets the
                    // sign-off date, so these are rows it has not yet closed.
                    aquery.am_AddWhereClause("FWJLOFDT", "IS", null);
                    // The search is capped at 25 rows.
                    AB_SelectInputArgs<AB_UserJobLogEntity> ai = new AB_SelectInputArgs<AB_UserJobLogEntity>("FWJL", AB_SearchMethods.Contains, ufilter, aquery, 25);
                    AB_SelectReturnArgs<AB_UserJobLogEntity> ar = this._UserJobLogDAL.am_Select(ai) as AB_SelectReturnArgs<AB_UserJobLogEntity>;

                    if (ar != null && ar.ap_RecordSet != null && ar.ap_RecordSet.Count > 0)
                    {
                        ao.ap_ReturnCode = "OK";
                        ao.ap_RecordSet = new ObservableCollection<AB_UserJobLogEntity>();

                        // Open rows that are no longer online are dropped. Because the cleanup
                        // above has already run for this system, this mainly guards rows that
                        // lapsed between the two selects.
                        foreach (var entry in ar.ap_RecordSet.Where<AB_UserJobLogEntity>(delegate(AB_UserJobLogEntity entry) {
                            return this._UserJobLogIsOnline(entry);
                        }))
                        {
                            ao.ap_RecordSet.Add(entry);
                        }

                        // Returns only when at least one online row remains. Otherwise it falls
                        // through and creates a new log.
                        if (ao.ap_RecordSet.Count > 0)
                        {
                            return ao;
                        }
                    }
                }

                // Date and time are stored as integers. yyyyMMdd gives an eight-digit date. HHmmss
                // at 09:05:07 gives "090507", which parses to 90507 because the leading zero is
                // dropped.
                DateTime d = DateTime.Now;
                int l_DATE = Int32.Parse(d.ToString("yyyyMMdd"));
                int l_TIME = Int32.Parse(d.ToString("HHmmss"));

                // The new row's sign-on and activity stamps start equal.
                ufilter.ActivityIntervalSeconds = InputArgs.ap_Interval;
                ufilter.PhysicalMachineName = InputArgs.ap_ComputerName;
                ufilter.JobName = InputArgs.ap_JobName;
                ufilter.JobNumber = InputArgs.ap_JobNumber;
                ufilter.SignOnDate = l_DATE;
                ufilter.SignOnTime = l_TIME;
                ufilter.ActivityDate = l_DATE;
                ufilter.ActivityTime = l_TIME;

                // UserID carries InputArgs.ap_UserIDID, the numeric ID, set when ufilter was
                // created above.
                AB_InsertInputArgs<AB_UserJobLogEntity> UJinput = new AB_InsertInputArgs<AB_UserJobLogEntity>(ufilter, "", "", "");
                AB_InsertReturnArgs<AB_UserJobLogEntity> UJoutput = this._UserJobLogDAL.am_InsertService(UJinput);

                // On success the inserted entity returned by the DAL is the only record in the
                // result. On failure the DAL's messages are copied into a new list.
                if (UJoutput.ap_ReturnCode == "OK")
                {
                    ao.ap_ReturnCode = "OK";
                    ao.ap_UserJobLogCreated = true;
                    AB_UserJobLogEntity newufilter = UJoutput.ap_OutputEntity as AB_UserJobLogEntity;
                    ao.ap_RecordSet = new ObservableCollection<AB_UserJobLogEntity>() { newufilter };
                }
                else
                {
                    ao.ap_ReturnCode = "ER";
                    ao.ap_Messages = new List<AB_Message>();

                    foreach (AB_Message msg in UJoutput.ap_Messages)
                    {
                        ao.ap_Messages.Add(msg);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception leaves ap_RecordSet as it was at the time of the throw, so a caller
                // should check the return code before reading records.
                ao.ap_ReturnCode = "ER";
                ao.ap_Messages = new List<AB_Message>() { new AB_Message(e.Message) };

                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_CreateUserJobLogService", e.ToString());
            }

            return ao;
        }

        /// <summary>
        /// Closes every job log of the given system that is still open but no longer online. Each
        /// one goes through am_DeleteUserJobLogService, which removes the log's record locks and
        /// stamps its sign-off.
        /// </summary>
        private void _RemoveLocksForAllOfflineUserJobsLogs(int systemNumber)
        {
            var logFltr = new AB_UserJobLogEntity { SystemNumber = systemNumber };
            AB_Query aLogQuery = logFltr.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);
            // Selects every open row in the system with no row cap, across all users.
            aLogQuery.am_AddWhereClause("FWJLOFDT", "IS", null);
            AB_SelectInputArgs<AB_UserJobLogEntity> aLogInputArgs = new AB_SelectInputArgs<AB_UserJobLogEntity>("FWJL", AB_SearchMethods.Contains, logFltr, aLogQuery, Int32.MaxValue);
            AB_SelectReturnArgs<AB_UserJobLogEntity> aLogReturnArgs = this._UserJobLogDAL.am_Select(aLogInputArgs) as AB_SelectReturnArgs<AB_UserJobLogEntity>;

            if (aLogReturnArgs != null && aLogReturnArgs.ap_RecordSet != null && aLogReturnArgs.ap_RecordSet.Count > 0)
            {
                // Only rows that fail the online check are closed. Results of the individual close
                // calls are ignored.
                foreach (var log in aLogReturnArgs.ap_RecordSet.Where((log) => { return this._UserJobLogIsOnline(log) == false; }))
                {
                    this.am_DeleteUserJobLogService(new AB_UserJobLogInputArgs { ap_UserJobLogEntity = log });
                }
            }
        }

        /// <summary>
        /// Decides whether a job log still counts as live. It takes the last activity time, or the
        /// sign-on time if there is no activity, extends it by the stored interval, and compares
        /// the result with the current time.
        /// </summary>
        private bool _UserJobLogIsOnline(AB_UserJobLogEntity item)
        {
            // FIND SIGN ON OR ACTIVITY DATE
            if (item.ActivityDate3 == null && item.SignOnDate3 == null)
            {
                // With neither timestamp present the log always counts as offline, so the cleanup
                // closes it.
                return false;
            }

            DateTime wChkDate = item.ActivityDate3 == null ? item.SignOnDate3.Value : item.ActivityDate3.Value;
            wChkDate = wChkDate.AddSeconds((item.ActivityIntervalSeconds??0) / 1000.0);
        
            // The log is online while the current time is at or before the check moment.
            return DateTime.Compare(DateTime.Now, wChkDate) <= 0;
        }

        /// <summary>
        /// Refreshes a job log's activity stamp. After a successful update it reads the system row
        /// to report any scheduled lockout. The lockout check is skipped when the update fails or
        /// throws.
        /// </summary>
        public AB_UserJobLogReturnArgs am_UpdateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            AB_UserJobLogReturnArgs ao = new AB_UserJobLogReturnArgs();

            try
            {
                // The caller's entity is changed in place: its activity date and time are
                // overwritten before the update.
                AB_UserJobLogEntity ufilter = InputArgs.ap_UserJobLogEntity;

                DateTime d = DateTime.Now;
                int l_DATE = Int32.Parse(d.ToString("yyyyMMdd"));
                int l_TIME = Int32.Parse(d.ToString("HHmmss"));

                ufilter.ActivityDate = l_DATE;
                ufilter.ActivityTime = l_TIME;

                // The update goes through the job-log DAL with the same entity, so it identifies
                // the row by whatever keys the caller's entity carries.
                AB_UpdateInputArgs<AB_UserJobLogEntity> UJinput = new AB_UpdateInputArgs<AB_UserJobLogEntity>(ufilter, "", "", "");
                AB_UpdateReturnArgs<AB_UserJobLogEntity> UJoutput = this._UserJobLogDAL.am_UpdateService(UJinput);

                if (UJoutput.ap_ReturnCode == "OK")
                {
                    ao.ap_ReturnCode = "OK";
                    AB_UserJobLogEntity newufilter = UJoutput.ap_OutputEntity as AB_UserJobLogEntity;
                    ao.ap_RecordSet = new ObservableCollection<AB_UserJobLogEntity>() { newufilter };
                }
                else
                {
                    ao.ap_ReturnCode = "ER";
                    // On failure the DAL's message list is passed on directly, not copied.
                    ao.ap_Messages = UJoutput.ap_Messages;
                }
            }
            catch (Exception e)
            {
                ao.ap_ReturnCode = "ER";
                ao.ap_Messages = new List<AB_Message>() { new AB_Message(e.Message) };

                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_UpdateUserJobLogService", e.ToString());
            }

            // Check if the system is locked
            if (ao.ap_ReturnCode == "OK")
            {
                // A new system DAL is created for each call; it is not cached like the other DALs.
                SystemMDALForSQL systemDal = new SystemMDALForSQL();
                AB_SystemEntity sysEnt = new AB_SystemEntity() { SystemNumber = InputArgs.ap_SystemNumber };
                // Exact-match select on the system number, limited to one row.
                var isFltr = new AB_SelectInputArgs<AB_SystemEntity>(null, AB_SearchMethods.Contains, sysEnt, sysEnt.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns),
                    1, false);

                AB_SelectReturnArgs systemOut = systemDal.am_Select(isFltr);

                if (systemOut.ap_ReturnCode == "OK" && systemOut.ap_RecordCount > 0)
                {
                    var systemItem = systemOut.ap_OutputRecords[0] as AB_SystemEntity;

                    // No lockout time means no lock and no warning. The lock flags stay at their
                    // defaults.
                    if (systemItem.LockoutTime != null)
                    {
                        ao.ap_LockoutTime = systemItem.LockoutTime;

                        // A lockout time at or before now means the system is locked, and its
                        // lockout message is returned.
                        if (ao.ap_LockoutTime <= DateTime.Now)
                        {
                            ao.ap_SystemLocked = true;
                            ao.ap_SystemLockedMessage = systemItem.LockoutMessage;
                        }
                        else if (systemItem.LockoutTime.Value.AddMinutes((systemItem.LockoutWarningMinutes.HasValue == false ? 0 : systemItem.LockoutWarningMinutes.Value) * -1) <=
                            DateTime.Now)
                        {
                            // Reached when the lockout is in the future but the warning window has
                            // begun. Example: lockout at 14:00 with 15 warning minutes and the
                            // time now 13:50. The window starts at 13:45, which is before now, so
                            // the warning is set. A null warning-minutes value gives a zero-length
                            // window, so no warning is ever reported.
                            ao.ap_SystemLockedWarning = true;
                            // Time left until the lockout; 10 minutes in the example above.
                            ao.ap_TimeToLockout = systemItem.LockoutTime.Value.Subtract(DateTime.Now);
                            ao.ap_SystemLockedMessage = systemItem.LockoutMessage;
                        }
                    }
                }
            }

            return ao;
        }

        /// <summary>
        /// Closes a job log rather than removing it. It first deletes all record locks stamped with
        /// the log's job identity, then writes the sign-off date and time and updates the row.
        /// </summary>
        public AB_UserJobLogReturnArgs am_DeleteUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            AB_UserJobLogReturnArgs ao = new AB_UserJobLogReturnArgs();

            try
            {
                AB_UserJobLogEntity ufilter = InputArgs.ap_UserJobLogEntity;
                // Locks are deleted before the sign-off is written. If the update below then
                // fails, the locks are already gone.
                _DeleteAllRecordLocks(ufilter);
                DateTime d = DateTime.Now;
                int l_DATE = Int32.Parse(d.ToString("yyyyMMdd"));
                int l_TIME = Int32.Parse(d.ToString("HHmmss"));

                // Same integer encoding as at sign-on: yyyyMMdd and HHmmss.
                ufilter.SignOffDate = l_DATE;
                ufilter.SignOffTime = l_TIME;

                // Closed rows have a sign-off date, so the FWJLOFDT-is-null searches no longer
                // pick them up.
                AB_UpdateInputArgs<AB_UserJobLogEntity> UJinput = new AB_UpdateInputArgs<AB_UserJobLogEntity>(ufilter, "", "", "");
                AB_UpdateReturnArgs<AB_UserJobLogEntity> UJoutput = this._UserJobLogDAL.am_UpdateService(UJinput);

                if (UJoutput.ap_ReturnCode == "OK")
                {
                    ao.ap_ReturnCode = "OK";
                }
                else
                {
                    ao.ap_ReturnCode = "ER";
                    ao.ap_Messages = new List<AB_Message>();

                    foreach (AB_Message msg in UJoutput.ap_Messages)
                    {
                        ao.ap_Messages.Add(msg);
                    }
                }
            }
            catch (Exception e)
            {
                ao.ap_ReturnCode = "ER";
                ao.ap_Messages = new List<AB_Message>() { new AB_Message(e.Message) };

                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_DeleteUserJobLogService", e.ToString());
            }

            return ao;
        }

        /// <summary>
        /// Deletes record locks by matching the job identity that am_CreateRecordLockService stamps
        /// on each lock. The delete result is not checked.
        /// </summary>
        private void _DeleteAllRecordLocks(AB_UserJobLogEntity jobLogEntity)
        {
            // The five fields are the ones copied from the job log when a lock is created. A
            // change to either method must keep the two field sets in step.
            var userRecordLock = new AB_UserRecordLockEntity
            {
                UserID              = jobLogEntity.UserID,
                JobName             = jobLogEntity.JobName,
                JobNumber           = jobLogEntity.JobNumber,
                SignOnDate          = jobLogEntity.SignOnDate,
                SignOnTime          = jobLogEntity.SignOnTime
            };

            var permDelInput = new AB_PermDeleteInputArgs<AB_UserRecordLockEntity>(userRecordLock);
            var delOutput = this._UserRecordLockDAL.am_PermDeleteEntityService(permDelInput);
        }
        #endregion
        #region UserRecordLock Methods
        /// <summary>
        /// Takes an edit lock on one object, identified by its unique name and key. If any lock row
        /// already exists for that object, the existing rows come back with ap_LockedByOtherUser
        /// set and nothing is inserted. Otherwise a new lock is inserted, tied to the caller's job
        /// log.
        /// </summary>
        public AB_UserRecordLockReturnArgs am_CreateRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {

            AB_UserRecordLockReturnArgs ao = new AB_UserRecordLockReturnArgs();

            try
            {
                // The lock search uses only object name and key, so an existing lock held by any
                // job is reported.
                AB_UserRecordLockEntity ufilter = new AB_UserRecordLockEntity() { FileObjectName = InputArgs.ap_EntityUniqueName, FileObjectKey = InputArgs.ap_EntityUniqueKey };
                AB_Query aquery = ufilter.am_BuildDefaultQuery(AB_BuildQueryOptions.UseLeadingPropertyColumns);
                // The search is capped at 25 rows.
                AB_SelectInputArgs<AB_UserRecordLockEntity> ai = new AB_SelectInputArgs<AB_UserRecordLockEntity>("FWRL", AB_SearchMethods.Contains, ufilter, aquery, 25);
                AB_SelectReturnArgs<AB_UserRecordLockEntity> ar = this._UserRecordLockDAL.am_Select(ai) as AB_SelectReturnArgs<AB_UserRecordLockEntity>;

                if (ar != null && ar.ap_RecordSet != null && ar.ap_RecordSet.Count > 0)
                {
                    ao.ap_ReturnCode = "OK";
                    ao.ap_RecordSet = new ObservableCollection<AB_UserRecordLockEntity>();

                    foreach (var entry in ar.ap_RecordSet)
                    {
                        ao.ap_RecordSet.Add(entry);
                    }

                    // The existing lock rows come back with an "OK" return code, so callers must
                    // check this flag and not the return code.
                    ao.ap_LockedByOtherUser = true;
                    return ao;
                }
                else
                {
                    // The caller's job log supplies the identity fields that _DeleteAllRecordLocks
                    // later uses to remove this lock when the log is closed.
                    AB_UserJobLogEntity logEnt = InputArgs.ap_UserJobLogEntity;

                    ufilter.UserID = logEnt.UserID;
                    ufilter.JobName = logEnt.JobName;
                    ufilter.JobNumber = logEnt.JobNumber;
                    ufilter.SignOnDate = logEnt.SignOnDate;
                    ufilter.SignOnTime = logEnt.SignOnTime;

                    DateTime d = DateTime.Now;
                    int l_DATE = Int32.Parse(d.ToString("yyyyMMdd"));
                    int l_TIME = Int32.Parse(d.ToString("HHmmss"));

                    // Lock date and time use the same yyyyMMdd and HHmmss integer encoding as the
                    // job log.
                    ufilter.LockDate = l_DATE;
                    ufilter.LockTime = l_TIME;

                    AB_InsertInputArgs<AB_UserRecordLockEntity> RLinput = new AB_InsertInputArgs<AB_UserRecordLockEntity>(ufilter, "", "", "");
                    AB_InsertReturnArgs<AB_UserRecordLockEntity> RLoutput = this._UserRecordLockDAL.am_InsertService(RLinput);

                    if (RLoutput.ap_ReturnCode == "OK")
                    {
                        ao.ap_ReturnCode = "OK";
                        ao.ap_LockedByOtherUser = false;
                        AB_UserRecordLockEntity newufilter = RLoutput.ap_OutputEntity as AB_UserRecordLockEntity;
                        // UserName is set only on the returned entity, after the insert, so the
                        // value is not written by this insert.
                        newufilter.UserName = InputArgs.ap_UserID;
                        ao.ap_RecordSet = new ObservableCollection<AB_UserRecordLockEntity>() { newufilter };
                    }
                    else
                    {
                        ao.ap_ReturnCode = "ER";
                        ao.ap_Messages = new List<AB_Message>();

                        foreach (AB_Message msg in RLoutput.ap_Messages)
                        {
                            ao.ap_Messages.Add(msg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions here become "ER" with the message but, unlike the job-log methods,
                // are not logged.
                ao.ap_ReturnCode = "ER";
                ao.ap_Messages = new List<AB_Message>() { new AB_Message(e.Message) };
            }

            return ao;
        }
        /// <summary>
        /// Releases a lock by permanently deleting the entity the caller passes in. The DAL's
        /// return code is passed through, but its messages are not.
        /// </summary>
        public AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {
            AB_UserRecordLockReturnArgs ao = new AB_UserRecordLockReturnArgs();

            try
            {
                AB_PermDeleteInputArgs<AB_UserRecordLockEntity> RLinput = new AB_PermDeleteInputArgs<AB_UserRecordLockEntity>(InputArgs.ap_UserRecordLockEntity);
                AB_PermDeleteReturnArgs RLoutput = this._UserRecordLockDAL.am_PermDeleteEntityService(RLinput);

                ao.ap_ReturnCode = RLoutput.ap_ReturnCode;
            }
            catch (Exception e)
            {
                ao.ap_ReturnCode = "ER";
                ao.ap_Messages = new List<AB_Message>() { new AB_Message(e.Message) };
            }

            return ao;
        }
        #endregion
        #region Local Navigator service methods
        /// <summary>
        /// Reads the user's favorite navigator entries with direct SQL, in ascending sequence
        /// order. System and user come from the favorites entity when one is supplied, otherwise
        /// from the input args.
        /// </summary>
        public AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            AB_NavigatorFavoritesReturnArgs ao;

            try
            {
                // Gets the connection parameters from the data property controller. The
                // DataBaseType they carry decides between SqlClient and iDB2 objects.
                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);

                ObservableCollection<AB_NavigatorItemEntity> favorites = new ObservableCollection<AB_NavigatorItemEntity>();

                // The entity takes precedence: when it is present, the flat system number and user
                // ID on the input args are ignored.
                bool IsEntityNull = InputArgs.ap_NavigatorFavoritesEntity == null;
                // Favorites are stored in FWNF with type "F". The recent-list methods use "R" in
                // the same table.
                string type = "F";

                IDbConnection oCon;
                IDbCommand oCmd;

                // Any database type other than SQLServer goes to the iDB2 branch.
                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand("select FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP from FWNF where FWNFSYNO = @SysNo AND FWNFUS = @Us AND FWNFTP=@Type ORDER BY FWNFDSEQ", (SqlConnection)oCon);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SysNo", IsEntityNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", IsEntityNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", type);
                }
                else
                {
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command("select FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP from FWNF where FWNFSYNO = @SysNo AND FWNFUS = @Us AND FWNFTP=@Type ORDER BY FWNFDSEQ", oCon);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@SysNo", IsEntityNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Us", IsEntityNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Type", type);

                }

                // The using blocks dispose the command and connection even if opening or reading
                // throws. The catch below then turns the exception into an "ER" result.
                using (oCon)
                using (oCmd)
                {
                    oCon.Open();
                    using (IDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            // Columns are read by ordinal, so they must stay in the same order as
                            // the select list. The user ID is trimmed to remove padding around the
                            // stored value.
                            AB_NavigatorItemEntity item = new AB_NavigatorItemEntity()
                            {
                                ap_SystemNumber = oReader.GetInt32(0),
                                ap_UserID = oReader.GetString(1).Trim(),
                                ap_ApplicationNumber = oReader.GetInt32(2),
                                ap_ModuleNumber = oReader.GetInt32(3),
                                ap_SequenceNumber = oReader.GetInt32(4),
                                ap_Type = oReader.GetString(5)
                            };

                            favorites.Add(item);
                        }
                    }
                    oCon.Close();
                }
                // An empty result set still returns "OK" with an empty collection.
                ao = new AB_NavigatorFavoritesReturnArgs { ap_RecordSet = favorites, ap_ReturnCode = "OK" };
            }
            catch (Exception e)
            {
                // The caller gets a fixed message; the exception detail goes only to the log.
                ao = new AB_NavigatorFavoritesReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not retrieve navigator favorites data.") }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_SelectNavigatorFavoritesService", e.ToString());
            }

            return ao;
        }
        /// <summary>
        /// Appends a favorite with a sequence number 5 higher than the user's current highest in
        /// that system, or 5 when the user has none. The new sequence is written onto the single
        /// returned entry. Example: existing sequences 5 and 10 give 15.
        /// </summary>
        public AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            AB_NavigatorFavoritesReturnArgs ao;

            IDbConnection oCon = null;
            IDbCommand oCmd = null;

            try
            {
                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);
                ObservableCollection<AB_NavigatorItemEntity> favorites = new ObservableCollection<AB_NavigatorItemEntity>();

                // As in the select, a supplied favorites entity overrides the flat fields on the
                // input args.
                bool isEntNull = InputArgs.ap_NavigatorFavoritesEntity == null;
                string type = "F";
                int next;

                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    // Two statements in one batch. The INSERT...SELECT works out the next sequence
                    // from the highest FWNFDSEQ for this user and system, whatever its type, and
                    // ISNULL gives 5 for a first entry. The second SELECT reads back FWNFDSEQ for
                    // the same application, module and type; ExecuteScalar returns the first
                    // column of its first row.
                    string insertStatementSql = "insert into FWNF (FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP) Select @SyNo,@Us,@ApNo,@ModNo, ISNULL((select TOP 1 FWNFDSEQ + 5 from FWNF where FWNFUS = @Us and FWNFSYNO = @SyNo  ORDER BY FWNFDSEQ DESC),5),@Type; select FWNFDSEQ from FWNF where FWNFUS = @Us and FWNFSYNO = @SyNo and FWNFAPNO = @ApNo and FWNFMDNO = @ModNo and FWNFTP = @Type;";
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand(insertStatementSql, (SqlConnection)oCon);

                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SyNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ApplicationNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ModuleNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", type);
                }
                else
                {
                    // The iDB2 branch puts the values into the SQL text instead of adding
                    // parameters. The single quotes in the user ID are doubled so the value stays
                    // inside its quoted literal.
                    int sy = isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber;
                    string us = isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID;
                    int ap = isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ApplicationNumber;
                    int mod = isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ModuleNumber;

                    // The SELECT from FWSY with FETCH FIRST 1 ROW supplies one source row for the
                    // INSERT...SELECT. COALESCE plays the role ISNULL has on SQL Server.
                    string insertStatementI = String.Format("insert into FWNF (FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFTP, FWNFDSEQ) Select {0}, '{1}', {2}, {3}, '{4}', coalesce((select FWNFDSEQ + 5 from FWNF where FWNFUS = '{1}' and FWNFSYNO = {0}  ORDER BY FWNFDSEQ DESC fetch first 1 row only), 5) from FWSY fetch first 1 row only",
                        sy, (us ?? string.Empty).Replace("'", "''"), ap, mod, type);

                    // Wrapping the insert in "final table" makes the statement return the inserted
                    // row, so ExecuteScalar reads the new FWNFDSEQ directly.
                    string alwaysRetStatementI = String.Format("select FWNFDSEQ from final table ({0})", insertStatementI);

                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command(alwaysRetStatementI, oCon);
                }

                // The returned list always holds one entry. When an entity was supplied, that same
                // instance is returned, and its sequence number is changed below.
                if (isEntNull)
                {
                    favorites.Add(new AB_NavigatorItemEntity
                    {
                        ap_SystemNumber     = InputArgs.ap_SystemNumber,
                        ap_UserID           = InputArgs.ap_UserID,
                        ap_ApplicationNumber = InputArgs.ap_ApplicationNumber,
                        ap_ModuleNumber     = InputArgs.ap_ModuleNumber,
                        ap_Type             = type
                    });
                }
                else
                {
                    favorites.Add(InputArgs.ap_NavigatorFavoritesEntity);
                }

                oCon.Open();

                // The scalar result is converted with the shared extension method before it is
                // stored.
                next = AB_NORSAVANExtensionMethods.am_ToInteger(oCmd.ExecuteScalar());
                favorites[0].ap_SequenceNumber = next;

                ao = new AB_NavigatorFavoritesReturnArgs { ap_ReturnCode = "OK", ap_RecordSet = favorites };

            }
            catch (Exception e)
            {
                // Unlike the select, the failure result also carries the full exception text as a
                // second message.
                ao = new AB_NavigatorFavoritesReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not insert navigator favorites data."), new AB_Message(e.ToString()) }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_InsertNavigatorFavoritesService", e.ToString());
            }
            finally
            {
                // The command is disposed before the connection is closed and disposed. Errors
                // here are only logged, so the result built above is still returned.
                try
                {
                    if (oCmd != null)
                    {
                        oCmd.Dispose();
                    }
                    if (oCon != null)
                    {
                        oCon.Close();
                        oCon.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_InsertNavigatorFavoritesService - finally -> Catch", "Error running logic to close and dispose connection:  " + ex.ToString());
                }

            }

            return ao;
        }
        /// <summary>
        /// Removes favorites of type "F" for a user and system. When application and module numbers
        /// are both zero, every favorite for that user and system is removed. Otherwise only the
        /// entry for that application and module is removed.
        /// </summary>
        public AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            AB_NavigatorFavoritesReturnArgs ao;

            IDbConnection oCon = null;
            IDbCommand oCmd = null;

            try
            {
                bool isUserDev = false;

                bool isEntNull = (InputArgs.ap_NavigatorFavoritesEntity == null);
                int apNo = isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ApplicationNumber;
                int modNo = isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ModuleNumber;

                // Example: application 0 and module 0 clears the user's whole favorites list.
                // Application 3 with module 0 deletes only rows where application is 3 and module
                // is 0.
                if (apNo == 0 && modNo == 0)
                {
                    isUserDev = true;
                }
                 var factory = AB_DataPropertyController.am_GetSqlConnectionParams();

                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);
                ObservableCollection<AB_NavigatorItemEntity> favorites = new ObservableCollection<AB_NavigatorItemEntity>();

                string deleteStatementSql = "delete from FWNF where FWNFSYNO = @SyNo and FWNFUS = @Us and FWNFAPNO = @ApNo and FWNFMDNO = @ModNo and FWNFTP = @Type";

                // The wider statement has no @ApNo or @ModNo placeholders, so those parameters are
                // added below only when the narrow statement is used.
                if (isUserDev)
                {
                    deleteStatementSql = "delete from FWNF where FWNFSYNO = @SyNo and FWNFUS = @Us and FWNFTP = @Type";
                }

                string type = "F";
                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand(deleteStatementSql, (SqlConnection)oCon);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SyNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID);

                    if (!isUserDev)
                    {
                        ((SqlCommand)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ApplicationNumber);
                        ((SqlCommand)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ModuleNumber);
                    }
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", type);
                }
                else
                {
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command(deleteStatementSql, oCon);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@SyNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_SystemNumber);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorFavoritesEntity.ap_UserID);

                    if (!isUserDev)
                    {
                        ((iDB2Command)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ApplicationNumber);
                        ((iDB2Command)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorFavoritesEntity.ap_ModuleNumber);
                    }

                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Type", type);
                }

                // The returned entry echoes what was asked for, whether or not any row was
                // deleted.
                if (isEntNull)
                {
                    favorites.Add(new AB_NavigatorItemEntity
                    {
                        ap_SystemNumber = InputArgs.ap_SystemNumber,
                        ap_UserID = InputArgs.ap_UserID,
                        ap_ApplicationNumber = InputArgs.ap_ApplicationNumber,
                        ap_ModuleNumber = InputArgs.ap_ModuleNumber,
                        ap_Type = type
                    });
                }
                else
                {
                    favorites.Add(InputArgs.ap_NavigatorFavoritesEntity);
                }

                oCon.Open();

                // The number of affected rows is not checked, so deleting an entry that does not
                // exist still returns "OK".
                oCmd.ExecuteNonQuery();

                ao = new AB_NavigatorFavoritesReturnArgs { ap_ReturnCode = "OK", ap_RecordSet = favorites };

            }
            catch (Exception e)
            {
                ao = new AB_NavigatorFavoritesReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not delete navigator favorites data.") }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_DeleteNavigatorFavoritesService", e.ToString());
            }
            finally
            {
                // Same cleanup order as the insert: the command is disposed, then the connection
                // is closed and disposed, and errors are only logged.
                try
                {
                    if (oCmd != null)
                    {
                        oCmd.Dispose();
                    }
                    if (oCon != null)
                    {
                        oCon.Close();
                        oCon.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_DeleteNavigatorFavoritesService - Attempt to close and dispose connection ", ex.ToString());
                }

            }
            return ao;
        }

        /// <summary>
        /// Reads the user's recent navigator entries, type "R", newest first: the highest FWNFDSEQ
        /// comes first. Otherwise it works like the favorites select.
        /// </summary>
        public AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            AB_NavigatorRecentReturnArgs ao;

            try
            {
                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);

                ObservableCollection<AB_NavigatorItemEntity> recent = new ObservableCollection<AB_NavigatorItemEntity>();

                // A supplied recent entity overrides the flat system and user fields on the input
                // args.
                bool IsEntityNull = InputArgs.ap_NavigatorRecentEntity == null;
                IDbConnection oCon;
                IDbCommand oCmd;

                if (cp.DataBaseType == ServerType.SQLServer)
                {

                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    // The SQL Server path uses the selectRecent field, and the iDB2 path the
                    // identical inline text.
                    oCmd = new SqlCommand(selectRecent, (SqlConnection)oCon);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SysNo", IsEntityNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", IsEntityNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", "R");
                }
                else
                {
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command("select FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP from FWNF where FWNFSYNO = @SysNo AND FWNFUS = @Us AND FWNFTP=@Type ORDER BY FWNFDSEQ DESC", oCon);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@SysNo", IsEntityNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Us", IsEntityNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Type", "R");
                }

                using (oCon)
                using (oCmd)
                {
                    oCon.Open();
                    using (IDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            // Columns are read by ordinal in select-list order, and the user ID is
                            // trimmed as in the favorites reader.
                            AB_NavigatorItemEntity item = new AB_NavigatorItemEntity()
                            {
                                ap_SystemNumber = oReader.GetInt32(0),
                                ap_UserID = oReader.GetString(1).Trim(),
                                ap_ApplicationNumber = oReader.GetInt32(2),
                                ap_ModuleNumber = oReader.GetInt32(3),
                                ap_SequenceNumber = oReader.GetInt32(4),
                                ap_Type = oReader.GetString(5)
                            };
                            recent.Add(item);
                        }
                    }
                    oCon.Close();
                }
                ao = new AB_NavigatorRecentReturnArgs { ap_RecordSet = recent, ap_ReturnCode = "OK" };
            }
            catch (Exception e)
            {
                ao = new AB_NavigatorRecentReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not retrieve navigator favorites data.") }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_SelectNavigatorFavoritesService", e.ToString());
            }

            return ao;
        }
        /// <summary>
        /// Records a visit to an application and module as the user's newest recent entry. The
        /// result carries only a return code, not the new sequence.
        /// </summary>
        public AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            AB_NavigatorRecentReturnArgs ao;

            try
            {
                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);

                ObservableCollection<AB_NavigatorItemEntity> recent = new ObservableCollection<AB_NavigatorItemEntity>();

                bool isEntNull = InputArgs.ap_NavigatorRecentEntity == null;
                IDbConnection oCon;
                IDbCommand oCmd;
                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    // The DELETE removes any existing recent row for this application and module
                    // first. The INSERT then gives the entry the next sequence, highest plus 5 or
                    // 5 for the first entry, so a revisited item moves to the top of the
                    // descending list. Example: sequences 5, 10, 15 with the item at 5 leaves 10
                    // and 15, and the item comes back with 20.
                    string insertStatementSql = "DELETE FROM FWNF where FWNFSYNO = @SysNo and FWNFUS = @Us and FWNFAPNO = @ApNo and FWNFMDNO = @ModNo and FWNFTP = @Type; insert into FWNF (FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFDSEQ, FWNFTP) Select @SysNo,@Us,@ApNo,@ModNo, ISNULL((select TOP 1 FWNFDSEQ + 5 from FWNF where FWNFUS = @Us and FWNFSYNO = @SysNo  ORDER BY FWNFDSEQ DESC),5), @Type; ";
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand(insertStatementSql, (SqlConnection)oCon);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SysNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorRecentEntity.ap_ApplicationNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorRecentEntity.ap_ModuleNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", "R");
                }
                else
                {
                    int sy = isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber;
                    string us = isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID;
                    int ap = isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorRecentEntity.ap_ApplicationNumber;
                    int mod = isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorRecentEntity.ap_ModuleNumber;
                    string type = "R";

                    string insertStatementSql = String.Format("DELETE FROM FWNF where FWNFSYNO = @SysNo and FWNFUS = @Us and FWNFAPNO = @ApNo and FWNFMDNO = @ModNo and FWNFTP = @Type; insert into FWNF (FWNFSYNO, FWNFUS, FWNFAPNO, FWNFMDNO, FWNFTP, FWNFDSEQ) Select {0}, '{1}', {2}, {3},'{4}', coalesce((select FWNFDSEQ + 5 from FWNF where FWNFUS = '{1}' and FWNFSYNO = {0}  ORDER BY FWNFDSEQ DESC fetch first 1 row only), 5), {4} from FWSY fetch first 1 row only",
                        sy, (us ?? string.Empty).Replace("'", "''"), ap, mod, type);
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command(insertStatementSql, oCon);
                }


                // The using blocks dispose the command and connection whether or not the statement
                // succeeds.
                using (oCon)
                using (oCmd)
                {
                    oCon.Open();

                    oCmd.ExecuteNonQuery();

                    oCon.Close();
                }

                // Only the return code is set; no record set is returned for the new entry.
                ao = new AB_NavigatorRecentReturnArgs { ap_ReturnCode = "OK" };

            }
            catch (Exception e)
            {
                ao = new AB_NavigatorRecentReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not insert navigator favorites data.") }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_InsertNavigatorFavoritesService", e.ToString());
            }

            return ao;
        }
        /// <summary>
        /// Removes recent entries of type "R". When application and module numbers are both zero,
        /// the whole recent list for the user and system is cleared. Otherwise only the one entry
        /// is removed.
        /// </summary>
        public AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            AB_NavigatorRecentReturnArgs ao;

            IDbConnection oCon = null;
            IDbCommand oCmd = null;

            try
            {
                bool isUserDev = false;

                bool isEntNull = (InputArgs.ap_NavigatorRecentEntity == null);
                int apNo = isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorRecentEntity.ap_ApplicationNumber;
                int modNo = isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorRecentEntity.ap_ModuleNumber;

                // Zero for both numbers selects the wider statement, the same rule as
                // am_DeleteNavigatorFavoritesService.
                if (apNo == 0 && modNo == 0)
                {
                    isUserDev = true;
                }

                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(factory);

                ObservableCollection<AB_NavigatorItemEntity> recent = new ObservableCollection<AB_NavigatorItemEntity>();

                string deleteStatementSql = "delete from FWNF where FWNFSYNO = @SyNo and FWNFUS = @Us and FWNFAPNO = @ApNo and FWNFMDNO = @ModNo and FWNFTP = @Type";

                if (isUserDev)
                {
                    // The wider statement drops the application and module conditions, so the
                    // @ApNo and @ModNo parameters are added only in the narrow case.
                    deleteStatementSql = "delete from FWNF where FWNFSYNO = @SyNo and FWNFUS = @Us and FWNFTP = @Type";
                }

                string type = "R";
                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand(deleteStatementSql, (SqlConnection)oCon);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@SyNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber);
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID);

                    if (!isUserDev)
                    {
                        ((SqlCommand)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorRecentEntity.ap_ApplicationNumber);
                        ((SqlCommand)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorRecentEntity.ap_ModuleNumber);
                    }
                    ((SqlCommand)oCmd).Parameters.AddWithValue("@Type", type);
                }
                else
                {
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command(deleteStatementSql, oCon);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@SyNo", isEntNull ? InputArgs.ap_SystemNumber : InputArgs.ap_NavigatorRecentEntity.ap_SystemNumber);
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Us", isEntNull ? InputArgs.ap_UserID : InputArgs.ap_NavigatorRecentEntity.ap_UserID);

                    if (!isUserDev)
                    {
                        ((iDB2Command)oCmd).Parameters.AddWithValue("@ApNo", isEntNull ? InputArgs.ap_ApplicationNumber : InputArgs.ap_NavigatorRecentEntity.ap_ApplicationNumber);
                        ((iDB2Command)oCmd).Parameters.AddWithValue("@ModNo", isEntNull ? InputArgs.ap_ModuleNumber : InputArgs.ap_NavigatorRecentEntity.ap_ModuleNumber);
                    }
                    ((iDB2Command)oCmd).Parameters.AddWithValue("@Type", type);
                }
                // The echoed entry is built the same way as in the favorites delete and comes back
                // even when no row matched.
                if (isEntNull)
                {
                    recent.Add(new AB_NavigatorItemEntity
                    {
                        ap_SystemNumber = InputArgs.ap_SystemNumber,
                        ap_UserID = InputArgs.ap_UserID,
                        ap_ApplicationNumber = InputArgs.ap_ApplicationNumber,
                        ap_ModuleNumber = InputArgs.ap_ModuleNumber,
                        ap_Type = type
                    });
                }
                else
                {
                    recent.Add(InputArgs.ap_NavigatorRecentEntity);
                }

                oCon.Open();

                oCmd.ExecuteNonQuery();

                // The affected-row count is ignored, so success only means the statement ran
                // without an exception.
                ao = new AB_NavigatorRecentReturnArgs { ap_ReturnCode = "OK", ap_RecordSet = recent };

            }
            catch (Exception e)
            {
                ao = new AB_NavigatorRecentReturnArgs { ap_Messages = new List<AB_Message>() { new AB_Message("Could not delete navigator recent data.") }, ap_ReturnCode = "ER" };
                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_DeleteNavigatorRecentService", e.ToString());
            }
            finally
            {
                try
                {
                    if (oCmd != null)
                    {
                        oCmd.Dispose();
                    }
                    if (oCon != null)
                    {
                        oCon.Close();
                        oCon.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_DeleteNavigatorRecentService - Attempt to close and dispose connection ", ex.ToString());
                }

            }

            return ao;
        }
        #endregion
        #region EventLog Methods
        private EventLogDALForSQL _EventLogDal;
        /// <summary>
        /// Lazy event-log DAL, typed as the base DAL because am_LogEvent uses only the base
        /// am_Insert.
        /// </summary>
        protected virtual AB_BusinessObjectDALBase ap_EventLogDal
        {
            get
            {
                if (this._EventLogDal == null)
                {
                    this._EventLogDal = new EventLogDALForSQL();
                }
                return this._EventLogDal;
            }
        }
        /// <summary>
        /// Inserts an event-log entity as given. The return code is "ER" only when an exception is
        /// thrown; the exception is swallowed without logging.
        /// </summary>
        public AB_EventLogReturnArgs am_LogEvent(AB_EventLogInputArgs InputArgs)
        {
            AB_EventLogReturnArgs ao = new AB_EventLogReturnArgs();
            try
            {
                AB_InsertInputArgs<AB_EventLogEntity> RLinput = new AB_InsertInputArgs<AB_EventLogEntity>(InputArgs.ap_EventLogEntity, "", "", "");

                // The insert's return value is not read, so a failure the DAL reports without
                // throwing still produces "OK".
                ap_EventLogDal.am_Insert(RLinput);

                ao.ap_ReturnCode = "OK";
            }
            catch (Exception)
            {
                ao.ap_ReturnCode = "ER";
            }

            return ao;
        }
        #endregion
        /// <summary>
        /// Saves a user view through the security component while holding the static LockObject.
        /// Concurrent saves through any instance of this class therefore run one after another.
        /// </summary>
        public AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs)
        {
            lock (LockObject)
            {

                return this._SecurityInitComponent.am_SaveUserView(InputArgs);
            }
        }
        /// <summary>
        /// Restores the default view through the security component without taking the save lock.
        /// </summary>
        public AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs)
        {
            return this._SecurityInitComponent.am_RestoreDefaultView(InputArgs);
        }
        /// <summary>
        /// Returns the configured service version together with the database and data versions read
        /// from the first FWLC row. Each of those two versions is four Int16 columns joined with
        /// dots.
        /// </summary>
        public AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs)
        {
            AB_AcceleratorVersionReturnArgs ao = new AB_AcceleratorVersionReturnArgs();

            try
            {
                // The service version is set before any database work, so it is still present in
                // an "ER" result.
                ao.ap_ServiceVersion = AB_DataPropertyController.ap_AcceleratorVersion;

                IDbConnection oCon;
                IDbCommand oCmd;

                var factory = AB_DataPropertyController.am_GetSqlConnectionParams();
                var cp = AB_BusinessObjectDALBaseForSQL<AB_SystemEntity>.am_CreateConnectionParams(factory);
                // SQL Server limits the read with TOP 1 and iDB2 with FETCH FIRST 1 ROWS ONLY, so
                // the loop below runs at most once.
                if (cp.DataBaseType == ServerType.SQLServer)
                {
                    oCon = new SqlConnection(cp.am_GetConnectionString());
                    oCmd = new SqlCommand("select TOP 1 FWLCVRMJ,FWLCVRMN,FWLCVRRV,FWLCVRBD,FWLCDTMJ,FWLCDTMN,FWLCDTRV,FWLCDTBD FROM FWLC", (SqlConnection)oCon);
                }
                else
                {
                    oCon = new iDB2Connection(cp.am_GetConnectionString());
                    oCmd = new iDB2Command("select FWLCVRMJ,FWLCVRMN,FWLCVRRV,FWLCVRBD,FWLCDTMJ,FWLCDTMN,FWLCDTRV,FWLCDTBD FROM FWLC FETCH FIRST 1 ROWS ONLY", oCon);
                }

                using (oCon)
                using (oCmd)
                {
                    oCon.Open();
                    using (IDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            // GetInt16 expects the eight columns to be smallint. Another column
                            // type makes the read throw, and the catch turns that into "ER".
                            ao.ap_DatabaseVersion = string.Format("{0}.{1}.{2}.{3}", oReader.GetInt16(0), oReader.GetInt16(1), oReader.GetInt16(2), oReader.GetInt16(3));
                            ao.ap_AcceleratorDataVersion = string.Format("{0}.{1}.{2}.{3}", oReader.GetInt16(4), oReader.GetInt16(5), oReader.GetInt16(6), oReader.GetInt16(7));
                        }
                    }
                    oCon.Close();
                }

                // An empty FWLC table still gives "OK", with both database version strings left
                // unset.
                ao.ap_ReturnCode = "OK";
            }
            catch (Exception e)
            {
                ao.ap_Messages = new List<AB_Message>() { new AB_Message("Could not retrieve Accelerator version data.") };
                ao.ap_ReturnCode = "ER";


                logger.am_WriteLog("AB_FrameworkDataDALForSQL", AB_LogLevel.Error, "am_FetchAcceleratorVersion", e.ToString());
            }

            return ao;
        }
        /// <summary>
        /// Reads assembly extension records through the security component. Exceptions are rethrown
        /// unchanged with their original stack trace, so callers get them directly and not as an
        /// "ER" result.
        /// </summary>
        public AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs)
        {
            try
            {
                return this._SecurityInitComponent.am_SelectAssemblyRecords(InputArgs);
            }
            catch (Exception)
            {
                throw; 
            }

        }
    }
}
