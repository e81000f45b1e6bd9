/*
 * Runs permanent deletes of command bar entities inside one transaction and cascades them to
 * command bar elements and assignment refs that share the bar's CommandBarNumber. The transaction
 * is committed only on paths where the base delete returned "OK" and the cascade threw nothing.
 * am_SetParentProperties tells the framework base class which data access layer to reach: a
 * service proxy type, a direct SQL type, a service name and an override key. After any successful
 * insert, update or delete, a last-changed record is updated through a separate SQL data access
 * class, and its messages are added to the result. am_ProcessRequest handles one command ID itself
 * and hands every other ID to the base.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssignmentRefDataEntity;

namespace NORSAVAN.CommandBarBusinessProcess
{
    /// <summary>
    /// Process class for AB_CommandBarEntity. Only the delete paths, DAL wiring, request dispatch
    /// and the post-write hook differ from the framework base.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarBP :
      AB_FrameworkBusinessObjectProcessBase<AB_CommandBarEntity>,
      ICommandBarBPServiceContract
    {
        private readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();
        private enum AB_DataWriteOperationTypes
        {
            Delete,
            Insert,
            Update
        }

        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = @"NORSAVAN.CommandBarBusinessProcess.ServiceProxy.CommandBarDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(NORSAVAN.CommandBarDataAccessLayer.CommandBarDALForSQL);
            this.ap_SvcName = @"CommandBarDAL.svc";
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            // The "ER" default is replaced at the base call below by whatever the base returns,
            // which may be null and is then returned unchanged.
            AB_PermDeleteReturnArgs rtnArgs = new AB_PermDeleteReturnArgs("ER");

            // Commit is called only on the success branches below; every other path leaves this
            // block without a commit.
            using (AB_Transaction Tran = am_BeginTransaction())
            {
                AB_PermDeleteInputArgs<AB_CommandBarEntity> inpArgs = InputArgs as AB_PermDeleteInputArgs<AB_CommandBarEntity>;
                // Attaching Tran makes the base delete and the cascade deletes run in the same
                // transaction.
                inpArgs.ap_TransactionObject = Tran;

                rtnArgs = base.am_Delete(InputArgs);

                if (rtnArgs != null && rtnArgs.ap_ReturnCode == "OK")
                {
                    if (inpArgs.EntityToDelete != null)
                    {
                        try
                        {
                            // Wrapping the single entity in a list lets one cascade routine serve
                            // both single and batch deletes.
                            _CascadeDeleteForCommandbars(new List<AB_CommandBarEntity> { inpArgs.EntityToDelete }, Tran);
                            Tran.am_Commit();                            
                        }
                        catch (Exception ex)
                        {
                            rtnArgs.ap_ReturnCode = "ER";
                            if (rtnArgs.ap_Messages == null)
                            {
                                rtnArgs.ap_Messages = new List<AB_Message>();
                            }
                            var message = "Error cascading delete of Command Bar:  " + ex.ToString();
                            rtnArgs.ap_Messages.Add(new AB_Message(message));
                            _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "am_Delete", message);
                        }
                    }
                    else
                    {
                        // There is no entity to cascade from, so only the base delete is
                        // committed.
                        Tran.am_Commit();
                    }
                }
            }
            return rtnArgs;
        }

        public override AB_BatchPermDeleteReturnArgs am_BatchDelete(AB_BatchPermDeleteInputArgs InputArgs)
        {
            AB_BatchPermDeleteReturnArgs rtnArgs = new AB_BatchPermDeleteReturnArgs("ER");

            using (AB_Transaction Tran = am_BeginTransaction())
            {
                AB_BatchPermDeleteInputArgs<AB_CommandBarEntity> inpArgs = InputArgs as AB_BatchPermDeleteInputArgs<AB_CommandBarEntity>;
                inpArgs.ap_TransactionObject = Tran;

                rtnArgs = base.am_BatchDelete(InputArgs);

                if (rtnArgs != null && rtnArgs.ap_ReturnCode == "OK")
                {
                    // When the collection is null or empty, nothing below runs and Tran is never
                    // committed, even though the base reported "OK".
                    if (inpArgs.ap_InputCollection != null && inpArgs.ap_InputCollection.Count > 0)
                    {
                        try
                        {
                            _CascadeDeleteForCommandbars(inpArgs.ap_InputCollection as IList<AB_CommandBarEntity>, Tran);
                            Tran.am_Commit();                            
                        }
                        catch (Exception ex)
                        {
                            rtnArgs.ap_ReturnCode = "ER";
                            if (rtnArgs.ap_Messages == null)
                            {
                                rtnArgs.ap_Messages = new List<AB_Message>();
                            }
                            var message = "Error cascading delete of Command Bars:  " + ex.ToString();
                            rtnArgs.ap_Messages.Add(new AB_Message(message));
                            _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "am_BatchDelete", message);
                        }
                    }
                }
            }
            return rtnArgs;
        }

        /// <summary>
        /// Each bar with a CommandBarNumber first has its command bar elements deleted by query,
        /// then its assignment refs. Both deletes go through process instances from the dependency
        /// injector and use the caller's transaction. Bars without a number are skipped. For bars
        /// numbered 5 and null, only two deletes run, both filtered on 5. A failed result stops the
        /// loop at that bar through ThrowIfError and reaches the caller's catch.
        /// </summary>
        private void _CascadeDeleteForCommandbars(IList<AB_CommandBarEntity> CmdBars, AB_Transaction Tran)
        {
            AB_IBusinessObjectProcessBaseServiceContract<AB_CommandBarElementEntity> cmdbarelemBP = AB_DependencyInjector.am_GetBpInstance<AB_CommandBarElementEntity>();
            AB_IBusinessObjectProcessBaseServiceContract<AssignmentRefEntity> assignmentrefBP = AB_DependencyInjector.am_GetBpInstance<AssignmentRefEntity>();

            foreach (var cmdbar in CmdBars)
            {
                if (cmdbar.CommandBarNumber.HasValue)
                {
                    AB_Query qry = new AB_Query();
                    qry.am_AddWhereClause(AB_CommandBarElementEntity.CommandBarNumberProperty.ap_PropertyName, "=", cmdbar.CommandBarNumber);
                    AB_PermDeleteInputArgs<AB_CommandBarElementEntity> cmdbarelemDelInpArgs = new AB_PermDeleteInputArgs<AB_CommandBarElementEntity>()
                    {
                        ap_Query = qry,
                        ap_TransactionObject = Tran
                    };
                    AB_ServiceMethodException.ThrowIfError(cmdbarelemBP.am_DeleteService(cmdbarelemDelInpArgs), "Error cascading delete of command bar elements");

                    AB_Query qry2 = new AB_Query();
                    qry2.am_AddWhereClause(AssignmentRefEntity.CommandBarNumberProperty.ap_PropertyName, "=", cmdbar.CommandBarNumber);
                    AB_PermDeleteInputArgs<AssignmentRefEntity> cmdbarassignmentrefDelInpArgs = new AB_PermDeleteInputArgs<AssignmentRefEntity>()
                    {
                        ap_Query = qry2,
                        ap_TransactionObject = Tran
                    };
                    AB_ServiceMethodException.ThrowIfError(assignmentrefBP.am_DeleteService(cmdbarassignmentrefDelInpArgs), "Error cascading delete of command bar assignment ref");
                }
            }
        }

        /// <summary>
        /// The base class calls this hook to learn which DAL to use. The DAL types are set first,
        /// then the override key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            base.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string cmd = InputArgs.ap_CommandID;
            switch (cmd)
            {
                // This command is answered here with "OK", an empty message list and null
                // payloads, and the base is never consulted.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>("OK",
                      new List<AB_Message>(),
                      null,
                      null);
                default:
                    // Every other command ID falls through to the framework's default handling.
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        /// <summary>
        /// Runs after insert, update and delete. Failed writes skip the last-changed update
        /// entirely.
        /// </summary>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            if (returnArgs.ap_IsSuccess)
            {
                // A new SQL data access instance is created on every call and used directly, not
                // through the service proxy configured above.
                var svc = new NORSAVAN.InitSettingDataAccessLayer.InitSettingDALForSQL();
                var rtnArgs = svc.am_UpdateLastChanged(inputArgs, "FWBR");

                // Only non-empty message lists are copied into the caller's result.
                if (rtnArgs.ap_Messages != null && rtnArgs.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(rtnArgs.ap_Messages);
                }
            }
        }
    }

    
}
