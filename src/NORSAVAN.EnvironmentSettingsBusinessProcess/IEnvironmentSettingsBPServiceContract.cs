using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsBusinessProcess
{
    [ServiceContract]
    public interface IEnvironmentSettingsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<EnvironmentSettingsEntity>
    {
    }
}
