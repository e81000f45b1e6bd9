using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

// using OBMERA.Core.System.CoreUtilities; -- no file declares this namespace and nothing here uses it

using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.SpooledFileDetailBusinessProcess
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SpooledFileDetailBP : AB_FrameworkBusinessObjectProcessBase<NORSAVAN.SpooledFileDetailDataEntity.SpooledFileDetailEntity>, ISpooledFileDetailBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            // Specify the service name and full name of the service contract client
            // Service contract client name
            ap_ServiceDalTypeFullName = "NORSAVAN.SpooledFileDetailBusinessProcess.ServiceProxy.SpooledFileDetailDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.SpooledFileDetailDataAccessLayer.SpooledFileDetailDALForSQL);
            ap_SvcName = "SpooledFileDetailDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            //RG_SetParentProperties() PLACEHOLDER Do not remove
            RG_SetParentProperties();

            // Can specify full name of the service for this system.
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        //to support custom commands defined in EAC Admin system data 
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<SpooledFileDetailDataEntity.SpooledFileDetailEntity>("OK", new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>(), null, null);

                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            return base.am_Fetch(FetchInputArgs);
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }

    }
}
