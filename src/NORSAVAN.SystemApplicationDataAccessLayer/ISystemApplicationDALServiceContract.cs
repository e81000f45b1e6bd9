using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.SystemApplicationDataEntity;

namespace NORSAVAN.SystemApplicationDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISystemApplicationDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<SystemApplicationEntity>
    {
    }
}
