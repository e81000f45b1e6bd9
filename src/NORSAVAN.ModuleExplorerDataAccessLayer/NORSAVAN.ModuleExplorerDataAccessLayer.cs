/*
 * Two data-access classes for module explorer records share one merged data map. One class only
 * configures a service agent base. The SQL class keeps a companion command extension row in step
 * with each module explorer record. Its update and insert write the extension row through a lazily
 * created command extension DAL, run the base operation, then merge the return codes and messages.
 * Its permanent delete removes extension rows and then explorer rows, and cascades to explorer bar
 * view references, standard base interfaces and their remark view references once no remaining
 * explorer record points at them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using NORSAVAN.CommandExtensionDataEntity;
using NORSAVAN.CommandExtensionDataAccessLayer;
using NORSAVAN.ModuleExplorerDataMaps;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleExplorerDataAccessLayer
{
    /// <summary>
    /// Supplies the base with the shared map, the XML record element name and the service agent
    /// interface name; it adds no data logic of its own.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleExplorerDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_ModuleExplorerEntity>, IModuleExplorerDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ModuleExplorerEntity> 
    {
        /// <summary>
        /// Static, so every instance shares one container; it is assigned once, when the static
        /// constructor calls RG_StaticInitialize.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// Static field initializers run before the static constructor body, so this map already
        /// exists when RG_StaticInitialize merges it.
        /// </summary>
        protected static ModuleExplorerMaps _ModuleExplorerMaps = new ModuleExplorerMaps();

        private static void RG_StaticInitialize()
        {
            // The merged container is built once per class and reused by every instance through
            // ap_DataMapContainer.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleExplorerMaps);
        }//RG_StaticInitialize

        private void RG_SetParentProperties()
        {
            // These two values are plain strings, so renaming the record element or the service
            // agent interface elsewhere is not checked at compile time.
            this.ap_XmlEntityString = "ModuleExplorerRecord";
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            this.ap_DataMapContainer = _DataMapContainer;
        }//RG_SetParentProperties

        /// <summary>
        /// Runs once, before the first instance or static member is used, so _DataMapContainer is
        /// set before any am_SetParentProperties call reads it.
        /// </summary>
        static ModuleExplorerDALForDALTAVO()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// Override hook that copies the class-wide settings onto this instance.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

    }//ModuleExplorerDALForDALTAVO

    /// <summary>
    /// SQL-backed DAL. Update, insert and permanent delete also write command extension rows and
    /// cascade deletes to view references and standard base interfaces.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleExplorerDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ModuleExplorerEntity>, IModuleExplorerDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ModuleExplorerEntity> 
    {
        /// <summary>
        /// Shared by all instances and set once by the static constructor, as in the service agent
        /// class.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        protected static ModuleExplorerMaps _ModuleExplorerMaps = new ModuleExplorerMaps();
        /// <summary>
        /// Backing field for _cxDAL; it stays null until the property is first read, and is then
        /// reused for the life of this instance.
        /// </summary>
        private CommandExtensionDALForSQL __cxDAL;

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleExplorerMaps);
        }//RG_StaticInitialize

        private void RG_SetParentProperties()
        {
            // Only the data map is set here; unlike the service agent class, no XML element name
            // or service agent name is assigned.
            this.ap_DataMapContainer = _DataMapContainer;
        }//RG_SetParentProperties

       
        /// <summary>
        /// Returns the select arguments unchanged, so the requested view reaches the base select as
        /// the caller sent it.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            var viewNum = inputArgs.ap_View;
            return inputArgs;
        }//am_OverrideView
   

        static ModuleExplorerDALForSQL()
        {
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }//am_SetParentProperties

        /// <summary>
        /// Defers entirely to the base connection settings.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }//am_SetDatabaseParms

        /// <summary>
        /// Defers entirely to the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }//am_Select

        /// <summary>
        /// Lazily creates the command extension DAL and gives it this DAL's ap_ConnectionParms. The
        /// instance is cached, so later changes to ap_ConnectionParms do not reach it.
        /// </summary>
        private CommandExtensionDALForSQL _cxDAL
        {
            get
            {
                if (this.__cxDAL == null)
                {
                    this.__cxDAL = new CommandExtensionDALForSQL();
                    this.__cxDAL.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
                }
                return this.__cxDAL;
            }
        }//_cxDAL - declaration

        /// <summary>
        /// Returns true for every entity, so update always takes the extension path, and insert
        /// takes it whenever Path or ModuleExplorerExtension is non-blank.
        /// </summary>
        private Boolean am_ModuleSupportsExtensionProperties(AB_ModuleExplorerEntity entity)
        {
            return true;
        }//am_ModuleSupportsExtensionProperties

        /// <summary>
        /// Upserts the module's active command extension row, then updates the explorer record
        /// itself, and reports a single merged result.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // A direct cast, so an input entity of any other type throws InvalidCastException
            // before anything is written.
            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            CommandExtensionEntity cxEntity = null;
            if (am_ModuleSupportsExtensionProperties(entity))
            {
                //first retrieve the current extended attributes (if any)
                AB_FetchInputArgs<CommandExtensionEntity> fetchInputArgs = new AB_FetchInputArgs<CommandExtensionEntity>(new CommandExtensionEntity()
                {
                    ModuleNumber = entity.ModuleNumber,
                    ActiveFlag = "A"
                });
                // gridRecord stays null unless the fetch returns "OK" with an output entity. A
                // failed fetch is therefore handled like a missing row and leads to an insert.
                CommandExtensionEntity gridRecord = null;
                AB_FetchReturnArgs<CommandExtensionEntity> fetchReturnArgs = (AB_FetchReturnArgs<CommandExtensionEntity>)_cxDAL.am_Fetch(fetchInputArgs);
                if (fetchReturnArgs != null && fetchReturnArgs.ap_ReturnCode == "OK" && fetchReturnArgs.ap_OutputEntity != null)
                {
                    gridRecord = fetchReturnArgs.ap_OutputEntity as CommandExtensionEntity;
                }
                AB_ReturnArgsBase returnArgs = null;
                if (gridRecord != null)
                {
                    // Blank values do not overwrite stored ones. For example, Path = "  " leaves
                    // the existing Path in the extension row as it was.
                    if (!String.IsNullOrWhiteSpace(entity.Path))
                    {
                        gridRecord.Path = entity.Path;
                    }
                    if (!String.IsNullOrWhiteSpace(entity.ModuleExplorerExtension))
                    {
                        gridRecord.Command = entity.ModuleExplorerExtension;
                    }
                    // Only Path and Command change on the fetched row; its CommandID and other
                    // fields are written back as fetched.
                    AB_UpdateInputArgs<CommandExtensionEntity> updateExist = new AB_UpdateInputArgs<CommandExtensionEntity>(gridRecord);
                    updateExist.am_InitializeWith(InputArgs);
                    AB_UpdateReturnArgs updateExistReturn = _cxDAL.am_Update(updateExist);
                    // Only the return code and messages of the extension write are kept, for
                    // merging after the base update.
                    returnArgs = new AB_ReturnArgsBase(updateExistReturn.ap_ReturnCode, updateExistReturn.ap_Messages);
                }
                else
                {
                    // A new row gets ModuleNumber, active flag "A" and CommandID from
                    // ModuleExplorerCommandID; Path and Command are set only when non-blank.
                    cxEntity = new CommandExtensionEntity() { ModuleNumber = entity.ModuleNumber, ActiveFlag = "A", CommandID = entity.ModuleExplorerCommandID };
                    if (!String.IsNullOrWhiteSpace(entity.Path))
                    {
                        cxEntity.Path = entity.Path;
                    }
                    if (!String.IsNullOrWhiteSpace(entity.ModuleExplorerExtension))
                    {
                        cxEntity.Command = entity.ModuleExplorerExtension;
                    }
                    AB_InsertInputArgs<CommandExtensionEntity> insert = new AB_InsertInputArgs<CommandExtensionEntity>(cxEntity);
                    insert.am_InitializeWith(InputArgs);
                    AB_InsertReturnArgs<CommandExtensionEntity> insertReturn = (AB_InsertReturnArgs<CommandExtensionEntity>)_cxDAL.am_Insert(insert);
                    returnArgs = new AB_ReturnArgsBase(insertReturn.ap_ReturnCode, insertReturn.ap_Messages);
                }
                
                // The base update runs whatever the extension write returned. If the base returns
                // "OK", the extension's code replaces it; otherwise the base code stands. Example:
                // base "OK" and extension "ER" gives "ER".
                AB_UpdateReturnArgs am_UpdateReturnArgs = base.am_Update(InputArgs);
                if (am_UpdateReturnArgs.ap_ReturnCode == "OK") am_UpdateReturnArgs.ap_ReturnCode = returnArgs.ap_ReturnCode;
                // The list is created if missing so the extension messages can be appended after
                // the base messages.
                if (am_UpdateReturnArgs.ap_Messages == null)
                {
                    am_UpdateReturnArgs.ap_Messages = new List<AB_Message>();
                }
                if (returnArgs.ap_Messages != null)
                {
                    am_UpdateReturnArgs.ap_Messages.AddRange(returnArgs.ap_Messages);
                }
                return am_UpdateReturnArgs;
            }
            else
            {
                // Plain base update, reached only when am_ModuleSupportsExtensionProperties
                // returns false.
                return base.am_Update(InputArgs);
            }
        }//am_Update

        /// <summary>
        /// Inserts an extension row only when the new record carries a Path or an extension
        /// command, then inserts the explorer record and merges results as am_Update does.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            // True when at least one of the two is non-blank. Example: Path "x" with a blank
            // extension gives an extension row holding only Path; both blank skip straight to the
            // plain base insert.
            if (!(String.IsNullOrWhiteSpace(entity.Path) && String.IsNullOrWhiteSpace(entity.ModuleExplorerExtension)))
            {
                if (am_ModuleSupportsExtensionProperties(entity))
                {
                    CommandExtensionEntity cxEntity = new CommandExtensionEntity() { ModuleNumber = entity.ModuleNumber, ActiveFlag = "A", CommandID = entity.ModuleExplorerCommandID };
                    if (!String.IsNullOrWhiteSpace(entity.Path))
                    {
                        cxEntity.Path = entity.Path;
                    }
                    if (!String.IsNullOrWhiteSpace(entity.ModuleExplorerExtension))
                    {
                        cxEntity.Command = entity.ModuleExplorerExtension;
                    }
                    AB_InsertInputArgs<CommandExtensionEntity> insert = new AB_InsertInputArgs<CommandExtensionEntity>(cxEntity);
                    insert.am_InitializeWith(InputArgs);
                    // The extension insert runs before the base insert, and its outcome does not
                    // stop the base insert.
                    AB_InsertReturnArgs<CommandExtensionEntity> insertReturn = (AB_InsertReturnArgs<CommandExtensionEntity>)_cxDAL.am_Insert(insert);
                    AB_ReturnArgsBase returnArgs = new AB_ReturnArgsBase(insertReturn.ap_ReturnCode, insertReturn.ap_Messages);
                    AB_InsertReturnArgs am_InsertReturnArgs = base.am_Insert(InputArgs);
                    // Same merge rule as am_Update: an "OK" base code is replaced by the extension
                    // code, and any other base code is kept.
                    if (am_InsertReturnArgs.ap_ReturnCode == "OK") am_InsertReturnArgs.ap_ReturnCode = returnArgs.ap_ReturnCode;
                    if (am_InsertReturnArgs.ap_Messages == null)
                    {
                        am_InsertReturnArgs.ap_Messages = new List<AB_Message>();
                    }
                    if (returnArgs.ap_Messages != null)
                    {
                        am_InsertReturnArgs.ap_Messages.AddRange(returnArgs.ap_Messages);
                    }
                    return am_InsertReturnArgs;
                }//if (am_ModuleSupportsExtensionProperties())
            }
            
            // Reached when both fields are blank, or when the module is reported as not supporting
            // extensions.
            return base.am_Insert(InputArgs);

        }//am_Insert

        /// <summary>
        /// Deletes a module's explorer records together with dependent rows: extension rows first,
        /// then the base delete, then view references and standard base interfaces that no
        /// remaining explorer record uses.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // With no entity there is no module number to cascade from, so only the base delete
            // runs.
            if (InputArgs.ap_InputEntity == null)
            {
                return base.am_PermDeleteEntity(InputArgs);
            }
            AB_ModuleExplorerEntity entity = (AB_ModuleExplorerEntity)InputArgs.ap_InputEntity;
            // The cascade runs only for a positive module number; zero or negative numbers go
            // straight to the base delete.
            if (entity.ModuleNumber > 0)
            {
                // Snapshot of the module's explorer records, limited to Int32.MaxValue rows, taken
                // before anything is deleted. It keeps the ExplorerBarComponent and
                // ContentWindowComponent values the cascade loop needs after the rows are gone.
                AB_SelectReturnArgs<AB_ModuleExplorerEntity> explorerRecordsBeforeDelete = this.am_SelectService(new AB_SelectInputArgs<AB_ModuleExplorerEntity>(null, AB_SearchMethods.BEGINSWITH, new AB_ModuleExplorerEntity() { ModuleNumber = entity.ModuleNumber }, null, Int32.MaxValue, true));
                // A failed select and an empty result are both treated as errors: "ER" is returned
                // and nothing is deleted.
                if ((explorerRecordsBeforeDelete == null || explorerRecordsBeforeDelete.ap_ReturnCode != "OK")
                    || (explorerRecordsBeforeDelete.ap_RecordSet == null || explorerRecordsBeforeDelete.ap_RecordSet.Count == 0))
                {
                    List<AB_Message> errorMessages = new List<AB_Message> { new AB_Message("Error retrieving current module explorer records to allow delete cascade") };
                    if (explorerRecordsBeforeDelete != null && explorerRecordsBeforeDelete.ap_Messages != null)
                    {
                        errorMessages.AddRange(explorerRecordsBeforeDelete.ap_Messages);
                    }
                    return new AB_PermDeleteReturnArgs("ER", errorMessages);
                }

                // Extension rows are deleted by module number alone, so rows of any active flag
                // for that module match.
                AB_PermDeleteInputArgs<CommandExtensionEntity> cxInputArgs = new AB_PermDeleteInputArgs<CommandExtensionEntity>(new CommandExtensionEntity() { ModuleNumber = ((AB_ModuleExplorerEntity)InputArgs.ap_InputEntity).ModuleNumber });
                cxInputArgs.am_InitializeWith(InputArgs);
                AB_PermDeleteReturnArgs cxReturnArgs = _cxDAL.am_PermDeleteEntity(cxInputArgs);
                AB_ReturnArgsBase returnArgs = new AB_ReturnArgsBase(cxReturnArgs.ap_ReturnCode, cxReturnArgs.ap_Messages);

                
                // The base delete runs after the extension delete, whatever its outcome, and the
                // results merge as in am_Update.
                AB_PermDeleteReturnArgs myDeleteResults = base.am_PermDeleteEntity(InputArgs);
                if (myDeleteResults.ap_ReturnCode == "OK") myDeleteResults.ap_ReturnCode = returnArgs.ap_ReturnCode;
                if (myDeleteResults.ap_Messages == null)
                {
                    myDeleteResults.ap_Messages = new List<AB_Message>();
                }
                if (returnArgs.ap_Messages != null)
                {
                    myDeleteResults.ap_Messages.AddRange(returnArgs.ap_Messages);
                }

                // If the DATA_MANAGEMENT_TOOL key is present, whatever its value, the merged
                // result is returned without the view reference and interface cascade.
                if (InputArgs.ap_MiscellaneousInputParameters != null)
                {
                    if (InputArgs.ap_MiscellaneousInputParameters.ContainsKey("DATA_MANAGEMENT_TOOL"))
                    {
                        return myDeleteResults;
                    }
                }

                // The cascade runs only when both the extension and base deletes returned "OK".
                if (myDeleteResults.ap_ReturnCode == "OK")
                {
                    // Both business process instances are resolved once and reused for every
                    // snapshot record.
                    AB_IBusinessObjectProcessBaseServiceContract<AB_ViewReferenceEntity> viewRefBp = AB_DependencyInjector.am_GetBpInstance<AB_ViewReferenceEntity>();
                    AB_IBusinessObjectProcessBaseServiceContract<AB_StandardBaseInterfaceEntity> sbInterfaceBp = AB_DependencyInjector.am_GetBpInstance<AB_StandardBaseInterfaceEntity>();

                    // Each snapshot record gets two independent checks: one for its explorer bar
                    // component and one for its content window component.
                    foreach (var explorerRecord in explorerRecordsBeforeDelete.ap_RecordSet)
                    {
                        //when all module explorer records associated with an explorerBar are gone the explorerbar record can be deleted.
                        AB_SelectInputArgs<AB_ModuleExplorerEntity> meInputs =
                            new AB_SelectInputArgs<AB_ModuleExplorerEntity>(
                                null,
                                AB_SearchMethods.BEGINSWITH,
                                null,
                                null,
                                Int32.MaxValue,
                                true);
                        // Looks for remaining modules that use this explorer bar. The caller's
                        // transaction object is copied so the check runs in the same transaction
                        // as the deletes above.
                        meInputs.ap_Query = new AB_ModuleEntity() { ExplorerBarComponent = explorerRecord.ExplorerBarComponent }.am_BuildDefaultQuery();
                        meInputs.ap_TransactionObject = InputArgs.ap_TransactionObject;
                        var moduleCheckResults = this.am_SelectService(meInputs);
                        // A null or non-"OK" select skips this view reference delete without
                        // failing the operation; only a successful zero-row result allows it.
                        if (moduleCheckResults != null && moduleCheckResults.ap_ReturnCode == "OK" && moduleCheckResults.ap_RecordCount == 0)
                        {
                            AB_PermDeleteInputArgs<AB_ViewReferenceEntity> delinput = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(new AB_ViewReferenceEntity() { ReferenceID = explorerRecord.ExplorerBarComponent });
                            // For module number 90000103 the delete criteria also carry SystemFlag
                            // "F".
                            if (entity.ModuleNumber == 90000103)
                            {
                                //this is a hard-coded override to handle the editor explorer bar - since it doesn't follow the standard pattern
                                delinput = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(new AB_ViewReferenceEntity() { ReferenceID = explorerRecord.ExplorerBarComponent, SystemFlag = "F" });
                            }
                            delinput.am_InitializeWith(InputArgs);
                            // A new dictionary replaces whatever ap_MiscellaneousInputParameters
                            // held after initialization, so only the CascadeViewRefDelete key is
                            // passed on.
                            delinput.ap_MiscellaneousInputParameters = new Dictionary<string, string>();
                            delinput.ap_MiscellaneousInputParameters.Add("CascadeViewRefDelete", "CascadeViewRefDelete");
                            AB_PermDeleteReturnArgs secondaryDeleteResults = viewRefBp.am_DeleteService(delinput);
                            // The first failing cascade step sets "ER", appends its messages and
                            // returns at once. Later snapshot records are not processed, and
                            // deletes already made are not reversed here.
                            if (secondaryDeleteResults == null || secondaryDeleteResults.ap_ReturnCode != "OK")
                            {
                                myDeleteResults.ap_ReturnCode = "ER";
                                myDeleteResults.ap_Messages.Add(new AB_Message("Error cascading delete of module explorers when deleting a module"));
                                if (secondaryDeleteResults != null && secondaryDeleteResults.ap_Messages != null)
                                {
                                    myDeleteResults.ap_Messages.AddRange(secondaryDeleteResults.ap_Messages);
                                }
                                return myDeleteResults;
                            }
                        }

                        // Records with a blank content window component skip the interface
                        // cascade.
                        string sbIntefaceRefID = explorerRecord.ContentWindowComponent;
                        if (!String.IsNullOrWhiteSpace(sbIntefaceRefID))
                        {
                            //cascade delete the sb interface and its view references when no other explorer records use the same component
                            AB_SelectInputArgs<AB_ModuleExplorerEntity> megInputs =
                                new AB_SelectInputArgs<AB_ModuleExplorerEntity>(
                                    null,
                                    AB_SearchMethods.BEGINSWITH,
                                    null,
                                    null,
                                    Int32.MaxValue,
                                    true);
                            // Checks whether any remaining explorer record still uses the same
                            // content window component; the interface rows are removed only when
                            // none does.
                            megInputs.ap_Query = new AB_ModuleExplorerEntity() { ContentWindowComponent = sbIntefaceRefID }.am_BuildDefaultQuery();
                            megInputs.ap_TransactionObject = InputArgs.ap_TransactionObject;
                            var moduleExplorerGroupCheckResults = this.am_SelectService(megInputs);
                            if (moduleExplorerGroupCheckResults != null && moduleExplorerGroupCheckResults.ap_ReturnCode == "OK" && moduleExplorerGroupCheckResults.ap_RecordCount == 0)
                            {
                                // Derives the remark ID. Example: "ModExpContent1" becomes
                                // "ModDetail1". An ID without "ExpContent" is returned unchanged,
                                // and both clauses then match the same value.
                                string refIDRemarks = sbIntefaceRefID.Replace("ExpContent", "Detail");

                                List<AB_QueryWhereClause> refClauses = new List<AB_QueryWhereClause>
                                {
                                    new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", sbIntefaceRefID),
                                    new AB_QueryWhereClause(AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName, "=", refIDRemarks)
                                };

                                AB_Query refQuery = new AB_Query();
                                // The OR group lets a single delete remove both the content
                                // interface and the remark interface.
                                refQuery.am_AddWhereClause("OR", refClauses);
                                AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity> delinput = new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity>() { ap_Query = refQuery };
                                delinput.am_InitializeWith(InputArgs);
                                AB_PermDeleteReturnArgs secondaryDeleteResults = sbInterfaceBp.am_DeleteService(delinput);
                                if (secondaryDeleteResults == null || secondaryDeleteResults.ap_ReturnCode != "OK")
                                {
                                    myDeleteResults.ap_ReturnCode = "ER";
                                    myDeleteResults.ap_Messages.Add(new AB_Message("Error cascading delete of SB Interfaces when deleting a module"));
                                    if (secondaryDeleteResults != null && secondaryDeleteResults.ap_Messages != null)
                                    {
                                        myDeleteResults.ap_Messages.AddRange(secondaryDeleteResults.ap_Messages);
                                    }
                                    return myDeleteResults;
                                }


                                List<AB_QueryWhereClause> refViewClauses = new List<AB_QueryWhereClause>
                                {
                                    new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "=", sbIntefaceRefID),
                                    new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "=", refIDRemarks)
                                };

                                AB_Query refViewQuery = new AB_Query();
                                refViewQuery.am_AddWhereClause("OR", refViewClauses);
                                // A second where clause on ReferenceID is added alongside the OR
                                // group on ReferenceExtension.
                                refViewQuery.am_AddWhereClause(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName, "=", "RFWRKEBS1");

                                AB_PermDeleteInputArgs<AB_ViewReferenceEntity> vrDelInput = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>() { ap_Query = refViewQuery };
                                vrDelInput.am_InitializeWith(InputArgs);
                                AB_PermDeleteReturnArgs resultVrDel = viewRefBp.am_DeleteService(vrDelInput);
                                // Same failure handling as the steps above: "ER", merged messages
                                // and an immediate return.
                                if (resultVrDel == null || resultVrDel.ap_ReturnCode != "OK")
                                {
                                    myDeleteResults.ap_ReturnCode = "ER";
                                    myDeleteResults.ap_Messages.Add(new AB_Message("Error cascading delete of Remark View References when deleting a module"));
                                    if (resultVrDel != null && resultVrDel.ap_Messages != null)
                                    {
                                        myDeleteResults.ap_Messages.AddRange(resultVrDel.ap_Messages);
                                    }
                                    return myDeleteResults;
                                }
                            }
                        }
                    }
                }

                // Returns the merged extension and base result. Cascade checks that were skipped
                // because a select failed do not change the result.
                return myDeleteResults;
            }
            else
            {
                // Non-positive module numbers get the plain base delete, with no extension rows or
                // cascade.
                return base.am_PermDeleteEntity(InputArgs);
            }
        }//am_PermDeleteEntity
    }//ModuleExplorerDALForSQL

}//namespace NORSAVAN.ModuleExplorerDataAccessLayer
