using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ModuleWindowsExtDataEntity;

namespace NORSAVAN.ModuleWindowsExtDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IModuleWindowsExtDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ModuleWindowsExtEntity>
    {
    }
}
