using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionTabBusinessProcess
{
    [ServiceContract]
    public interface IOptionTabBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_OptionTabEntity>
    {
    }
}
