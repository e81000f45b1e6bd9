using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AttachmentDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IAttachmentDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<AB_AttachmentEntity>
    {
    }
}
