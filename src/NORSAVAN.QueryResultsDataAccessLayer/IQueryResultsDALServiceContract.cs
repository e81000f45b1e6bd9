using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryResultsDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IQueryResultsDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_QueryResultsEntity>
    {
    }
}
