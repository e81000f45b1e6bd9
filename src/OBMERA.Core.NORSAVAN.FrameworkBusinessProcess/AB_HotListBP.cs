/*
 * Configures the generic business-object base for hot-list entities; the parent-properties
 * override passes it the service client type, the direct-access DAL type and the service file
 * name.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService;
using OBMERA.Core.NORSAVAN.FrameworkDAL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    /// <summary>
    /// Allows hosting with or without ASP.NET compatibility mode in WCF.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_HotListBP  : AB_FrameworkBusinessObjectProcessBase<AB_HotListEntity>, IAB_HotListBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalType = typeof(AB_IHotListServiceContractClient);
                
            ap_DirectAccessDalType = typeof(AB_HotListDAL);
            ap_SvcName = "AB_HotListDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        /// <summary>
        /// Empty, so nothing extra runs after the DAL object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }
    }
}
