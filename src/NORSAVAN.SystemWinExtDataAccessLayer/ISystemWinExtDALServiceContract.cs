using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.SystemWinExtDataEntity;

namespace NORSAVAN.SystemWinExtDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISystemWinExtDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<SystemWinExtEntity>
    {
    }
}
