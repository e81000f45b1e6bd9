using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryConditionDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IQueryConditionDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_QueryConditionEntity>
    {
    }
}
