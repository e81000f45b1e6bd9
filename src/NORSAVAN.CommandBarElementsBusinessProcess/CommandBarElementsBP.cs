/*
 * Business process service for command bar element entities. It tells the framework base which
 * data access layer to use, answers one custom command itself and passes every other command to
 * the base. After a successful insert, update or delete it records a last-changed update through
 * the init-setting data layer and adds that update's messages to the caller's result.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.CommandBarElementsBusinessProcess
{
    using NORSAVAN.CommandBarElementsDataAccessLayer;
    using NORSAVAN.InitSettingDataAccessLayer;
    using System.ServiceModel.Activation;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarElementsBP : AB_FrameworkBusinessObjectProcessBase<AB_CommandBarElementEntity>, ICommandBarElementsBPServiceContract
    {
        /// <summary>
        /// Set DAL Service
        /// </summary>
        private void RG_SetParentProperties()
        {
            // The data access layer is given three ways: the service proxy client by full type
            // name as a string, the SQL class as a type for direct access, and the service file
            // name.
            this.ap_ServiceDalTypeFullName = @"NORSAVAN.CommandBarElementsBusinessProcess.ServiceProxy.CommandBarElementsDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(NORSAVAN.CommandBarElementsDataAccessLayer.CommandBarElementsDALForSQL);
            this.ap_SvcName = "CommandBarElementsDAL.svc";
        }

        /// <summary>
        /// Set Parent Properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // The override key is set after the shared settings, so this method supplies all four
            // values the base reads.
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Called on DAL initialized
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Process Requests
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // This command returns "OK" with an empty message list and null payloads, without
                // calling the data access layer.
                case "MyCommandID":
                    {
                        return new AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity>("OK", new List<AB_Message>(), null, null);
                    }
                default:
                    {
                        // Every other command ID falls through to the base implementation.
                        return base.am_ProcessRequest(InputArgs);
                    }
            }
        }

        /// <summary>
        /// Override this to do anything after Insert Update Delete. Overriding this with empty method will override the parent method to do nothing.
        /// </summary>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // A failed operation records no change.
            if (returnArgs.ap_IsSuccess)
            {
                AB_UpdateReturnArgs updateReturnArgs = new InitSettingDALForSQL().am_UpdateLastChanged(inputArgs, "FWBR");
                // The update's success flag is not checked; only its messages, when present, are
                // merged into the caller's result.
                if (updateReturnArgs.ap_Messages != null && updateReturnArgs.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(updateReturnArgs.ap_Messages);
                }
            }
        }
    }
}
