using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.InitSettingDataEntity;

namespace NORSAVAN.InitSettingDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IInitSettingDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<InitSettingEntity>
    {
    }
}
