using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionUserValueBusinessProcess
{
    [ServiceContract]
    public interface IOptionUserValueBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_OptionUserValueEntity>
    {
    }
}
