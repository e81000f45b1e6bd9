/*
 * Adapts a framework business-process base to job entities and exposes it through a WCF service
 * contract. The only job-specific work here is naming the data access layer: a service proxy type
 * by its full name, a SQL data access type, and a service file name. Requests are passed to the
 * base unchanged.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataAccessLayer;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace OBMERA.JA.NORSAVAN.JA_JobBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_JobBP : AB_FrameworkBusinessObjectProcessBase<JA_JobEntity>, IJA_JobBPServiceContract
    {
        #region Overriden methods

        private void RG_SetParentProperties()
        {
            // Unlike the SQL type below, the proxy is identified only by a full type-name string.
            this.ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobBusinessProcess.ServiceProxy.JA_JobDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(JA_JobDALForSQL);
            this.ap_SvcName = "JA_JobDAL.svc";
        }

        /// <summary>
        /// Supplies the three data access settings to the base class.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
            /* No action required here by default... The user may modify the entity 
               as per requirements 
            */
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string instr_commandID = inputArgs.ap_CommandID;
            
            // Every command, whatever its ID, is handled by the base logic.
            return base.am_ProcessRequest(inputArgs);
        }

        #endregion Overriden methods
    }
}
