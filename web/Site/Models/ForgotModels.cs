using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using NORSAVAN.UsersDataEntity;
using OBMERA.Core.MVC.AccountRegistration;
using OBMERA.Core.MVC.Base.Models;

namespace Site.Models
{
    // The concrete forgot-ID / forgot-password models OBMERA.Core.MVC.Base's login controller asks a site for:
    // they mail through the account pages' mail service, recovery templates and Registration.* settings.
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

            string setting = "Registration." + kind + "EmailTemplate";
            string error = new AB_SmtpRegistrationEmailService().SendEmail(user, new MailAddress(ConfigurationManager.AppSettings[setting + ".FromAddress"], ConfigurationManager.AppSettings[setting + ".FromName"]),
                new MailAddress(user.Email, user.FullName), null, ConfigurationManager.AppSettings[setting + ".Subject"], ConfigurationManager.AppSettings[setting + "Name"], kind + " e-mail", "Login", viewData);
            if (error != null) throw new InvalidOperationException(error);
        }
    }
}
