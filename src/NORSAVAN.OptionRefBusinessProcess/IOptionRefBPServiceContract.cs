using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionRefBusinessProcess
{
    [ServiceContract]
    public interface IOptionRefBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_OptionRefEntity>
    {
    }
}
