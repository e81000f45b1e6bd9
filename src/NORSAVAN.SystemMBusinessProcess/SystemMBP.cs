/*
 * Serves select and command requests for system entities and keeps exclusion references in step
 * with them, where each reference is a pair of two system numbers. am_Select passes through to the
 * base select except for two views. In those views it reads the system number from the query, runs
 * the base select, and then fetches one ExcludeSystemReferenceBP record per returned system to
 * either flag it or drop it. am_ProcessRequest turns four command IDs into a single insert or
 * delete on ExcludeSystemReferenceBP, using the pair carried on the input entity. Every command
 * error, including exceptions, comes back as an ERROR return code with a message and no output
 * entity.
 */
using NORSAVAN.ExcludeSystemReferenceBusinessProcess;
using NORSAVAN.ExcludeSystemReferenceDataEntity;
using NORSAVAN.SystemMDataAccessLayer;
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace NORSAVAN.SystemMBusinessProcess
{
    /// <summary>
    /// The business process for system M object 
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemMBP : AB_FrameworkBusinessObjectProcessBase<AB_SystemEntity>, ISystemMBPServiceContract
    {
        #region "Set Up "

        #region Private Methods

        /// <summary>
        /// The method is used to set all properties required for proper functionality of the BP instance.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Set the service dal type name
            ap_ServiceDalTypeFullName = "NORSAVAN.SystemMBusinessProcess.ServiceProxy.SystemMDALServiceContractClient";
            // Set the non service dal type name
            ap_DirectAccessDalType = typeof(SystemMDALForSQL);
            // Specify service name here.
            ap_SvcName = "SystemMDAL.svc";
        }

        #endregion

        #region Parent Implementations

        /// <summary>
        /// This method is used to set all properties after this class initialization and before call any method.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Set properties
            RG_SetParentProperties();
            // Set the Dal service override key if this property is left as default then the dal will be initialized  using dal service override key
            //i.e OracleDal or SqlDal. Setting up this property will override the values defined in consuming application
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Method to perform after intialize the data access layer instance. Initialize all the events here. 
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to select all the the System Information depend on the view.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // The view name picks the behaviour, and any view other than the two named here goes
            // straight to the base select.
            switch (inputArgs.ap_View)
            {
                // Select all system with view FWSY_FWXR
                case "FWSY_FWXR":
                    {
                        // Check If the AB_SelectInputArgs.Query is null.
                        if (inputArgs.ap_Query == null)
                        {
                            // A missing query is replaced with an empty one so the where-clause
                            // scan below has a query to read.
                            inputArgs.ap_Query = new AB_Query();
                        }
                        // This stays 0 when no clause filters on the system number, and it becomes
                        // null when the clause value is not an int, because "as int?" yields null
                        // in that case.
                        int? systemNumber = 0;
                        // If several clauses match, all of them are flipped and the last one's
                        // value wins.
                        foreach (var whereClause in inputArgs.ap_Query.ap_WhereClauses.Where(wc => wc.ap_Field == AB_SystemEntity.SystemNumberProperty.ap_PropertyName))
                        {
                            // Turning the equality filter into "!=" makes the base select return
                            // the other systems. For example, SystemNumber = 5 yields systems such
                            // as 3 and 7 but not 5 itself.
                            whereClause.ap_Operator = "!=";
                            systemNumber = whereClause.ap_Value as int?;
                        }

                        // The base select runs with the rewritten clauses, so its output holds the
                        // candidate systems for the system held in systemNumber.
                        AB_SelectReturnArgs result = base.am_Select(inputArgs);
                        if (result.ap_IsSuccess && result.ap_OutputRecords != null)
                        {
                            // The foreach casts each output record to AB_SystemEntity, so a record
                            // of any other type would throw InvalidCastException.
                            foreach (AB_SystemEntity item in result.ap_OutputRecords)
                            {
                                // This builds the pair (systemNumber, this record's number) to
                                // look up. With 5 as the filter, the lookups are (5,3) and (5,7).
                                ExcludeSystemReferenceEntity excludeSystemRef = new ExcludeSystemReferenceEntity()
                                {
                                    SystemNumber = systemNumber,
                                    SystemID = item.SystemNumber
                                };
                                // A new BP and one fetch are made for each returned record, so N
                                // records cost N fetches.
                                ExcludeSystemReferenceBP excludeSystemBp = new ExcludeSystemReferenceBP();
                                // A successful fetch is taken to mean the exclusion pair exists,
                                // and the fetch args are initialized from the incoming select
                                // args.
                                if (excludeSystemBp.am_Fetch(new AB_FetchInputArgs<ExcludeSystemReferenceEntity>(excludeSystemRef)
                                    .am_InitializeWith(inputArgs)).ap_IsSuccess)
                                {
                                    // Only the true case is set, so a failed fetch leaves the flag
                                    // as it was on the entity.
                                    item.IsSystemExcludedFromSecurity = true;
                                }

                                // Set systemnumber for the current one
                                item.ExludeSystemReferenceSystemNumber = systemNumber;
                                // The pair is stored on every record, flagged or not, because
                                // these are the fields am_ProcessRequest reads when a row is later
                                // checked or unchecked.
                                item.ExludeSystemReferenceSystemID = item.SystemNumber;
                            }
                        }
                        // The result keeps the success state and messages of the base select.
                        return result;
                    }

                // Select all system with view FWSY_FWXR_ST. Need to remove the systems
                // already excluded for the given system from the result.
                case "FWSY_FWXR_ST":
                    {
                        // Check If the AB_SelectInputArgs.Query is null.
                        if (inputArgs.ap_Query == null)
                        {
                            // A missing query is replaced with an empty one so the clause scan
                            // below has a query to read.
                            inputArgs.ap_Query = new AB_Query();
                        }

                        // This stays 0 when no clause filters on the system number, and it becomes
                        // null when the clause value is not an int.
                        int? systemNumber = 0;
                        // Unlike the previous view, the clause is taken out of the query instead
                        // of negated, so the base select is not filtered by system number at all.
                        foreach (var whereClause in inputArgs.ap_Query.ap_WhereClauses.Where(wc => wc.ap_Field == AB_SystemEntity.SystemNumberProperty.ap_PropertyName))
                        {
                            // Only the first matching clause is read and removed, and any later
                            // matches stay in the query.
                            systemNumber = whereClause.ap_Value as int?;
                            inputArgs.ap_Query.ap_WhereClauses.Remove(whereClause);
                            // The break ends the loop right after Remove, so enumeration does not
                            // continue over the collection that was just changed.
                            break;
                        }

                        // This returns every system matching the remaining clauses, which can
                        // include the filtered system itself.
                        AB_SelectReturnArgs result = base.am_Select(inputArgs);
                        // Tao obser de remove cac phan tu nay
                        ObservableCollection<AB_SystemEntity> insertedItem = new ObservableCollection<AB_SystemEntity>();
                        // When the select fails or has no records, the result is returned
                        // unchanged.
                        if (result.ap_IsSuccess && result.ap_OutputRecords != null)
                        {
                            foreach (AB_SystemEntity item in result.ap_OutputRecords)
                            {
                                // This is the same pair lookup as the first view: (systemNumber,
                                // this record's number).
                                ExcludeSystemReferenceEntity excludeSystemRef = new ExcludeSystemReferenceEntity()
                                {
                                    SystemNumber = systemNumber,
                                    SystemID = item.SystemNumber
                                };
                                // Each record gets its own BP instance and fetch.
                                ExcludeSystemReferenceBP excludeSystemBp = new ExcludeSystemReferenceBP();
                                // A successful fetch marks the record for removal, because the
                                // pair already exists as an exclusion.
                                if (excludeSystemBp.am_Fetch(new AB_FetchInputArgs<ExcludeSystemReferenceEntity>(excludeSystemRef)
                                    .am_InitializeWith(inputArgs)).ap_IsSuccess)
                                {
                                    // Matches are only collected here, because removing them from
                                    // ap_OutputRecords while the foreach enumerates it would
                                    // change the collection being looped over.
                                    insertedItem.Add(item);
                                }
                            }
                            // Removal runs after enumeration ends. For example, with systems 3, 5
                            // and 7 and an existing pair (5,7), the result keeps 3 and 5.
                            foreach (var item in insertedItem)
                            {
                                result.ap_OutputRecords.Remove(item);
                            }
                        }
                        // The filtered result keeps the base select's return code and messages.
                        return result;
                    }
                // Select all system with normal system view
                default:
                    {
                        // Other views get the plain base select with the query untouched.
                        return base.am_Select(inputArgs);
                    }
            }
        }

        /// <summary>
        /// This method is used to perform any extended activity requires TAOPE
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            // The as cast gives null for a missing entity or one of another type, and each command
            // checks for that before using it.
            AB_SystemEntity outputEntity = inputArgs.ap_InputEntity as AB_SystemEntity;
            // Each known command makes exactly one insert or delete call, and unknown IDs fall
            // through to the base implementation.
            switch (inputArgs.ap_CommandID)
            {
                // Uncheck all system
                case "UNCHECK_ALL":
                    try
                    {
                        ExcludeSystemReferenceBP excludeSystemBp = new ExcludeSystemReferenceBP();
                        
                        // UNCHECK_ALL needs only the reference system number, not the system ID.
                        if (outputEntity == null || outputEntity.ExludeSystemReferenceSystemNumber == null)
                        {
                            AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                            // Validation failures return ERROR with a message and a null output
                            // entity, and no delete is attempted.
                            return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message("Exclude System Reference Number cannot be null.") }, null);
                        }
                        // Only SystemNumber is set on this delete entity, while UNCHECK_SINGLE
                        // also sets SystemID.
                        ExcludeSystemReferenceEntity deleteExcludeSystemEntity = new ExcludeSystemReferenceEntity()
                        {
                            SystemNumber = outputEntity.ExludeSystemReferenceSystemNumber
                        };
                        // The delete args are initialized from the incoming request args.
                        AB_PermDeleteReturnArgs result = excludeSystemBp.am_Delete(new AB_PermDeleteInputArgs<ExcludeSystemReferenceEntity>(deleteExcludeSystemEntity).am_InitializeWith(inputArgs));
                        // The delete's return code and messages are passed back as they are,
                        // together with the input entity, so a failed delete still returns the
                        // entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(result.ap_ReturnCode, result.ap_Messages, outputEntity);
                    }
                    catch (Exception ex)
                    {
                        AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                        // Any exception becomes an ERROR result carrying only the exception
                        // message and no entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message(ex.Message) }, null);
                    }

                // Check all system
                case "CHECK_ALL":
                    try
                    {
                        // Check if the inputted system is exist
                        if (outputEntity == null || outputEntity.ExludeSystemReferenceSystemNumber == null || outputEntity.ExludeSystemReferenceSystemID == null)
                        {
                            // CHECK_ALL needs both halves of the pair before inserting.
                            AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                            return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message("Exclude System Reference Number or Exclude System Reference System ID cannot be null.") }, null);
                        }

                        // The steps here match CHECK_SINGLE: one pair is built from the entity's
                        // two fields and inserted.
                        ExcludeSystemReferenceEntity insertExcludeSystemEntity = new ExcludeSystemReferenceEntity()
                        {
                            SystemNumber = outputEntity.ExludeSystemReferenceSystemNumber,
                            SystemID = outputEntity.ExludeSystemReferenceSystemID
                        };
                        // A single insert is made with args initialized from the request.
                        AB_InsertReturnArgs result = new ExcludeSystemReferenceBP().am_Insert(new AB_InsertInputArgs<ExcludeSystemReferenceEntity>(insertExcludeSystemEntity).am_InitializeWith(inputArgs));
                        // The insert's return code and messages pass through unchanged, with the
                        // input entity as the output.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(result.ap_ReturnCode, result.ap_Messages, outputEntity);
                    }
                    catch (Exception ex)
                    {
                        AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                        // An exception becomes an ERROR result with its message and a null entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message(ex.Message) }, null);
                    }

                // Check single system
                case "CHECK_SINGLE":
                    try
                    {
                        // Check if the inputted system is exist
                        if (outputEntity == null || outputEntity.ExludeSystemReferenceSystemNumber == null || outputEntity.ExludeSystemReferenceSystemID == null)
                        {
                            // Both the reference number and the system ID must be set before the
                            // insert.
                            AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                            return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message("Exclude System Reference Number or Exclude System Reference System ID cannot be null.") }, null);
                        }
                        // The pair comes from the fields am_Select stored on each record.
                        ExcludeSystemReferenceEntity insertExcludeSystemEntity = new ExcludeSystemReferenceEntity()
                        {
                            SystemNumber = outputEntity.ExludeSystemReferenceSystemNumber,
                            SystemID = outputEntity.ExludeSystemReferenceSystemID
                        };
                        // One exclusion record is inserted for this pair.
                        AB_InsertReturnArgs result = new ExcludeSystemReferenceBP().am_Insert(new AB_InsertInputArgs<ExcludeSystemReferenceEntity>(insertExcludeSystemEntity).am_InitializeWith(inputArgs));
                        // The insert outcome is relayed as is, together with the input entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(result.ap_ReturnCode, result.ap_Messages, outputEntity);
                    }
                    catch (Exception ex)
                    {
                        AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                        // An exception becomes an ERROR result with its message and no entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message(ex.Message) }, null);
                    }

                // Uncheck single system
                case "UNCHECK_SINGLE":
                    try
                    {
                        ExcludeSystemReferenceBP excludeSystemBp = new ExcludeSystemReferenceBP();
                        // Check if the inputted system is exist
                        if (outputEntity == null || outputEntity.ExludeSystemReferenceSystemNumber == null || outputEntity.ExludeSystemReferenceSystemID == null)
                        {
                            // Both halves of the pair are required before anything is deleted.
                            AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                            return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message("Exclude System Reference Number or Exclude System Reference System ID cannot be null.") }, null);
                        }
                        // Unlike UNCHECK_ALL, the delete entity carries both SystemNumber and
                        // SystemID.
                        ExcludeSystemReferenceEntity deleteExcludeSystemEntity = new ExcludeSystemReferenceEntity()
                        {
                            SystemNumber = outputEntity.ExludeSystemReferenceSystemNumber,
                            SystemID = outputEntity.ExludeSystemReferenceSystemID
                        };
                        // The delete args are initialized from the incoming request args.
                        AB_PermDeleteReturnArgs result = excludeSystemBp.am_Delete(new AB_PermDeleteInputArgs<ExcludeSystemReferenceEntity>(deleteExcludeSystemEntity).am_InitializeWith(inputArgs));
                        // The delete's return code and messages are relayed with the input entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(result.ap_ReturnCode, result.ap_Messages, outputEntity);
                    }
                    catch (Exception ex)
                    {
                        AB_ReturnCodes returnCode = AB_ReturnCodes.ERROR;
                        // An exception becomes an ERROR result with its message and no entity.
                        return new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnCode.ToString(), new List<AB_Message>() { new AB_Message(ex.Message) }, null);
                    }
                default:
                    // Command IDs other than the four above are handled by the base process
                    // request.
                    return base.am_ProcessRequest(inputArgs);
            }
        }

        #endregion
    }
}
