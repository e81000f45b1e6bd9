/*
 * Serves static web content entities through the generic business process base, supplying only the
 * data access settings it needs: a service proxy type name, a direct SQL access type and a service
 * file name.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.StaticWebContentBusinessProcess
{
    /// <summary>
    /// ASP.NET compatibility mode is allowed, not required, for this WCF service.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class StaticWebContentBP : AB_FrameworkBusinessObjectProcessBase<AB_StaticWebContentEntity>,
        IStaticWebContentBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.StaticWebContentBusinessProcess.ServiceProxy.StaticWebContentDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.StaticWebContentDataAccessLayer.StaticWebContentDALForSQL);
            ap_SvcName = "StaticWebContentDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Requests pass to the base implementation unchanged, and its result is returned as is.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string CmdID = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }
    }
}
