using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ComponentDataEntity;

namespace NORSAVAN.ComponentDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IComponentDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ComponentEntity>
    {
    }
}
