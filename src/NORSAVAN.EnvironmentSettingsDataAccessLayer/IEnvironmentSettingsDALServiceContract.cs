using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IEnvironmentSettingsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<EnvironmentSettingsEntity>
    {
    }
}
