using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SystemMBusinessProcess
{
    [ServiceContract]
    public interface ISystemMBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_SystemEntity>
    {
    }
}
