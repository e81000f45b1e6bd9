using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryGroupBusinessProcess
{
    [ServiceContract]
    public interface IQueryGroupBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_QueryGroupEntity>
    {
    }
}
