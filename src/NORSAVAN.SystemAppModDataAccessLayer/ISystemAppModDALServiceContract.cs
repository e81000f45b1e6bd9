using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.SystemAppModDataEntity;

namespace NORSAVAN.SystemAppModDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface ISystemAppModDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<SystemAppModEntity>
    {
    }
}
