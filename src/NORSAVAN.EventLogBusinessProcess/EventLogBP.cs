using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.EventLogBusinessProcess
{
    /// <summary>
    /// Business process of EventLog (EventLogBP.svc): the in-process DAL is EventLogDALForSQL, the remote one EventLogDAL.svc.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class EventLogBP : AB_FrameworkBusinessObjectProcessBase<AB_EventLogEntity>, IEventLogBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.EventLogBusinessProcess.ServiceProxy.EventLogDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.EventLogDataAccessLayer.EventLogDALForSQL);
            ap_SvcName = "EventLogDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }
    }
}
