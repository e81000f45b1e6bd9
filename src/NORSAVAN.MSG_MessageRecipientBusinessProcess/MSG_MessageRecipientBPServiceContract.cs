using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using System.ServiceModel.Activation;

namespace NORSAVAN.MSG_MessageRecipientBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class MSG_MessageRecipientBP : AB_FrameworkBusinessObjectProcessBase<MSG_MessageRecipientEntity>, IMessageRecipientBPServiceContract
    {
    }
}
