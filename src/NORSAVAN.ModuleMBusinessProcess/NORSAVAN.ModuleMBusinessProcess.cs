/*
 * Serves module records (AB_ModuleEntity). It passes request commands, fetches, selects, inserts,
 * updates and permanent deletes to the framework base class and adds module-specific work around
 * each. A module whose explorer component attributes are AB_StaticWebContentAttributes is tied to
 * versioned static web content rows by a WebContentID Guid: the ID is generated on insert, its
 * content is loaded into ap_StaticWebContent on fetch, a new version is inserted on update, and
 * the rows are deleted on delete. Insert, update and delete each open one transaction, hand it to
 * the base call and to every follow-up write, and commit only after all of them succeed. Inserts
 * also register six assembly extension rows for the module and, for three explorer components,
 * copy command bars from a default module after the commit.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Linq;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.ModuleMDataAccessLayer;
using NORSAVAN.StaticWebContentBusinessProcess;
using NORSAVAN.AssemblyExtensionBusinessProcess;
using NORSAVAN.ModuleMBusinessProcess;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.InitSettingDataAccessLayer;
using System.Data;

namespace NORSAVAN.ModuleMBusinessProcess
{
    /// <summary>
    /// Lets this WCF service run under ASP.NET compatibility mode when the host enables it, and
    /// still run when it is off.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleMBP : AB_FrameworkBusinessObjectProcessBase<AB_ModuleEntity>, IModuleMBPServiceContract
    {
        /// <summary>
        /// Created on first read and reused after that. The setter lets a caller supply its own
        /// instance. _InsertAssemblyEntries reads this property, so assigning it changes where the
        /// assembly extension batch goes.
        /// </summary>
        public AssemblyExtensionBusinessProcess.AssemblyExtensionBP AssemblyBP
        {
            get
            {
                if (_AssemblyBP == null)
                {
                    _AssemblyBP = new AssemblyExtensionBusinessProcess.AssemblyExtensionBP();
                }
                return _AssemblyBP;
            }

            set { _AssemblyBP = value; }
        }

        /// <summary>
        /// Stays null until the getter above first runs or a value is assigned.
        /// </summary>
        private AssemblyExtensionBP _AssemblyBP;

        /// <summary>
        /// Upper-case explorer component names whose new modules get command bars copied in
        /// am_Insert. The lookup upper-cases the module's value before Contains, so entries added
        /// here must also be upper case or they never match.
        /// </summary>
        private readonly List<string> _ModuleExplorerComponentsToCopyCommandBars = new List<string> { "AB_WEBSITEPAGESEXPLORER", "AB_MEDIALIBRARYEXPLORER", "AB_USERSEXPLORER" };

        /// <summary>
        /// Fills the three base-class properties that identify this module's data access layer: the
        /// proxy client type by its full name, the SQL DAL type used for direct access, and the
        /// service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.ModuleMBusinessProcess.ServiceProxy.ModuleMDALServiceContractClient";
            ap_DirectAccessDalType = typeof(ModuleMDALForSQL);
            ap_SvcName = "ModuleMDAL.svc";
        }

        /// <summary>
        /// Runs the shared DAL setup first and then sets the override key, which is passed to the
        /// base class as it stands.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Nothing extra is needed once the base class has built its DAL object.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {

        }

        /// <summary>
        /// Routes by ap_CommandID. UPDATE_FWSM with a module entity is handled here in full. Every
        /// other command, and UPDATE_FWSM without a module entity, goes through a
        /// base.am_ProcessRequest call.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string strRequestCommandID = InputArgs.ap_CommandID;
            switch (strRequestCommandID)
            {
                // These commands keep the base behaviour and then get the timestamp hook. The hook
                // checks ap_IsSuccess itself, so a failed base call leaves timestamps alone.
                case "Add_ModuleToApplication":
                case "Add_Modules":
                case "INSERT_FWAM":
                case "REMOVE_FWSM":
                case "EnableModule_FWSM":
                case "DisableModule_FWSM":
                case "UPDATE_SEQUENCE":
                case "EnableforWindows_FWSM":
                case "DisableforWindows_FWSM":
                case "EnableforWeb_FWSM":
                case "DisableforWeb_FWSM":
                case "MassUpdateFWSM":
                    var insertDeleteUpdateReturnArgs = base.am_ProcessRequest(InputArgs);
                    am_AfterInsertUpdateDelete(InputArgs, insertDeleteUpdateReturnArgs);
                    return insertDeleteUpdateReturnArgs;
                // Writes straight to the system/application/module DAL instead of the base class.
                // Only a small set of changed module properties is carried over.
                case "UPDATE_FWSM":
                    // When the input entity is not an AB_ModuleEntity, control reaches the break
                    // below and the command falls through to the base class.
                    if (InputArgs.ap_InputEntity is AB_ModuleEntity moduleEntity)
                    {
                        SystemAppModDALForSQL dalSystemAppMod = new SystemAppModDALForSQL();
                        // These five key fields identify the row to update. They are copied
                        // whether or not they changed.
                        SystemAppModEntity sysModEntity = new SystemAppModEntity()
                        {
                            SystemNumber = moduleEntity.SystemNumber,
                            ApplicationNumber = moduleEntity.ApplicationNumber,
                            User = moduleEntity.User,
                            ModuleNumber = moduleEntity.ModuleNumber,
                            SequenceNumber = moduleEntity.SequenceNumber
                        };

                        // Called after the keys are set and before the loop assigns anything, so
                        // the change tracking that am_RecordAllChangedProperties reads starts from
                        // the keyed entity.
                        sysModEntity.am_AcceptChanges();
                        // Only the four properties checked below are copied, and only when they
                        // appear in the module's ap_ChangedProperties. For example, if
                        // AlternateModuleName and ModuleParameters both changed, only those two
                        // are set on sysModEntity.
                        foreach(KeyValuePair<string, object> prop in moduleEntity.ap_ChangedProperties)
                        {
                            if(prop.Key == AB_ModuleEntity.AlternateModuleNameProperty.ap_PropertyName)
                            {
                                sysModEntity.AlternateModuleName = moduleEntity.AlternateModuleName;
                            }
                            else if (prop.Key == AB_ModuleEntity.AlternateModuleDescriptionProperty.ap_PropertyName)
                            {
                                sysModEntity.AlternateModuleDescription = moduleEntity.AlternateModuleDescription;
                            }
                            else if (prop.Key == AB_ModuleEntity.ModuleParametersProperty.ap_PropertyName)
                            {
                                sysModEntity.ModuleParameters = moduleEntity.ModuleParameters;
                            }
                            else if (prop.Key == AB_ModuleEntity.ParentModuleNumberProperty.ap_PropertyName)
                            {
                                sysModEntity.ParentModuleNumber = moduleEntity.ParentModuleNumber;
                            }
                        }
                        // Records the assignments made in the loop as the properties the update
                        // writes.
                        sysModEntity.am_RecordAllChangedProperties();

                        // Runs without a transaction. The miscellaneous input string is passed to
                        // the DAL unchanged, and am_Delete passes the same value for its child
                        // updates.
                        var sysModUpdateResult = dalSystemAppMod.am_Update(
                            new AB_UpdateInputArgs<SystemAppModEntity>(sysModEntity) {ap_MiscellaneousInput = "IGNORE_DAL_OVERRIDE_UPDATE_CODE"});

                        // Wraps the DAL's return code and messages around the original module
                        // entity. The caller gets that entity back, not the system module entity.
                        var returnArgs = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(sysModUpdateResult.ap_ReturnCode, sysModUpdateResult.ap_Messages, moduleEntity);
                        am_AfterInsertUpdateDelete(InputArgs, returnArgs);
                        return returnArgs;
                    }
                    // Reached only for UPDATE_FWSM when the input is not a module entity.
                    break;
            }

            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Runs the base fetch and, for static web content modules, attaches the content version
        /// found by WebContentID to ap_StaticWebContent.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            var fetchArgs = base.am_Fetch(InputArgs) as AB_FetchReturnArgs<AB_ModuleEntity>;

            // The conditions short-circuit in order. ExplorerComponent is compared here with exact
            // case. A module whose attributes carry a null WebContentID passes the Try call but
            // stops at HasValue.
            if (fetchArgs.ap_IsSuccess && fetchArgs.ap_FetchedEntity.ExplorerComponent == "AB_StaticWebContent" && _TryGetWebContentIDFromModuleAttributes(fetchArgs.ap_FetchedEntity, out var webContentID) && webContentID.HasValue)
            {
                var staticWebContentBp = new StaticWebContentBP();
                // No version is passed, so the query orders content rows by Version in descending
                // order.
                var fwfwwcFetchArgs = _BuildFWWCFetchArgsFromGuid(webContentID);
                var fwwcFetchArgs = staticWebContentBp.am_Fetch(fwfwwcFetchArgs) as AB_FetchReturnArgs<AB_StaticWebContentEntity>;

                if (fwwcFetchArgs.ap_IsSuccess)
                {
                    fetchArgs.ap_FetchedEntity.ap_StaticWebContent = fwwcFetchArgs.ap_FetchedEntity;
                }
                else
                {
                    // On failure the module entity stays in the result. The return code is set to
                    // code_1, and the content fetch's messages are appended after this message.
                    var err = $"Failed to select FWWC record for AB_ModuleEntity record flagged as a StaticWebContent module. Module Number: {fetchArgs.ap_FetchedEntity.ModuleNumber}, WebContentID: {webContentID.Value.ToString()}";
                    fetchArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                    fetchArgs.ap_Messages.Add(new AB_Message(err));
                    fetchArgs.ap_Messages.AddRange(fwwcFetchArgs.ap_Messages);
                }
            }
            return fetchArgs;
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // For the FWMDV10_ENABLEDFORWEB view, adds an EnableForWeb = true condition to the
            // caller's query. When the query is null, no filter is added and the base select runs
            // unchanged.
            if (InputArgs.ap_View == "FWMDV10_ENABLEDFORWEB" && InputArgs.ap_Query != null)
            {
                InputArgs.ap_Query.am_AddWhereClause(AB_ModuleEntity.EnableForWebProperty,
                    "=", true, true);
            }

            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// Inserts the module, its assembly extension rows and any static web content row in one
        /// transaction. Command bars are copied after the commit.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_ModuleEntity moduleEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;

            // Null for any module whose explorer component attributes are of another type. The
            // static web content steps below are then skipped.
            var staticWebContentAttributes = moduleEntity.ap_ExplorerComponentAttributes as AB_StaticWebContentAttributes;
            if (staticWebContentAttributes != null)
            {
                if (!staticWebContentAttributes.WebContentID.HasValue)
                {
		            // Generate a new Web Content ID for a new Static Web Content module.
                    staticWebContentAttributes.WebContentID = System.Guid.NewGuid();
                    // Called before the base insert so the generated ID goes into the module row.
                    moduleEntity.am_StoreChangesToExplorerComponentAttributes();
                }
            }

            // The same transaction object is passed to the base insert, the assembly batch and the
            // content insert, so they either all commit together or none do.
            using (var transaction = base.am_BeginTransaction())
            {
                InputArgs.ap_TransactionObject = transaction;

                var insertReturnArgs = base.am_Insert(InputArgs);

                if (insertReturnArgs.ap_IsSuccess)
                {
                    // Assembly extension rows are written only when both AssemblyName and
                    // Namespace are non-empty. The special cases in _InsertAssemblyEntries
                    // therefore apply only to modules that already have both values.
                    if (!string.IsNullOrEmpty(moduleEntity.AssemblyName) && !string.IsNullOrEmpty(moduleEntity.Namespace)) 
                    {
                        try
                        {
                            _InsertAssemblyEntries(moduleEntity, InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_SecurityToken, transaction);
                        }
                        catch (Exception ex)
                        {
                            var logger = AB_LoggerFactory.am_GetLogger();
                            logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                            insertReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                            insertReturnArgs.ap_Messages.Add(new AB_Message(ex.Message));
                            // Returns before am_Commit, so nothing written in this transaction is
                            // committed. The exception message goes to the caller and the full
                            // exception text goes to the log.
                            return insertReturnArgs;
                        }
                    }

                    // Content is inserted only when the attributes exist and the caller supplied
                    // ap_StaticWebContent. It takes the module's WebContentID and starts at
                    // version 1.
                    if (staticWebContentAttributes != null && moduleEntity.ap_StaticWebContent != null)
                    {
                        moduleEntity.ap_StaticWebContent.WebContentID = staticWebContentAttributes.WebContentID;
                        moduleEntity.ap_StaticWebContent.Version = (int?)1;

                        // A null IsPublished counts as not published. The change date and user are
                        // set for published content and cleared otherwise.
                        if (moduleEntity.ap_StaticWebContent.IsPublished ?? false)
                        {
                            moduleEntity.ap_StaticWebContent.IsPublishedChangeDate = DateTime.Now;
                            moduleEntity.ap_StaticWebContent.IsPublishedChangeUser = InputArgs.ap_UserID;
                        }
                        else
                        {
                            moduleEntity.ap_StaticWebContent.IsPublishedChangeDate = null;
                            moduleEntity.ap_StaticWebContent.IsPublishedChangeUser = null;
                        }

                        // fetchNextVersionFirst is false because no earlier version exists, so the
                        // version 1 set above is kept.
                        var insertFWWCEntityResult = _InsertFWWCRecord(moduleEntity.ap_StaticWebContent, InputArgs.ap_UserID, fetchNextVersionFirst: false, transaction);
                        
                        if (!insertFWWCEntityResult.ap_IsSuccess)
                        {
                            var errmsg = $"Failed to insert FWWC record for newly inserted AB_ModuleEntity record flagged as StaticWebContent module. Module Number: {moduleEntity.ModuleNumber}, WebContentID: {(moduleEntity.ap_StaticWebContent.WebContentID.HasValue ? moduleEntity.ap_StaticWebContent.WebContentID.Value.ToString() : "NULL")}";

                            insertReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                            insertReturnArgs.ap_Messages.Add(new AB_Message(errmsg));
                            insertReturnArgs.ap_Messages.AddRange(insertFWWCEntityResult.ap_Messages);
                            return insertReturnArgs;
                        }
                    }
                    
                    // Commits only after the base insert and every follow-up write above have
                    // succeeded.
                    transaction.am_Commit();

                    // Runs after the commit. A failure in this block is only logged, and the
                    // insert still returns its success result. For example, "ab_UsersExplorer"
                    // upper-cases to "AB_USERSEXPLORER" and matches.
                    if (_ModuleExplorerComponentsToCopyCommandBars.Contains(moduleEntity.ExplorerComponent.ToUpper()))
                    {
                        try
                        {
                            // Each case copies the command bars from that component's default
                            // module number to the newly inserted module.
                            AssignmentRefBP assignmentBP = new AssignmentRefBP();

                            switch (moduleEntity.ExplorerComponent.ToUpper())
                            {
                                case "AB_WEBSITEPAGESEXPLORER":
                                    assignmentBP.am_CopyCommandBars("MODULE",
                                                                    AB_DataPropertyController.ap_WebsiteExplorerDefaultModuleNumber,
                                                                    "MODULE",
                                                                    moduleEntity.ModuleNumber);
                                    break;
                                case "AB_MEDIALIBRARYEXPLORER":
                                    assignmentBP.am_CopyCommandBars("MODULE",
                                                                    AB_DataPropertyController.ap_MediaLibraryDefaultModuleNumber,
                                                                    "MODULE",
                                                                    moduleEntity.ModuleNumber);
                                    break;
                                case "AB_USERSEXPLORER":
                                    assignmentBP.am_CopyCommandBars("MODULE",
                                                                    AB_DataPropertyController.ap_UsersExplorerDefaultModuleNumber,
                                                                    "MODULE",
                                                                    moduleEntity.ModuleNumber);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            //When inserting from a stored procedure or as part of an insert with a transaction object, CommandBars cannot be copied because the SP cannot call the SQL stored procedure NORSAVAN.P_CopyCommandBars.
                            AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                        }
                    }
                }

                // When the base insert failed, this returns its result without committing.
                return insertReturnArgs;
            }
        }

        /// <summary>
        /// Updates the module and, for static web content modules, inserts the next content version
        /// in the same transaction.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            AB_ModuleEntity moduleEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;

            using (var transaction = base.am_BeginTransaction())
            {
                InputArgs.ap_TransactionObject = transaction;

                var updateReturnArgs = base.am_Update(InputArgs);

                if (updateReturnArgs.ap_IsSuccess)
                {
                    // ExplorerComponent is compared with exact case here. The content row is
                    // inserted only when the caller supplied ap_StaticWebContent, and its own
                    // WebContentID is used rather than the one in the module attributes.
                    if (moduleEntity.ExplorerComponent == "AB_StaticWebContent" && moduleEntity.ap_StaticWebContent != null)
                    {
                        // fetchNextVersionFirst is true, so the new row gets the latest stored
                        // version plus one. For example, latest 3 gives 4.
                        var insertFWWCEntityResult = _InsertFWWCRecord(moduleEntity.ap_StaticWebContent, InputArgs.ap_UserID, fetchNextVersionFirst: true, transaction);

                        if (!insertFWWCEntityResult.ap_IsSuccess)
                        {
                            var errmsg = $"Failed to insert FWWC record for updated AB_ModuleEntity record flagged as StaticWebContent module. Module Number: {moduleEntity.ModuleNumber}, WebContentID: {(moduleEntity.ap_StaticWebContent.WebContentID.HasValue ? moduleEntity.ap_StaticWebContent.WebContentID.Value.ToString() : "NULL")}";

                            updateReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                            updateReturnArgs.ap_Messages.Add(new AB_Message(errmsg));
                            updateReturnArgs.ap_Messages.AddRange(insertFWWCEntityResult.ap_Messages);
                            return updateReturnArgs;
                        }
                    }

                    // Reached only when the base update succeeded and any content insert
                    // succeeded. A failed base update returns without a commit.
                    transaction.am_Commit();
                }
                
                return updateReturnArgs;
            }
        }

        /// <summary>
        /// Deletes the module and its dependants in one transaction: the content rows, the system
        /// module rows, and the parent link held by each child module.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            AB_ModuleEntity moduleEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;

            using (var transaction = base.am_BeginTransaction())
            {
                InputArgs.ap_TransactionObject = transaction;

                var permDeleteReturnArgs = base.am_Delete(InputArgs);

                if (permDeleteReturnArgs.ap_IsSuccess)
                {
                    // Uses the attributes on the entity the caller passed in, not on a freshly
                    // fetched one.
                    if (moduleEntity.ap_ExplorerComponentAttributes is AB_StaticWebContentAttributes staticWebContentAttributes)
                    {
                        // Passes an entity that carries only the WebContentID, and passes a null
                        // ID through as it is.
                        var deleteFWWCEntityResult = _DeleteFWWCRecordByWebContentID(staticWebContentAttributes.WebContentID, transaction);

                        if (!deleteFWWCEntityResult.ap_IsSuccess)
                        {
                            var errmsg = $"Failed to delete FWWC records for deleted AB_ModuleEntity record flagged as StaticWebContent module. Module Number: {moduleEntity.ModuleNumber}, WebContentID: {(staticWebContentAttributes.WebContentID.HasValue ? staticWebContentAttributes.WebContentID.Value.ToString() : "NULL")}";

                            permDeleteReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                            permDeleteReturnArgs.ap_Messages.Add(new AB_Message(errmsg));
                            permDeleteReturnArgs.ap_Messages.AddRange(deleteFWWCEntityResult.ap_Messages);
                            return permDeleteReturnArgs;
                        }
                    }

                    // The delete entity carries only ModuleNumber.
                    SystemAppModDALForSQL appModModuleDAL = new SystemAppModDALForSQL();
                    SystemAppModEntity sysModEntityInputDelete = new SystemAppModEntity()
                    {
                        ModuleNumber = moduleEntity.ModuleNumber
                    };
                    // Runs in the shared transaction. A failure returns before the commit.
                    var sysModDeleteResult = appModModuleDAL.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemAppModEntity>(sysModEntityInputDelete) { ap_TransactionObject = transaction });
                    if (!sysModDeleteResult.ap_IsSuccess)
                    {
                        permDeleteReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                        permDeleteReturnArgs.ap_Messages.Add(new AB_Message($"Failed to delete system module records for deleted module. Module Number: {moduleEntity.ModuleNumber}"));
                        permDeleteReturnArgs.ap_Messages.AddRange(sysModDeleteResult.ap_Messages);
                        return permDeleteReturnArgs;
                    }

                    //Find the modules that have this module as parent and set their parent to NULL
                    var sysModEntityInputSelect = new SystemAppModEntity()
                    {
                        ParentModuleNumber = moduleEntity.ModuleNumber
                    };

                    // Built from an entity that carries only ParentModuleNumber. The select runs
                    // in the same transaction, so it is part of the same uncommitted unit as the
                    // deletes above.
                    var appModInputSelect = new AB_SelectInputArgs<SystemAppModEntity>(sysModEntityInputSelect) { ap_TransactionObject = transaction };
                    var appModChildResult = appModModuleDAL.am_Select(appModInputSelect as AB_SelectInputArgs);
                    if (!appModChildResult.ap_IsSuccess)
                    {
                        permDeleteReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                        permDeleteReturnArgs.ap_Messages.Add(new AB_Message($"Failed to select child modules of deleted module. Module Number: {moduleEntity.ModuleNumber}"));
                        permDeleteReturnArgs.ap_Messages.AddRange(appModChildResult.ap_Messages);
                        return permDeleteReturnArgs;
                    }

                    // ap_IsSuccess is already known to be true at this point. An empty result
                    // skips the loop and goes straight to the commit.
                    if (appModChildResult.ap_IsSuccess && appModChildResult.ap_OutputRecords.Count > 0)
                    {
                        foreach (SystemAppModEntity appModModule in appModChildResult.ap_OutputRecords)
                        {
                            // The same accept, set and record order as UPDATE_FWSM, so
                            // ParentModuleNumber is the property recorded as changed.
                            appModModule.am_AcceptChanges();
                            appModModule.ParentModuleNumber = null;
                            appModModule.am_RecordAllChangedProperties();

                            var sysModInputUpdate = new AB_UpdateInputArgs<SystemAppModEntity>(appModModule)
                            {
                                ap_TransactionObject = transaction,
                                ap_MiscellaneousInput = "IGNORE_DAL_OVERRIDE_UPDATE_CODE"
                            };

                            var sysModChildUpdateResult = appModModuleDAL.am_Update(sysModInputUpdate);
                            // The first child that fails to update stops the loop and returns
                            // without a commit. Earlier child updates stay uncommitted in the
                            // transaction.
                            if (!sysModChildUpdateResult.ap_IsSuccess)
                            {
                                permDeleteReturnArgs.ap_ReturnCode = AB_ReturnCodes.code_1.ToString();
                                permDeleteReturnArgs.ap_Messages.Add(new AB_Message($"Failed to clear parent module of child module. Module Number: {appModModule.ModuleNumber}"));
                                permDeleteReturnArgs.ap_Messages.AddRange(sysModChildUpdateResult.ap_Messages);
                                return permDeleteReturnArgs;
                            }
                        }
                    }


                    // Commits the module delete, the content delete, the system module delete and
                    // the child updates together.
                    transaction.am_Commit();
                }

                return permDeleteReturnArgs;
            }
        }

        /// <summary>
        /// Inserts a content row through StaticWebContentBP. It changes the passed entity's Version
        /// and publish change fields. Any exception is logged and returned as a code_1 result that
        /// carries the exception text.
        /// </summary>
        private AB_InsertReturnArgs<AB_StaticWebContentEntity> _InsertFWWCRecord(AB_StaticWebContentEntity fwwcEntity, string userID, bool fetchNextVersionFirst = false, AB_Transaction transaction = null)
        {
            AB_InsertReturnArgs<AB_StaticWebContentEntity> insertFWWCEntityResult;
            try
            {
                var staticWebContentBp = new StaticWebContentBP();

                // Looks up the latest stored version, with no version number, in the caller's
                // transaction. This lets the new row continue from it.
                if (fetchNextVersionFirst)
                {
                    //we need to fetch the most recent version and set a copy's contents plus an incremented version number
                    var fetchFWWCEntityResult = _FetchFWWCRecordByWebContentID(fwwcEntity.WebContentID, null, transaction);

                    if (!fetchFWWCEntityResult.ap_IsSuccess)
                    {
                        var errMsgs = new List<AB_Message>
                        {
                            new AB_Message("Cannot set next Version without access to the previous Version. WebContentID: " + (fwwcEntity.WebContentID.HasValue ? fwwcEntity.WebContentID.Value.ToString() : "NULL"))
                        };
                        errMsgs.AddRange(fetchFWWCEntityResult.ap_Messages);
                        return new AB_InsertReturnArgs<AB_StaticWebContentEntity>(AB_ReturnCodes.code_1.ToString(), errMsgs);
                    }
                    else
                    {
                        // The latest row must have a Version value. For example, a stored version
                        // 2 makes this row version 3.
                        fwwcEntity.Version = fetchFWWCEntityResult.ap_FetchedEntity.Version.Value + 1;

                        // Compares the nullable flags directly, so null against false counts as a
                        // change. When nothing changed, the entity keeps whatever change date and
                        // user it already carries.
                        var isPublishedDidChange =
                            fwwcEntity.IsPublished != fetchFWWCEntityResult.ap_FetchedEntity.IsPublished;

                        if (isPublishedDidChange)
                        {
                            fwwcEntity.IsPublishedChangeDate = DateTime.Now;
                            fwwcEntity.IsPublishedChangeUser = userID;
                        }
                    }
                }

                // The transaction is attached only when one was given, so the insert can also run
                // on its own.
                var insertInputArgs = new AB_InsertInputArgs<AB_StaticWebContentEntity>(fwwcEntity);
                if (transaction != null)
                {
                    insertInputArgs.ap_TransactionObject = transaction;
                }
                insertFWWCEntityResult = staticWebContentBp.am_Insert(insertInputArgs) as AB_InsertReturnArgs<AB_StaticWebContentEntity>;
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                insertFWWCEntityResult = new AB_InsertReturnArgs<AB_StaticWebContentEntity>(AB_ReturnCodes.code_1.ToString(), new List<AB_Message> { new AB_Message(ex.ToString()) });
            }

            return insertFWWCEntityResult;
        }

        /// <summary>
        /// Asks StaticWebContentBP to delete using an entity that holds only the WebContentID.
        /// Exceptions are logged and returned as a code_1 result.
        /// </summary>
        private AB_PermDeleteReturnArgs _DeleteFWWCRecordByWebContentID(Guid? webContentID, AB_Transaction transaction = null)
        {
            AB_PermDeleteReturnArgs permDeleteReturnArgs;
            try
            {
                var staticWebContentBp = new StaticWebContentBP();
                var fwwcEntityToDelete = new AB_StaticWebContentEntity()
                {
                    WebContentID = webContentID,
                };
                var deleteInputArgs = new AB_PermDeleteInputArgs<AB_StaticWebContentEntity>(fwwcEntityToDelete);

                if (transaction != null)
                {
                    deleteInputArgs.ap_TransactionObject = transaction;
                }

                permDeleteReturnArgs = staticWebContentBp.am_Delete(deleteInputArgs);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                permDeleteReturnArgs = new AB_PermDeleteReturnArgs(AB_ReturnCodes.code_1.ToString(), new List<AB_Message> { new AB_Message(ex.ToString()) });
            }

            return permDeleteReturnArgs;
        }

        /// <summary>
        /// Fetches the content row for a WebContentID. A given version selects that version.
        /// Without one, the rows are ordered by Version descending.
        /// </summary>
        private AB_FetchReturnArgs<AB_StaticWebContentEntity> _FetchFWWCRecordByWebContentID(Guid? webContentID, int? version = null, AB_Transaction transaction = null)
        {
            AB_FetchReturnArgs<AB_StaticWebContentEntity> fetchFWWCEntityResult;
            try
            {
                var staticWebContentBp = new StaticWebContentBP();
               
                var fetchInputArgs = _BuildFWWCFetchArgsFromGuid(webContentID, version);
                
                if (transaction != null)
                {
                    fetchInputArgs.ap_TransactionObject = transaction;
                }

                fetchFWWCEntityResult = staticWebContentBp.am_Fetch(fetchInputArgs) as AB_FetchReturnArgs<AB_StaticWebContentEntity>;

                // A failed fetch is replaced by a new code_1 result. Its first message names the
                // requested version or "the most recently inserted version", and the original
                // messages follow it.
                if (!fetchFWWCEntityResult.ap_IsSuccess)
                {
                    var errmsg = version.HasValue == false ? "the most recently inserted version" : "version" + version.Value;
                    var errMsgs = new List<AB_Message>
                    {
                        new AB_Message("Failed to fetch " + errmsg + " of this record in FWWC. WebContentID: " + (webContentID.HasValue ? webContentID.Value.ToString() : "NULL"))
                    };
                    errMsgs.AddRange(fetchFWWCEntityResult.ap_Messages);
                    return new AB_FetchReturnArgs<AB_StaticWebContentEntity>(AB_ReturnCodes.code_1.ToString(), errMsgs);
                }
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                fetchFWWCEntityResult = new AB_FetchReturnArgs<AB_StaticWebContentEntity>(AB_ReturnCodes.code_1.ToString(), new List<AB_Message> { new AB_Message(ex.ToString()) });
            }

            return fetchFWWCEntityResult;
        }

        /// <summary>
        /// Writes six assembly extension rows for a module in one batch. Errors are thrown as
        /// exceptions, and am_Insert catches them.
        /// </summary>
        private void _InsertAssemblyEntries(AB_ModuleEntity inputEntity, string userName, string password, string token, AB_Transaction transaction = null)
        {
            #region "Special Cases"

            // FWPC has a multiple namespaces/assemblies and we have hard coded it here.
            if (inputEntity.ExplorerComponent.ToUpper() == "AB_PROPERTYTABLEEXPLORER")
            {
                // These overrides change the caller's entity, so the module keeps the replaced
                // AssemblyName and Namespace after this call.
                inputEntity.AssemblyName = "PropCodeValue";
                inputEntity.Namespace = "PropCodeValue";
            }

            // FWWP has all assemblies in "ModuleM"
            if (inputEntity.ExplorerComponent.ToUpper() == "AB_WEBSITEPAGESEXPLORER")
            {
                inputEntity.AssemblyName = "ModuleM";
                inputEntity.Namespace = "ModuleM";
            }

            // FWPS has all assemblies in "Users"
            if (inputEntity.ExplorerComponent.ToUpper() == "AB_USERSEXPLORER")
            {
                inputEntity.AssemblyName = "Users";
                inputEntity.Namespace = "Users";
            }

            // A case-insensitive comparison, which gives the same match as the ToUpper checks
            // above.
            if (inputEntity.ExplorerComponent.Equals("AB_MEDIALIBRARYEXPLORER", StringComparison.OrdinalIgnoreCase))
            {
                inputEntity.AssemblyName = "Attachment";
                inputEntity.Namespace = "Attachment";
            }
            #endregion
            

            var batchInputArgs = new AB_BatchInsertInputArgs<AB_AssemblyExtensionEntity>(new System.Collections.ObjectModel.ObservableCollection<AB_AssemblyExtensionEntity>
                {
                    new AB_AssemblyExtensionEntity()
                    {
                        // The UI row uses AssemblyName and Namespace exactly as they are. The rows
                        // after it build names from them.
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "UI",
                        AssemblyName = inputEntity.AssemblyName,
                        AssemblyVersion = "1.0.0.0",
                        Namespace = inputEntity.Namespace,
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                    new AB_AssemblyExtensionEntity()
                    {
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "NORSAVAN.ENTITY",
                        AssemblyName = string.Format("NORSAVAN.{0}DataEntity",inputEntity.AssemblyName),
                        AssemblyVersion = "1.0.0.0",
                        Namespace = string.Format("NORSAVAN.{0}DataEntity.{1}Entity",inputEntity.AssemblyName,inputEntity.Namespace),
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                    new AB_AssemblyExtensionEntity()
                    {
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "NORSAVAN.DATAMAPS",
                        AssemblyName = string.Format("NORSAVAN.{0}DataMaps",inputEntity.AssemblyName),
                        AssemblyVersion = "1.0.0.0",
                        Namespace = string.Format("NORSAVAN.{0}DataMaps.{1}Maps", inputEntity.AssemblyName, inputEntity.Namespace),
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                    new AB_AssemblyExtensionEntity()
                    {
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "NORSAVAN.DAL",
                        AssemblyName = string.Format("NORSAVAN.{0}DataAccessLayer",inputEntity.AssemblyName),
                        AssemblyVersion = "1.0.0.0",
                        Namespace = string.Format("NORSAVAN.{0}DataAccessLayer.{1}DalForSQL",inputEntity.AssemblyName,inputEntity.Namespace),
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                    new AB_AssemblyExtensionEntity()
                    {
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "NORSAVAN.BP",
                        AssemblyName = string.Format("NORSAVAN.{0}BusinessProcess",inputEntity.AssemblyName),
                        AssemblyVersion = "1.0.0.0",
                        Namespace = string.Format("NORSAVAN.{0}BusinessProcess.{1}BP",inputEntity.AssemblyName,inputEntity.Namespace),
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                    new AB_AssemblyExtensionEntity()
                    {
                        ReferenceID = inputEntity.ModuleNumber,
                        ReferenceType = "MODULE",
                        AssemblyTag = "NORSAVAN.VM",
                        AssemblyName = string.Format("NORSAVAN.{0}ViewModel",inputEntity.AssemblyName),
                        AssemblyVersion = "1.0.0.0",
                        Namespace = string.Format("NORSAVAN.{0}ViewModel.{1}VM",inputEntity.AssemblyName,inputEntity.Namespace),
                        Culture = "neutral",
                        PublicKeyToken = "null",
                    },
                });

            // The caller's credentials and token are passed on to the batch insert.
            batchInputArgs.ap_UserID = userName;
            batchInputArgs.ap_Password = password;
            batchInputArgs.ap_SecurityToken = token;
            if (transaction != null)
            {
                batchInputArgs.ap_TransactionObject = transaction;
            }
            // Goes through the AssemblyBP property, so the instance is created on first use if
            // none was assigned.
            var batchReturnArgs = AssemblyBP.am_BatchInsert(batchInputArgs);

            // A null result, or null messages, is treated as an error with no details.
            if (batchReturnArgs == null || batchReturnArgs.ap_Messages == null)
            {
                throw new Exception("Undefined error inserting Assembly Extensions Records.");
            }

            // Any return code other than exactly "OK" throws, with the batch's message texts
            // joined by ", ".
            if (batchReturnArgs.ap_ReturnCode != "OK")
            {
                throw new Exception(string.Join(", ", batchReturnArgs.ap_Messages.Select(s => s.Text)));
            }
        }

        /// <summary>
        /// Returns true whenever the attributes are static web content attributes, even when their
        /// WebContentID is null. Callers check HasValue separately.
        /// </summary>
        private bool _TryGetWebContentIDFromModuleAttributes(AB_ModuleEntity staticWebContentModuleEntity, out Guid? webContentID)
        {
            if (staticWebContentModuleEntity.ap_ExplorerComponentAttributes is AB_StaticWebContentAttributes wca)
            {
                webContentID = wca.WebContentID;
                return true;
            }
            else
            {
                webContentID = null;
                return false;
            }
        }

        /// <summary>
        /// The cast makes the call bind to the IEnumerable overload. Without it, the Guid array
        /// would bind back to this params overload and recurse.
        /// </summary>
        private AB_Query _BuildFWWCSelectQueryFromGuids(params Guid[] guids)
        {
            return this._BuildFWWCSelectQueryFromGuids((IEnumerable<Guid>)guids);
        }

        /// <summary>
        /// Each Guid becomes a WebContentID = guid clause, and the clauses are joined in one OR
        /// group. For example, two Guids give "WebContentID = a OR WebContentID = b". An empty list
        /// yields a group with no clauses.
        /// </summary>
        private AB_Query _BuildFWWCSelectQueryFromGuids(IEnumerable<Guid> guidList)
        {
            var fwwcSelectQuery = new AB_Query();
            var arrayOfWhereClauses = guidList.Select(guid => new AB_QueryWhereClause(AB_StaticWebContentEntity.WebContentIDProperty, "=", guid, false)).ToArray();
            fwwcSelectQuery.am_AddWhereGroup("OR", arrayOfWhereClauses);

            return fwwcSelectQuery;
        }

        /// <summary>
        /// Always filters on WebContentID. A version adds a second clause on Version, for example
        /// version 2 matches only that row. Without a version, the rows are ordered by Version
        /// descending so the highest version comes first.
        /// </summary>
        private AB_FetchInputArgs<AB_StaticWebContentEntity> _BuildFWWCFetchArgsFromGuid(Guid? webContentID, int? version = null)
        {
            var staticWebContentEntityToFetch = new AB_StaticWebContentEntity();
            staticWebContentEntityToFetch.WebContentID = webContentID;

            var fwfwwcFetchArg = new AB_FetchInputArgs<AB_StaticWebContentEntity>()
            {
                ap_Query = new AB_Query()
                                        .am_AddWhereClause(AB_StaticWebContentEntity.WebContentIDProperty, "=", webContentID, true)
            };

            if (version.HasValue)
            {
                fwfwwcFetchArg.ap_Query = fwfwwcFetchArg.ap_Query
                                            .am_AddWhereClause(AB_StaticWebContentEntity.VersionProperty, "=", version.Value, true);
            }
            else
            {
                fwfwwcFetchArg.ap_Query = fwfwwcFetchArg.ap_Query
                                            .am_AddOrderBy(AB_StaticWebContentEntity.VersionProperty, Sequence.Descending);
            }

            return fwfwwcFetchArg;
        }

        /// <summary>
        /// After a successful change, updates the last-changed stamps for the four listed codes.
        /// The user-control case for static web content is skipped.
        /// </summary>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            if (returnArgs.ap_IsSuccess)
            {
                var moduleEntity = inputArgs.ap_InputEntity as AB_ModuleEntity;
                // if this is a static web module, then a commandID of "usercontrol" means it's being deleted/updated from the
                // "explode" aspect of the FWWC explorer, and we should not be updating the FWSM timestamp
                if (moduleEntity != null)
                {
                    // Both checks upper-case their values. For example, DefaultCommandID
                    // "UserControl" on an "AB_StaticWebContent" module returns here without
                    // touching the timestamps.
                    if ((moduleEntity.DefaultCommandID != null) 
                        && (moduleEntity.DefaultCommandID.ToUpper() == "USERCONTROL")
                        && (moduleEntity.ExplorerComponent.ToUpper() == "AB_STATICWEBCONTENT"))
                        return;
                }

                // Passes the original input args through, along with the four codes whose
                // last-changed stamps are updated.
                var updateTimeStampResult = new InitSettingDALForSQL().am_UpdateLastChanged(inputArgs,
                    new List<string>() {"FWSM", "FWBR", "FWRW", "FWSV"});
                // Messages from the timestamp update are appended, but the return code of the main
                // operation is left unchanged.
                if (updateTimeStampResult.ap_Messages != null && updateTimeStampResult.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(updateTimeStampResult.ap_Messages);
                }
            }
        }
    }
}
