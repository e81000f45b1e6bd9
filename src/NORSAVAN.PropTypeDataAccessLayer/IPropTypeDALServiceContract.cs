using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.PropTypeDataEntity;

namespace NORSAVAN.PropTypeDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IPropTypeDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<PropTypeEntity>
    {
    }
}
