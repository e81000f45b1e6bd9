/*
 * Saves module explorer records through the SQL data layer of its base class and keeps a companion
 * command extension table in step with them. Update and insert first write the Path and
 * ModuleExplorerExtension values to a CommandExtensionDALForSQL, then run the base operation, and
 * then fold the extension's return code and messages into the base result. Permanent delete
 * removes the module's extension rows and its explorer rows. Unless the caller sets the
 * DATA_MANAGEMENT_TOOL parameter, it then cascades to view references and standard base interfaces
 * that no remaining explorer record uses. The static data map container is built once and handed
 * to every instance, and the extension data layer is created lazily for each instance.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandExtensionDataAccessLayer;
using NORSAVAN.CommandExtensionDataEntity;
using NORSAVAN.ModuleExplorerDataMaps;
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;

namespace NORSAVAN.ModuleExplorerDataAccessLayer
{
    /// <summary>
    /// The WCF attribute allows the service to run with or without ASP.NET compatibility mode
    /// turned on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleExplorerDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ModuleExplorerEntity>, IModuleExplorerDALServiceContract
    {
        /// <summary>
        /// Holds the merged maps that every instance shares. It is built once in the static
        /// constructor and assigned to each instance by am_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Holds the module explorer field maps. They must exist before RG_StaticInitialize runs,
        /// because the merge reads them.
        /// </summary>
        protected static ModuleExplorerMaps _ModuleExplorerMaps;

        static ModuleExplorerDALForSQL()
        {
            // The maps are created first, so the merge in RG_StaticInitialize does not receive a
            // null map set.
            _ModuleExplorerMaps = new ModuleExplorerMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Merges only the module explorer maps (the second argument is null) into the
            // container shared by all instances.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleExplorerMaps, null);
        }

        protected override void am_SetParentProperties()
        {
            // The base calls this override so the instance picks up the shared map container
            // instead of building its own.
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged. No override is applied here.
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();


            return connectionParms;
        }

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string viewName = inputArgs.ap_View;

            // Returns the input arguments unchanged, so the requested view is never replaced.
            return inputArgs;
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Passes straight to the base select with no extra handling.
            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// Backing field for _cxDAL. It stays null until the first extension operation on this
        /// instance.
        /// </summary>
        private CommandExtensionDALForSQL __cxDAL = null;
        /// <summary>
        /// Creates the extension data layer on first access and reuses it for the life of the
        /// instance.
        /// </summary>
        private CommandExtensionDALForSQL _cxDAL
        {
            get
            {
                if(__cxDAL == null)
                {
                    __cxDAL = new CommandExtensionDALForSQL();
                    // Copies this DAL's connection parameters when the extension DAL is first
                    // created, so both work against the same connection settings. Parameters
                    // changed after that first access are not passed on.
                    __cxDAL.am_ConnectionParmsManualOverride(this.ap_ConnectionParms, false);
                }

                return __cxDAL;
            }
        }

        private bool am_ModuleSupportsExtensionProperties(AB_ModuleExplorerEntity entity)
        {
            // Always returns true, so am_Update, am_Insert and am_PermDeleteEntity never take
            // their plain base-only branches because of this check.
            bool supportsExtensionProperties = true;

            return supportsExtensionProperties;
        }

        /// <summary>
        /// This method had to be created because NORSAVAN did not correctly
        /// pass down the the datamap fields, so those fields were not processed
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // The cast throws if the input entity is not a module explorer entity.
            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            CommandExtensionEntity extensionEntity = null;
            
            if (am_ModuleSupportsExtensionProperties(entity))
            {
                //retrieve the current record from the extension table
                CommandExtensionEntity queryEntity = new CommandExtensionEntity() { ModuleNumber = entity.ModuleNumber, ActiveFlag = "A" };
                // Looks up the active ("A") extension row for the module, matching on module
                // number only. The false flag is passed to the fetch arguments as given.
                AB_FetchInputArgs<CommandExtensionEntity> fetchInputArgs = new AB_FetchInputArgs<CommandExtensionEntity>(queryEntity, false);
                AB_FetchReturnArgs<CommandExtensionEntity> fetchReturnArgs = (AB_FetchReturnArgs<CommandExtensionEntity>)_cxDAL.am_Fetch(fetchInputArgs);
                // A null result, a code other than "OK", or no output entity all leave
                // extensionEntity null, and any of these sends the code to the insert path below.
                if (fetchReturnArgs != null && fetchReturnArgs.ap_ReturnCode == "OK" && fetchReturnArgs.ap_OutputEntity != null)
                {
                    extensionEntity = fetchReturnArgs.ap_OutputEntity as CommandExtensionEntity;
                }

                // Carries the extension write's code and messages until the base update has run.
                AB_ReturnArgsBase extensionReturnArgsBase = null;

                //update the current record by using the input entity for non-null properties
                if (extensionEntity != null)
                {
                    // A blank or whitespace value never overwrites a stored Path or Command. The
                    // existing row keeps its old value.
                    if (!string.IsNullOrWhiteSpace(entity.Path)) extensionEntity.Path = entity.Path;
                    if (!string.IsNullOrWhiteSpace(entity.ModuleExplorerExtension)) extensionEntity.Command = entity.ModuleExplorerExtension;

                    // The extension update gets the same fixed argument strings that the insert
                    // and delete calls in this class use.
                    AB_UpdateInputArgs<CommandExtensionEntity> updateInputArgs =
                        new AB_UpdateInputArgs<CommandExtensionEntity>(extensionEntity, "ADMIN", "A&DMINT", "MD");
                    // Initializes the nested update arguments from the caller's InputArgs.
                    updateInputArgs.am_InitializeWith(InputArgs);

                    AB_UpdateReturnArgs extensionReturnArgs = _cxDAL.am_Update(updateInputArgs);
                    // Only the code and messages are kept from the extension result, so they can
                    // be merged after the base update.
                    extensionReturnArgsBase = new AB_ReturnArgsBase(extensionReturnArgs.ap_ReturnCode, extensionReturnArgs.ap_Messages);
                }
                else
                {
                    //insert new record into the extension table using the input entity
                    CommandExtensionEntity insertEntity = new CommandExtensionEntity() { ModuleNumber = ((AB_ModuleExplorerEntity)InputArgs.ap_InputEntity).ModuleNumber, ActiveFlag = "A", CommandID = ((AB_ModuleExplorerEntity)InputArgs.ap_InputEntity).ModuleExplorerCommandID};
                    // A new row gets Path and Command only when the input values are not blank.
                    // Otherwise those properties stay at their defaults.
                    if (!string.IsNullOrWhiteSpace(entity.Path)) insertEntity.Path = entity.Path;
                    if (!string.IsNullOrWhiteSpace(entity.ModuleExplorerExtension)) insertEntity.Command = entity.ModuleExplorerExtension;

                    AB_InsertInputArgs<CommandExtensionEntity> insertInputArgs = new AB_InsertInputArgs<CommandExtensionEntity>(insertEntity, "ADMIN", "A&DMINT", "MD");
                    insertInputArgs.am_InitializeWith(InputArgs);

                    // The cast assumes the extension DAL returns the generic insert result type.
                    AB_InsertReturnArgs<CommandExtensionEntity> extensionReturnArgs = (AB_InsertReturnArgs<CommandExtensionEntity>)_cxDAL.am_Insert(insertInputArgs);
                    extensionReturnArgsBase = new AB_ReturnArgsBase(extensionReturnArgs.ap_ReturnCode, extensionReturnArgs.ap_Messages);

                }

                // The base update runs after the extension write, whether or not that write
                // succeeded.
                AB_UpdateReturnArgs updateReturnArgs = base.am_Update(InputArgs);
                // A base failure keeps its own code. A base "OK" is replaced by the extension
                // code. For example, base "OK" with extension "ER" gives "ER", and base "ER" with
                // extension "OK" stays "ER".
                if (updateReturnArgs.ap_ReturnCode == "OK") updateReturnArgs.ap_ReturnCode = extensionReturnArgsBase.ap_ReturnCode;
                // Makes sure a message list exists before the extension messages are appended.
                if(updateReturnArgs.ap_Messages == null)
                {
                    updateReturnArgs.ap_Messages = new List<AB_Message>();
                }
                if(extensionReturnArgsBase.ap_Messages != null)
                {
                    updateReturnArgs.ap_Messages.AddRange(extensionReturnArgsBase.ap_Messages);
                }

                // The result holds the base messages followed by the extension messages.
                return updateReturnArgs;
            }
            else
            {
                // Reached only when am_ModuleSupportsExtensionProperties returns false, which it
                // never does.
                return base.am_Update(InputArgs);
            }
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // The cast throws if the input entity is not a module explorer entity.
            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            // The extension row is inserted only when Path or ModuleExplorerExtension has
            // non-blank text. If both are blank, only the base insert runs and no extension row is
            // created.
            if((!string.IsNullOrWhiteSpace(entity.Path) || !string.IsNullOrWhiteSpace(entity.ModuleExplorerExtension)) && am_ModuleSupportsExtensionProperties(entity))
            {
                //get current record
                CommandExtensionEntity insertEntity = new CommandExtensionEntity() { ModuleNumber = entity.ModuleNumber, ActiveFlag = "A", CommandID = entity.ModuleExplorerCommandID };
                // Blank values are left unset, as in the update path.
                if (!string.IsNullOrWhiteSpace(entity.Path)) insertEntity.Path = entity.Path;
                if (!string.IsNullOrWhiteSpace(entity.ModuleExplorerExtension)) insertEntity.Command = entity.ModuleExplorerExtension;
                AB_InsertInputArgs<CommandExtensionEntity> insertInputArgs = new AB_InsertInputArgs<CommandExtensionEntity>(insertEntity, "ADMIN", "A&DMINT", "MD");
                insertInputArgs.am_InitializeWith(InputArgs);
                // The extension insert runs before the base insert, and its result does not stop
                // the base insert.
                AB_InsertReturnArgs<CommandExtensionEntity> extensionReturnArgs = (AB_InsertReturnArgs<CommandExtensionEntity>)_cxDAL.am_Insert(insertInputArgs);
                AB_ReturnArgsBase extensionReturnArgsBase = new AB_ReturnArgsBase(extensionReturnArgs.ap_ReturnCode, extensionReturnArgs.ap_Messages);

                AB_InsertReturnArgs insertReturnArgs = base.am_Insert(InputArgs);
                // The codes are merged as in am_Update: a base failure wins, otherwise the
                // extension code is used.
                if (insertReturnArgs.ap_ReturnCode == "OK") insertReturnArgs.ap_ReturnCode = extensionReturnArgsBase.ap_ReturnCode;
                if (insertReturnArgs.ap_Messages == null)
                {
                    insertReturnArgs.ap_Messages = new List<AB_Message>();
                }
                if (extensionReturnArgsBase.ap_Messages != null)
                {
                    insertReturnArgs.ap_Messages.AddRange(extensionReturnArgsBase.ap_Messages);
                }

                return insertReturnArgs;
            }
            else
            {
                // Plain base insert when there is no extension text to store.
                return base.am_Insert(InputArgs);
            }
        }

        /// <summary>
        /// This method had to be created in order to add the ability to perm delete previously
        /// deleted records.  This was added only while AMDBConfiguration is still active and
        /// we want to be able to reset back to default values even after deleting records
        /// for the Data Management Tool. This will eventually only work for null records.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // With no input entity there is no module number to cascade on, so the base delete
            // handles the request alone.
            if(InputArgs.ap_InputEntity == null)
            {
                return base.am_PermDeleteEntity(InputArgs);
            }

            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            // Only a positive module number triggers the extension and explorer cascades. Zero or
            // a negative number goes straight to the base delete.
            if(entity.ModuleNumber > 0)
            {
                //get all module explorer records for the current module
                AB_SelectReturnArgs<AB_ModuleExplorerEntity> selectModuleExplorerReturnArgs
                    = base.am_SelectService(new AB_SelectInputArgs<AB_ModuleExplorerEntity>(null,
                        AB_SearchMethods.ANY, new AB_ModuleExplorerEntity() { ModuleNumber = entity.ModuleNumber}, null, Int32.MaxValue, true)
                        );

                // If the module has no explorer records, or the lookup fails, the method returns
                // "ER" before deleting anything, including extension rows.
                if (selectModuleExplorerReturnArgs == null || selectModuleExplorerReturnArgs.ap_ReturnCode != "OK" || selectModuleExplorerReturnArgs.ap_RecordSet == null ||
                    selectModuleExplorerReturnArgs.ap_RecordSet.Count == 0)
                {
                    // The fixed message comes first, followed by any messages from the failed
                    // lookup.
                    List<AB_Message> messages = new List<AB_Message>() { new AB_Message("Error retrieving current module explorer records to allow delete cascade") };
                    if (selectModuleExplorerReturnArgs != null && selectModuleExplorerReturnArgs.ap_Messages != null)
                        messages.AddRange(selectModuleExplorerReturnArgs.ap_Messages);
                    return new AB_PermDeleteReturnArgs("ER", messages);
                }

                //cascade delete down to the extension entity
                //but only use module number to get rid of all extension records
                //first
                CommandExtensionEntity extensionEntity = new CommandExtensionEntity() { ModuleNumber = ((AB_ModuleExplorerEntity)InputArgs.ap_InputEntity).ModuleNumber};
                // Only the module number is set, so every extension row for the module is
                // targeted, whatever its command or active flag.
                AB_PermDeleteInputArgs<CommandExtensionEntity> extensionInputArgs = new AB_PermDeleteInputArgs<CommandExtensionEntity>(extensionEntity, "ADMIN", "A&DMINT", "MD");
                extensionInputArgs.am_InitializeWith(InputArgs);
                // Extension rows are deleted before the explorer rows. A failure here is reported
                // through the merged code but does not stop the base delete.
                AB_PermDeleteReturnArgs extensionReturnArgs = _cxDAL.am_PermDeleteEntity(extensionInputArgs);
                AB_ReturnArgsBase extensionReturnArgsBase = new AB_ReturnArgsBase(extensionReturnArgs.ap_ReturnCode, extensionReturnArgs.ap_Messages);

                // Deletes the explorer rows themselves. The records fetched above stay in memory
                // to drive the cascade below.
                AB_PermDeleteReturnArgs returnArgs = base.am_PermDeleteEntity(InputArgs);
                // Same merge rule as update and insert: base failure wins, otherwise the extension
                // code is used.
                if (returnArgs.ap_ReturnCode == "OK") returnArgs.ap_ReturnCode = extensionReturnArgsBase.ap_ReturnCode;
                if (returnArgs.ap_Messages == null)
                {
                    returnArgs.ap_Messages = new List<AB_Message>();
                }
                if (extensionReturnArgsBase.ap_Messages != null)
                {
                    returnArgs.ap_Messages.AddRange(extensionReturnArgsBase.ap_Messages);
                }

                //added a misc parm so the DMT can delete only that module explorer record by itself.
                //only used on the profile that allowed deletes and got messed up
                if(InputArgs.ap_MiscellaneousInputParameters != null && InputArgs.ap_MiscellaneousInputParameters.ContainsKey("DATA_MANAGEMENT_TOOL"))
                {
                    // With the DATA_MANAGEMENT_TOOL key present (its value is not read), the
                    // method stops after the extension and explorer deletes and skips the view
                    // reference and interface cascades.
                    return returnArgs;
                }

                // The cascades run only when both deletes so far succeeded. If not, the merged
                // result is returned as is.
                if(returnArgs.ap_ReturnCode == "OK")
                {
                    // Both process objects come from the dependency injector and are resolved
                    // once, then reused for every record in the loop.
                    AB_IBusinessObjectProcessBaseServiceContract<AB_ViewReferenceEntity> viewReferenceProcess =
                        OBMERA.Core.NORSAVAN.ViewModel.AB_DependencyInjector.am_GetBpInstance<AB_ViewReferenceEntity>();
                    AB_IBusinessObjectProcessBaseServiceContract<AB_StandardBaseInterfaceEntity> standardBaseInterfaceProcess =
                        OBMERA.Core.NORSAVAN.ViewModel.AB_DependencyInjector.am_GetBpInstance<AB_StandardBaseInterfaceEntity>();

                    #region Cascade Delete Down To Both View References And Standard Base Interfaces
                    // Works on each explorer record that existed before the delete, checking
                    // whether its components are still used anywhere else.
                    foreach (AB_ModuleExplorerEntity record in selectModuleExplorerReturnArgs.ap_RecordSet)
                    {
                        //now get module count with the explorer bar component
                        AB_SelectInputArgs<AB_ModuleExplorerEntity> selectInputArgs = new AB_SelectInputArgs<AB_ModuleExplorerEntity>(null, AB_SearchMethods.ANY, null, null, Int32.MaxValue, true);
                        // Builds the query from a module entity that has only ExplorerBarComponent
                        // set. Null properties are ignored, so the query filters on that one
                        // value.
                        selectInputArgs.ap_Query = new AB_ModuleEntity() { ExplorerBarComponent = record.ExplorerBarComponent }.am_BuildDefaultQuery(AB_BuildQueryOptions.IgnoreNullProperties);
                        // Runs the usage check with the caller's transaction object, the one
                        // passed to this delete.
                        selectInputArgs.ap_TransactionObject = InputArgs.ap_TransactionObject;
                        AB_SelectReturnArgs<AB_ModuleExplorerEntity> selectReturnArgs = base.am_SelectService(selectInputArgs);

                        // A count of zero means no other record still matches the explorer bar
                        // component, so its view reference can go. If the select fails, the delete
                        // is skipped without raising an error.
                        if (selectReturnArgs != null && selectReturnArgs.ap_ReturnCode == "OK" && selectReturnArgs.ap_RecordCount == 0)
                        {
                            /* this data filter check for module 90000103 was added because the module framework utility
                             * is the one component designed to be used by multiple modules and therefore can't be
                             * deleted if one module is no longer using it. */
                            AB_PermDeleteInputArgs<AB_ViewReferenceEntity> viewReferenceInputLocal = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(new AB_ViewReferenceEntity() { ReferenceID = record.ExplorerBarComponent }, "ADMIN", "A&DMINT", "MD");
                            // For this module, the delete also filters on SystemFlag "F". View
                            // references for the shared component with any other flag are not
                            // matched.
                            if (entity.ModuleNumber == 90000103)
                            {
                                viewReferenceInputLocal = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(new AB_ViewReferenceEntity() { ReferenceID = record.ExplorerBarComponent, SystemFlag = "F" }, "ADMIN", "A&DMINT", "MD");
                            }
                            viewReferenceInputLocal.am_InitializeWith(InputArgs);
                            // A new dictionary replaces any miscellaneous parameters copied from
                            // InputArgs, so only the cascade marker is sent with this delete.
                            viewReferenceInputLocal.ap_MiscellaneousInputParameters = new Dictionary<string, string>();
                            viewReferenceInputLocal.ap_MiscellaneousInputParameters.Add("CascadeViewRefDelete", "CascadeViewRefDelete");

                            AB_PermDeleteReturnArgs viewReferenceDeleteReturnArgs = viewReferenceProcess.am_DeleteService(viewReferenceInputLocal);
                            // The first failed cascade delete sets "ER", adds a message and
                            // returns at once. Deletes already done earlier in the method are not
                            // reversed here.
                            if(viewReferenceDeleteReturnArgs == null || viewReferenceDeleteReturnArgs.ap_ReturnCode != "OK")
                            {
                                returnArgs.ap_ReturnCode = "ER";
                                returnArgs.ap_Messages.Add(new AB_Message("Error cascading delete of module explorers when deleting a module"));
                                if (viewReferenceDeleteReturnArgs != null && viewReferenceDeleteReturnArgs.ap_Messages != null) returnArgs.ap_Messages.AddRange(viewReferenceDeleteReturnArgs.ap_Messages);
                                return returnArgs;
                            }
                        }

                        string contentWindow = record.ContentWindowComponent;
                        // Records with no content window component skip the interface and window
                        // cascade.
                        if (!string.IsNullOrWhiteSpace(contentWindow))
                        {

                            // Checks whether any explorer record still uses this content window.
                            // Only ContentWindowComponent is set on the query entity.
                            AB_SelectInputArgs<AB_ModuleExplorerEntity> selectInputArgs2 = new AB_SelectInputArgs<AB_ModuleExplorerEntity>(null, AB_SearchMethods.ANY, null, new AB_ModuleExplorerEntity() { ContentWindowComponent = contentWindow }.am_BuildDefaultQuery(AB_BuildQueryOptions.IgnoreNullProperties), Int32.MaxValue, true);
                            selectInputArgs2.ap_TransactionObject = InputArgs.ap_TransactionObject;
                            AB_SelectReturnArgs<AB_ModuleExplorerEntity> selectReturnArgs2 = base.am_SelectService(selectInputArgs2);

                            // As with the explorer bar, the windows are removed only when no
                            // records remain that use them. A failed select skips them quietly.
                            if (selectReturnArgs2 != null && selectReturnArgs2.ap_ReturnCode == "OK" && selectReturnArgs2.ap_RecordCount == 0)
                            {
                                //delete original content window
                                //as well as the associated detail window
                                string detailWindow = contentWindow.Replace("ExpContent", "Detail");

                                //delete from the standard base interface
                                List<AB_QueryWhereClause> whereClauses = new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", contentWindow),
                                    new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", detailWindow)
                                };
                                // The two ReferenceID conditions are joined with OR, so the
                                // content window and its detail window are removed in one call.
                                // For example, "AExpContent" gives the detail name "ADetail".
                                AB_Query sbQuery = new AB_Query();
                                sbQuery.am_AddWhereClause("OR", whereClauses);
                                AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity> standardBaseDeleteInputLocal
                                    = new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity>() { ap_Query = sbQuery };
                                standardBaseDeleteInputLocal.am_InitializeWith(InputArgs);
                                // Uses a query rather than an entity, so every matching interface
                                // row is deleted.
                                AB_PermDeleteReturnArgs sbDeleteReturnArgs = standardBaseInterfaceProcess.am_DeleteService(standardBaseDeleteInputLocal);
                                if (sbDeleteReturnArgs == null || sbDeleteReturnArgs.ap_ReturnCode != "OK")
                                {
                                    returnArgs.ap_ReturnCode = "ER";
                                    returnArgs.ap_Messages.Add(new AB_Message("Error cascading delete of SB Interfaces when deleting a module"));
                                    if (sbDeleteReturnArgs != null && sbDeleteReturnArgs.ap_Messages != null) returnArgs.ap_Messages.AddRange(sbDeleteReturnArgs.ap_Messages);
                                    return returnArgs;
                                }

                                //delete from the view references all window references as well
                                //as any remark view references generated by the export code
                                whereClauses = new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "=", contentWindow),
                                    new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "=", detailWindow)
                                };
                                // Matches view references whose ReferenceExtension is either
                                // window name.
                                AB_Query vrQuery = new AB_Query();
                                vrQuery.am_AddWhereClause("OR", whereClauses);
                                // Adds a ReferenceID condition next to the OR group, so only view
                                // references with this fixed ReferenceID are targeted.
                                vrQuery.am_AddWhereClause(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName, "=", "RFWRKEBS1");
                                AB_PermDeleteInputArgs<AB_ViewReferenceEntity> viewReferenceInput
                                    = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>() { ap_Query = vrQuery };
                                viewReferenceInput.am_InitializeWith(InputArgs);
                                AB_PermDeleteReturnArgs viewReferenceDeleteReturnArgs = viewReferenceProcess.am_DeleteService(viewReferenceInput);
                                // Failure handling matches the other cascades: set "ER", add a
                                // message, and return without going on to later records.
                                if (viewReferenceDeleteReturnArgs == null || viewReferenceDeleteReturnArgs.ap_ReturnCode != "OK")
                                {
                                    returnArgs.ap_ReturnCode = "ER";
                                    returnArgs.ap_Messages.Add(new AB_Message("Error cascading delete of Remark View References when deleting a module"));
                                    if (viewReferenceDeleteReturnArgs != null && viewReferenceDeleteReturnArgs.ap_Messages != null) returnArgs.ap_Messages.AddRange(viewReferenceDeleteReturnArgs.ap_Messages);
                                    return returnArgs;
                                }
                            }
                        }
                    }
                    #endregion

                }

                // Returned once every record has been processed. The result holds the merged code
                // and all collected messages.
                return returnArgs;
            }
            else
            {
                // Module numbers of zero or less use only the base delete, with no extension or
                // component cascade.
                return base.am_PermDeleteEntity(InputArgs);
            }
        }
    }
}
