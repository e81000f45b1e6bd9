using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleExplorerDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IModuleExplorerDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_ModuleExplorerEntity>
    {
    }
}
