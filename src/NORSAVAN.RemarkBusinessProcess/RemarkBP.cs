/*
 * Sets up a business process for RemarkEntity by giving its framework base a service proxy type
 * name, a direct SQL access type, a service file name and an override key for its data layer. It
 * handles one command ID itself and passes every other one to the base class.
 */
namespace NORSAVAN.RemarkBusinessProcess
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.RemarkDataAccessLayer;
    using NORSAVAN.RemarkDataEntity;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using OBMERA.Core.NORSAVAN.DataController;

    /// <summary>
    /// With Allowed, WCF hosting may run in ASP.NET compatibility mode but does not require it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RemarkBP : AB_FrameworkBusinessObjectProcessBase<RemarkEntity>, IRemarkBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            // set: service type
            this.ap_ServiceDalTypeFullName = "NORSAVAN.RemarkBusinessProcess.ServiceProxy.RemarkDALServiceContractClient";

            // set: direct access type
            this.ap_DirectAccessDalType = typeof(RemarkDALForSQL);

            // set: service name
            this.ap_SvcName = "RemarkDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string cmdid = InputArgs.ap_CommandID;

            switch (cmdid)
            {
                // Command IDs match by exact, case-sensitive comparison. This case returns "OK"
                // with an empty message list and two null arguments, and it does not call the data
                // layer.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<RemarkEntity>("OK", new List<AB_Message>(), null, null);
            }

            // Any other command ID, including null, falls through to the base handler.
            return base.am_ProcessRequest(InputArgs);  ////default
        }
    }
}
