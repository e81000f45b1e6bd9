using System.Collections.Generic;
using Mandrill;
using OBMERA.Core.MVC.CMS.Models;

namespace Site.Models
{
    // The site's form for OBMERA.Core.MVC.CMS's static page with a form: a message mailed (template "ContactForm") to the address given.
    public class ContactFormModel : AB_StaticPageWithFormModel
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }

        public override bool Submit()
        {
            IsSubmitted = true;
            IsSubmitSuccess = sendEmail(Email, Name, "ContactForm", new List<TemplateContent> { new TemplateContent { name = "message", content = Message } });
            return IsSubmitSuccess;
        }
    }
}
