using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.GroupOptionBusinessProcess
{
    [ServiceContract]
    public interface IGroupOptionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_GroupOptionEntity>
    {
    }
}
