/*
 * Configures the generic business-object base for history entities by setting, in the
 * parent-properties override, a service client type, a direct-access DAL type and a service file
 * name.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HistoryDALService;
using OBMERA.Core.NORSAVAN.FrameworkDAL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    /// <summary>
    /// Lets this WCF service run whether or not ASP.NET compatibility mode is enabled.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_HistoryBP  : AB_FrameworkBusinessObjectProcessBase<AB_HistoryEntity>, IAB_HistoryBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalType = typeof(AB_IHistoryServiceContractClient);
                
            ap_DirectAccessDalType = typeof(AB_HistoryDAL);
            ap_SvcName = "AB_HistoryDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        /// <summary>
        /// Adds no work once the DAL object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }
    }
}
