/*
 * Abstract registration form model with "Registration" as its default link-back action and a
 * UserID property.
 */
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.MVC.Shared.Models
{
    public abstract class AB_RegistrationModel : AB_AccountModelsBase
    {
        public override string am_GetLinkbackUrl(string method = "Registration")
        {
            return base.am_GetLinkbackUrl(method);
        }

        public virtual string UserID { get; set; }       
    }
}
