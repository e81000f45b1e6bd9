using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryGroupDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IQueryGroupDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_QueryGroupEntity>
    {
    }
}
