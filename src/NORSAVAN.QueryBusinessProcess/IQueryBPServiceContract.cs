using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryBusinessProcess
{
    [ServiceContract]
    public interface IQueryBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_QueryEntity>
    {
    }
}
