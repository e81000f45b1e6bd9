/*
 * Sets up a business-process service for module explorer entities by naming the data-access types
 * its base class works with, and handles one command itself. am_ProcessRequest answers
 * "MyCommandID" with an OK result and passes every other command to the base implementation.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using System.ServiceModel;
using NORSAVAN.ModuleExplorerBusinessProcess.ServiceProxy;


namespace NORSAVAN.ModuleExplorerBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleExplorerBP : AB_FrameworkBusinessObjectProcessBase<AB_ModuleExplorerEntity>, IModuleExplorerBPServiceContract
    {

        private void RG_SetParentProperties()
        {
            // Given as a full type-name string for the generated service proxy client, not as a
            // Type.
            this.ap_ServiceDalTypeFullName = "NORSAVAN.ModuleExplorerBusinessProcess.ServiceProxy.ModuleExplorerDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(ModuleExplorerDALForSQL);
            this.ap_SvcName = "ModuleExplorerDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // Set after the shared properties from RG_SetParentProperties.
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string l_CommandID = InputArgs.ap_CommandID;

            // Ordinal, case-sensitive match, so a null or differently cased ID falls through to
            // the base.
            if (l_CommandID == "MyCommandID")
            {
                // Returns no messages and a null third argument.
                return new AB_ProcessRequestReturnArgs<AB_ModuleExplorerEntity>("OK", new List<AB_Message>(), null);
            }
            else
            {
                //Call the base implementation, which does common request processing.
                return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
