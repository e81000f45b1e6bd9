using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBusinessProcess
{
    /// <summary>
    /// Business process of Command (CommandBP.svc): the in-process DAL is CommandDALForSQL, the remote one CommandDAL.svc.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBP : AB_FrameworkBusinessObjectProcessBase<AB_CommandEntity>, ICommandBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.CommandBusinessProcess.ServiceProxy.CommandDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.CommandDataAccessLayer.CommandDALForSQL);
            ap_SvcName = "CommandDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }
    }
}
