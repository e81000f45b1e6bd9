using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleExplorerBusinessProcess
{
    [ServiceContract]
    public interface IModuleExplorerBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_ModuleExplorerEntity>
    {
    }
}
