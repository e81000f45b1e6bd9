using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.NextIDNumberDataEntity;

namespace NORSAVAN.NextIDNumberBusinessProcess
{
    [ServiceContract]
    public interface INextIDNumberBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<NextIDNumberEntity>
    {
    }
}
