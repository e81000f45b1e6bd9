using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarElementsBusinessProcess
{
    [ServiceContract]
    public interface ICommandBarElementsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_CommandBarElementEntity>
    {
    }
}
