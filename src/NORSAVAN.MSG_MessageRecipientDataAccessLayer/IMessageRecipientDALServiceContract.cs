using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageRecipientDataEntity;

namespace NORSAVAN.MSG_MessageRecipientDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IMessageRecipientDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<MSG_MessageRecipientEntity>
    {
    }
}
