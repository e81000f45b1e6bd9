using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.EventLogBusinessProcess
{
    [ServiceContract]
    public interface IEventLogBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_EventLogEntity>
    {
    }
}
