/*
 * Log-on form: the user ID and password are required, the password is marked as a password data
 * type, and ReturnUrl and RememberMe are optional.
 */
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_LogOnModel
    {
        [Required]
        [Display(Name = "User ID")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        public string ReturnUrl { get; set; }

        [Display(Name = "Remember me")]
        public bool RememberMe { get; set; }
    }
}
