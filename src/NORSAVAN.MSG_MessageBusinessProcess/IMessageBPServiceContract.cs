using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_MessageDataEntity;

namespace NORSAVAN.MSG_MessageBusinessProcess
{
    [ServiceContract]
    public interface IMessageBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<MSG_MessageEntity>
    {
    }
}
