using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.JA.NORSAVAN.JA_JobPostSettings.JA_JobPost; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostDataAccessLayer;
// using OBMERA.JA.NORSAVAN.JA_JobPostAppCommonResources.JA_JobPost; -- no such namespace, and nothing here uses it
// using OBMERA.Core.NORSAVAN.CoreBusinessResources; -- no such namespace, and nothing here uses it

namespace OBMERA.JA.NORSAVAN.JA_JobPostBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_JobPostBP : AB_FrameworkBusinessObjectProcessBase<JA_JobPostEntity>
                                                                , IJA_JobPostBPServiceContract
    {


        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobPostBusinessProcess.ServiceProxy.JA_JobPostDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(JA_JobPostDALForSQL);
            this.ap_SvcName = "JA_JobPostDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string lv_Command = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }
    }
}
