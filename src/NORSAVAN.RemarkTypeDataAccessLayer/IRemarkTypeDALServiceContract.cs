using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.RemarkTypeDataEntity;

namespace NORSAVAN.RemarkTypeDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IRemarkTypeDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<RemarkTypeEntity>
    {
    }
}
