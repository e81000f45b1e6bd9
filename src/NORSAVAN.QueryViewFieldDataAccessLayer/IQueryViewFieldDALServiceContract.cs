using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryViewFieldDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IQueryViewFieldDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_QueryViewFieldEntity>
    {
    }
}
