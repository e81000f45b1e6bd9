using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.RemarkDataEntity;

namespace NORSAVAN.RemarkBusinessProcess
{
    [ServiceContract]
    public interface IRemarkBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<RemarkEntity>
    {
    }
}
