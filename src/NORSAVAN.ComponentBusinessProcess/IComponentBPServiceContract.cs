using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ComponentDataEntity;

namespace NORSAVAN.ComponentBusinessProcess
{
    [ServiceContract]
    public interface IComponentBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<ComponentEntity>
    {
    }
}
