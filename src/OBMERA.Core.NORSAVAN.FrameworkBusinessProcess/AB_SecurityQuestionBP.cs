/*
 * Configures the generic business-object base for security-question entities by setting only the
 * direct-access DAL type; no service client type or service file name is set here.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkDAL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_SecurityQuestionBP : AB_FrameworkBusinessObjectProcessBase<AB_SecurityQuestionEntity>, AB_ISecurityQuestionBP
    {
        protected override void am_SetParentProperties()
        {
            ap_DirectAccessDalType = typeof(AB_SecurityQuestionDAL);
        }
    }
}
