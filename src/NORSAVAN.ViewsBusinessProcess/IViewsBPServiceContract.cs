using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewsBusinessProcess
{
    [ServiceContract]
    public interface IViewsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ModuleExplorerViewEntity>
    {
    }
}
