/*
 * Exposes job post location records as a WCF service on a shared framework base class, which it
 * configures with where its data-access layer lives. Request handling is left entirely to the base
 * class.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataAccessLayer;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_JobPostLocationBP : AB_FrameworkBusinessObjectProcessBase<JA_JobPostLocationEntity>, IJA_JobPostLocationBPServiceContract
    {
        /// <summary>
        /// Fills inherited fields with the remote proxy type name, the in-process SQL data-access
        /// type and the service file name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobPostLocationBusinessProcess.ServiceProxy.JA_JobPostLocationDALServiceContractClient";
            ap_DirectAccessDalType =typeof(JA_JobPostLocationDALForSQL);
            ap_SvcName="JA_JobPostLocationDAL.svc";
         }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnDalObjectInitialized()
        {
          
        }
        public override  AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var commandId = inputArgs.ap_CommandID;
            // Every request, whatever its command, goes through the base implementation unchanged.
            return base.am_ProcessRequest(inputArgs);
        }
    
    }
}
