using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryViewFieldBusinessProcess
{
    [ServiceContract]
    public interface IQueryViewFieldBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_QueryViewFieldEntity>
    {
    }
}
