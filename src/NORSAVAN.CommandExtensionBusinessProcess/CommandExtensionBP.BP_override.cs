/*
 * Sets up a business-process class for CommandExtensionEntity records and handles one command
 * itself. The set-parent override fills in the data-access settings through a private helper, then
 * adds an override key. Request processing answers "MyCommandID" locally and hands every other
 * command ID to the base implementation.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy;
using NORSAVAN.CommandExtensionDataAccessLayer;
using NORSAVAN.CommandExtensionDataEntity;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.DataController;
namespace NORSAVAN.CommandExtensionBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandExtensionBP : AB_FrameworkBusinessObjectProcessBase<CommandExtensionEntity>, ICommandExtensionBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<CommandExtensionEntity>
    {
        private void RG_SetParentProperties()
        {
            // Given as a full type-name string, so it must match the proxy client class in the
            // ServiceProxy namespace exactly.
            this.ap_ServiceDalTypeFullName = "NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.CommandExtensionDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(CommandExtensionDALForSQL);
            this.ap_SvcName = "CommandExtensionDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch(InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    // Replies "OK" with an empty message list and nulls for the last two
                    // arguments, without reaching the base class or any data-access layer.
                    return new AB_ProcessRequestReturnArgs<CommandExtensionEntity>("OK", new List<AB_Message>(), null, null);
                default: return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
