using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.RemarkDataEntity;

namespace NORSAVAN.RemarkDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IRemarkDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<RemarkEntity>
    {
    }
}
