using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.CommandExtensionDataEntity;

namespace NORSAVAN.CommandExtensionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ICommandExtensionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<CommandExtensionEntity>
    {
    }
}
