using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryResultsBusinessProcess
{
    [ServiceContract]
    public interface IQueryResultsBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_QueryResultsEntity>
    {
    }
}
