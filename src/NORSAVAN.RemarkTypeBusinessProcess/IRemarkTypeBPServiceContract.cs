using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.RemarkTypeDataEntity;

namespace NORSAVAN.RemarkTypeBusinessProcess
{
    [ServiceContract]
    public interface IRemarkTypeBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<RemarkTypeEntity>
    {
    }
}
