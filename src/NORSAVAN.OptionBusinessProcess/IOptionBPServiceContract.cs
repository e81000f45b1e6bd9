using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionBusinessProcess
{
    [ServiceContract]
    public interface IOptionBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_OptionEntity>
    {
    }
}
