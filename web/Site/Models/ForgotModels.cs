using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using NORSAVAN.UsersDataEntity;
using OBMERA.Core.MVC.AccountRegistration;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.SMTP;

namespace Site.Models
{
    // The concrete forgot-ID / forgot-password models OBMERA.Core.MVC.Base's login controller asks a site for:
    // they mail through the recovery templates and Registration.* settings of the account pages.
    public class ForgotIDModel : AB_ForgotIDModel
    {
        protected override void am_SendRecoveryEmail()
        {
            UsersEntity user = am_GetAcceleratorUserEntity(null, ap_UserGuid);
            RecoveryMail.am_Send("UserIDRecovery", user, new Dictionary<string, string> { { "USERNAME", ap_UserID } });
        }
    }

    public class ForgotPasswordModel : AB_ForgotPasswordModel
    {
        protected override void am_SendRecoveryEmail()
        {
            var url = new UrlHelper(HttpContext.Current.Request.RequestContext).Action("ForgotPassword", null, new { code = GeneratedPasswordResetCode }, HttpContext.Current.Request.Url.Scheme);
            RecoveryMail.am_Send("PasswordRecovery", ap_UserEntity, new Dictionary<string, string> { { "USERNAME", UserID }, { "GENERATEDCODE", GeneratedPasswordResetCode }, { "LINKBACKURL", url } });
        }
    }

    // The login controller's POST actions take the abstract models: bind them as the site's.
    public class ForgotModelBinder : DefaultModelBinder
    {
        protected override object CreateModel(ControllerContext controllerContext, ModelBindingContext bindingContext, Type modelType)
        {
            return modelType == typeof(AB_ForgotIDModel) ? (object)new ForgotIDModel() : new ForgotPasswordModel();
        }
    }

    internal static class RecoveryMail
    {
        internal static void am_Send(string kind, UsersEntity user, Dictionary<string, string> viewData)
        {
            var request = HttpContext.Current.Request;
            viewData["APPLICATION"] = typeof(RecoveryMail).Assembly.GetName().Name;
            viewData["FULLNAME"] = user.FullName ?? "";
            viewData["EMAIL"] = user.Email ?? "";
            viewData["BROWSERIP"] = request.UserHostAddress;
            viewData["USERAGENT"] = request.UserAgent;
            viewData["DATETIME"] = DateTime.Now.ToString();
            viewData["TIMEOUT"] = AB_TimeSpanFormatter.am_GetReadableTimespan(((SessionStateSection)WebConfigurationManager.GetSection("system.web/sessionState")).Timeout);

            var msg = new AB_HtmlMailMessage(new MailAddress(ConfigurationManager.AppSettings["Registration." + kind + "EmailTemplate.FromAddress"], ConfigurationManager.AppSettings["Registration." + kind + "EmailTemplate.FromName"]), new MailAddress(user.Email, user.FullName));
            msg.Subject = ConfigurationManager.AppSettings["Registration." + kind + "EmailTemplate.Subject"];
            var template = File.ReadAllText(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["Registration." + kind + "EmailTemplateName"]));
            var templateErr = msg.CreateBodyAndReturnError(viewData, template, true, viewData);
            if (templateErr != null) throw new InvalidOperationException(templateErr.Message);
            using (var mailClient = new AB_SmtpClient()) mailClient.SendEmail(msg);
        }
    }
}
