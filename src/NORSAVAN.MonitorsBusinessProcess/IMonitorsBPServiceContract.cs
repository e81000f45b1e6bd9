using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MonitorsDataEntity;

namespace NORSAVAN.MonitorsBusinessProcess
{
    [ServiceContract]
    public interface IMonitorsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<MonitorsEntity>
    {
    }
}
