using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AssemblyExtensionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IAssemblyExtensionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_AssemblyExtensionEntity>
    {
    }
}
