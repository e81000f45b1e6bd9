using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;

namespace NORSAVAN.StandardRemarkBusinessProcess
{
    [ServiceContract]
    public interface IStandardRemarkBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<StandardRemarkEntity>
    {
    }
}
