/*
 * Serves business-process requests for AB_OptionUserValueEntity records. It tells the framework
 * base class which data-access layer to use: a service proxy found by type name and .svc endpoint,
 * or a SQL DAL type for direct access. It answers one command itself and passes every other
 * command to the base handler.
 */
using System.Collections.Generic;
using System.ServiceModel;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;


using NORSAVAN.OptionUserValueDataAccessLayer;
namespace NORSAVAN.OptionUserValueBusinessProcess
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionUserValueBP : AB_FrameworkBusinessObjectProcessBase<AB_OptionUserValueEntity>, IOptionUserValueBPServiceContract
    {

        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "NORSAVAN.OptionUserValueBusinessProcess.ServiceProxy.OptionUserValueDALServiceContractClient";
            // The direct DAL is given as a Type, while the proxy above is given only as a full
            // type-name string.
            this.ap_DirectAccessDalType = typeof(NORSAVAN.OptionUserValueDataAccessLayer.OptionUserValueDALForSQL);
            this.ap_SvcName = "OptionUserValueDAL.svc";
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
            string commandID = InputArgs.ap_CommandID;

            // A null or unknown command ID matches no case and falls through to the base handler.
            switch (commandID)
            {
                case "MyCommandID": 
                // The reply is "OK" with an empty message list and both payload arguments null.
                return new AB_ProcessRequestReturnArgs<AB_OptionUserValueEntity>("OK", new List<AB_Message>(), null, null); 
            }


            return base.am_ProcessRequest(InputArgs);
        }

    }


}
