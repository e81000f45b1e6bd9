using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IFrameworkAuthDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<FrameworkAuthEntity>
    {
    }
}
