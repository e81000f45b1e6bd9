using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Mandrill;
using OBMERA.Core.MVC.CMS.Models;

namespace Site.Models
{
    // The site's form for OBMERA.Core.MVC.CMS's static page with a form: a message mailed (template "ContactForm") to the address given.
    public class ContactFormModel : AB_StaticPageWithFormModel
    {
        [Required]
        public string Name { get; set; }
        [Required]
        public string Email { get; set; }
        [Required]
        public string Message { get; set; }

        public override bool Submit()
        {
            IsSubmitted = true;
            IsSubmitSuccess = sendEmail(Email, Name, "ContactForm", new List<TemplateContent> { new TemplateContent { name = "message", content = Message } });
            return IsSubmitSuccess;
        }
    }
}
