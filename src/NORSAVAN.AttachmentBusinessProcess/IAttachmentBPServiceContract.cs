using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AttachmentBusinessProcess
{
    [ServiceContract]
    public interface IAttachmentBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_AttachmentEntity>
    {
    }
}
