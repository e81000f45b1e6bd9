using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewColumnsBusinessProcess
{
    [ServiceContract]
    public interface IViewColumnsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ViewColumnEntity>
    {
    }
}
