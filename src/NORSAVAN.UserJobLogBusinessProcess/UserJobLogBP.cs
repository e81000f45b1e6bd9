// UserJobLogBP is named by UserJobLogViewModel (both copies: ap_DirectBPType, "UserJobLogBP.svc").
// It is the standard business process of the module, the same as its siblings (e.g. PropCodeTableBP):
// the in-process DAL is UserJobLogDALForSQL, the WCF one UserJobLogDAL.svc, chosen by key A4DNDAL.
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.UserJobLogDataAccessLayer;

namespace NORSAVAN.UserJobLogBusinessProcess
{
    /// <summary>
    /// Business process for the user job log. It configures the data access layer used by the framework.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserJobLogBP : AB_FrameworkBusinessObjectProcessBase<AB_UserJobLogEntity>, IUserJobLogBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.UserJobLogBusinessProcess.ServiceProxy.UserJobLogDALServiceContractClient";
            ap_DirectAccessDalType = typeof(UserJobLogDALForSQL);

            ap_SvcName = "UserJobLogDAL.svc";
        }

        /// <summary>
        /// Sets the properties the framework needs to locate the data access layer.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Called once the data access object has been initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }
    }
}
