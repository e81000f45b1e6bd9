using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.StandardRemarkDataEntity;

namespace NORSAVAN.StandardRemarkDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IStandardRemarkDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<StandardRemarkEntity>
    {
    }
}
