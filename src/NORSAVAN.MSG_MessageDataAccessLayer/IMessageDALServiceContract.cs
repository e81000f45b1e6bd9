using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageDataEntity;

namespace NORSAVAN.MSG_MessageDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IMessageDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<MSG_MessageEntity>
    {
    }
}
