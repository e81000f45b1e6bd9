/*
 * Two abstract account models that only give the base link-back URL builder a default action name.
 * The default applies only when the call is made through these types.
 */
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.MVC.Shared.Models
{
    public abstract class AB_ForgotPasswordModel : AB_AccountModelsBase
    {
        public override string am_GetLinkbackUrl(string method = "ForgotPassword")
        {
            return base.am_GetLinkbackUrl(method);
        }
    }

    public abstract class AB_ForgotIDModel : AB_AccountModelsBase
    {
        public override string am_GetLinkbackUrl(string method = "RecoverID")
        {
            return base.am_GetLinkbackUrl(method);
        }
    }
}
