using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ObjectDataEntity;

namespace NORSAVAN.ObjectDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IObjectDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ObjectEntity>
    {
    }
}
