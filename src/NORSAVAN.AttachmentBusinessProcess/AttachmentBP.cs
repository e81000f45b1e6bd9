using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AttachmentBusinessProcess
{
    /// <summary>
    /// Business process of Attachment (AttachmentBP.svc): the in-process DAL is AttachmentDALForSQL, the remote one AttachmentDAL.svc.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AttachmentBP : AB_FrameworkBusinessObjectProcessBase<AB_AttachmentEntity>, IAttachmentBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.AttachmentBusinessProcess.ServiceProxy.AB_AttachmentDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.AttachmentDataAccessLayer.AttachmentDALForSQL);
            ap_SvcName = "AttachmentDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }
    }
}
