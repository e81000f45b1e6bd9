/*
 * Sends registration and recovery emails over SMTP by rendering a template file from disk with a
 * dictionary of upper-case keys. Each public method reads its template path, sender, and subject
 * from app settings, fills the dictionary, and passes everything to the shared SendEmail.
 * SendEmail maps the template's virtual path to a file through the current HttpContext and reads
 * the file. It renders the body with the model and dictionary, sends through AB_SmtpClient, and
 * returns null on success or error text. Confirmation builds its own subject and sends a second
 * message to the internal address with an "-internal" template.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.SMTP;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.WF.NORSAVAN.ClientIntegration;
using OBMERA.WF.MVC.ClientIntegration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using System.Web;

namespace OBMERA.Core.MVC.AccountRegistration
{
  public class AB_SmtpRegistrationEmailService : AB_IRegistrationEmailService
  {
    public string am_SendVerificationEmail(AB_AccountRegistrationModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.VerificationEmailTemplateName"];
      var fromAddr = ConfigurationManager.AppSettings["Registration.VerificationEmailTemplate.FromAddress"];
      var fromName = ConfigurationManager.AppSettings["Registration.VerificationEmailTemplate.FromName"];
      var subject = ConfigurationManager.AppSettings["Registration.VerificationEmailTemplate.Subject"];

      // A collection initializer calls Add, so a repeated key would throw. Values are passed as
      // given, and only some are null-coalesced.
      var viewData = new Dictionary<string, string>
      {
          { "APPLICATION", applicationName },
          { "HOMEURL", model.ap_HomeUrl },
          { "BROWSERIP", model.BrowserIP },
          { "USERAGENT", model.UserAgent },
          { "REFERER", model.Referer },
          { "DATETIME", DateTime.Now.ToString() },
          { "USERNAME", model.UserID },
          { "GENERATEDCODE", model.ap_GeneratedCode },
          { "LINKBACKURL", model.am_GetLinkbackUrl("Registration") },
          { "TIMEOUT", AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout)},
      };

      return SendEmail(model, new MailAddress(fromAddr, fromName), new MailAddress(model.Email, model.FullName), null, subject, tmpl, "Registration Verification", "Register", viewData);
    }

    public string am_SendConfirmationEmail(AB_AccountRegistrationModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.ConfirmationEmailTemplateName"];
      var fromAddr = ConfigurationManager.AppSettings["Registration.ConfirmationEmailTemplate.FromAddress"];
      var fromName = ConfigurationManager.AppSettings["Registration.ConfirmationEmailTemplate.FromName"];
      var subject = ConfigurationManager.AppSettings["Registration.ConfirmationEmailTemplate.Subject"];
      var wfUrl = ConfigurationManager.AppSettings["Registration.WPFInstallUrl"];
      var internalAddr = ConfigurationManager.AppSettings["Registration.Internal.ToAddress"];
      var internalName = ConfigurationManager.AppSettings["Registration.Internal.ToName"];

      // HOMEURL through USERNAME match the verification email; WINAPPINSTALL is added, and SUBJECT
      // is added below.
      var viewData = new Dictionary<string, string>
      {
          { "APPLICATION", applicationName },
          { "HOMEURL", model.ap_HomeUrl },
          { "BROWSERIP", model.BrowserIP },
          { "USERAGENT", model.UserAgent },
          { "REFERER", model.Referer },
          { "DATETIME", DateTime.Now.ToString() },
          { "USERNAME", model.UserID },
          { "WINAPPINSTALL", wfUrl ?? "" },
      };
      // Built from the model for each user, e.g. FullName "User One", CompanyName "Example Co" and
      // application "Portal" give "User One @ Example Co User Registration Complete (Portal)".
      subject = model.FullName + " @ " + model.CompanyName + " User Registration Complete (" + viewData["APPLICATION"] + ")";
      // Exposes the computed subject to the template; the key is new, so Add does not throw.
      viewData.Add("SUBJECT", subject);

      // Send the confirmation email
      var err = SendEmail(model, new MailAddress(fromAddr, fromName), new MailAddress(model.Email, model.FullName), new MailAddress(internalAddr, internalName), subject, tmpl, "Registragion Confirmation", "Register", viewData);
      // A failed user email returns at once, so the internal email is not attempted.
      if (err != null)
      {
        return err;
      }

      // Send the internal email
      tmpl = tmpl.Replace(".cshtml", "-internal.cshtml");
      // Goes only to the internal address, with no bcc, and reuses the same subject and view data.
      err = SendEmail(model, new MailAddress(fromAddr, fromName), new MailAddress(internalAddr, internalName), null, subject, tmpl, "Registration Confirmation", "Register", viewData);

      return err;
    }

    public string am_SendPasswordRecoveryEmail(AB_AccountForgotPasswordModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.PasswordRecoveryEmailTemplateName"];
      var fromAddr = ConfigurationManager.AppSettings["Registration.PasswordRecoveryEmailTemplate.FromAddress"];
      var fromName = ConfigurationManager.AppSettings["Registration.PasswordRecoveryEmailTemplate.FromName"];
      var subject = ConfigurationManager.AppSettings["Registration.PasswordRecoveryEmailTemplate.Subject"];

      // The profile values come from the looked-up user entity and are null-coalesced to "". The
      // recipient below is also that entity's address.
      var viewData = new Dictionary<string, string>
      {
          { "APPLICATION", applicationName },
          { "HOMEURL", model.ap_HomeUrl },
          { "BROWSERIP", model.BrowserIP },
          { "USERAGENT", model.UserAgent },
          { "REFERER", model.Referer },
          { "DATETIME", DateTime.Now.ToString() },
          { "USERNAME", model.UserID },
          { "FULLNAME", model.ap_UserEntity.FullName ?? "" },
          { "COMPANYNAME", model.ap_UserEntity.Company ?? "" },
          { "JOBTITLE", model.ap_UserEntity.JobTitle ?? "" },
          { "PHONE", model.ap_UserEntity.Phone ?? "" },
          { "EMAIL", model.ap_UserEntity.Email ?? "" },
          { "GENERATEDCODE", model.ap_GeneratedCode },
          { "LINKBACKURL", model.am_GetLinkbackUrl("ForgotPassword") },
          { "TIMEOUT", AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout)},
      };
      
      return SendEmail(model, new MailAddress(fromAddr, fromName), new MailAddress(model.ap_UserEntity.Email, model.ap_UserEntity.FullName), null, subject, tmpl, "Password Recovery", "ForgotPassword", viewData);
    }

    public string am_SendUserIDRecoveryEmail(AB_AccountForgotIDModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.UserIDRecoveryEmailTemplateName"];
      var fromAddr = ConfigurationManager.AppSettings["Registration.UserIDRecoveryEmailTemplate.FromAddress"];
      var fromName = ConfigurationManager.AppSettings["Registration.UserIDRecoveryEmailTemplate.FromName"];
      var subject = ConfigurationManager.AppSettings["Registration.UserIDRecoveryEmailTemplate.Subject"];

      // Has no USERNAME key, unlike the other requests; the template receives only name, email and
      // request details with the code and link.
      var viewData = new Dictionary<string, string>
      {
          { "APPLICATION", applicationName },
          { "HOMEURL", model.ap_HomeUrl },
          { "BROWSERIP", model.BrowserIP },
          { "USERAGENT", model.UserAgent },
          { "REFERER", model.Referer },
          { "DATETIME", DateTime.Now.ToString() },
          { "FULLNAME", model.ap_UserEntity.FullName ?? "" },
          { "EMAIL", model.ap_UserEntity.Email ?? "" },
          { "GENERATEDCODE", model.ap_GeneratedCode },
          { "LINKBACKURL", model.am_GetLinkbackUrl("RecoverID") },
          { "TIMEOUT", AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout)},
      };

      return SendEmail(model, new MailAddress(fromAddr, fromName), new MailAddress(model.ap_UserEntity.Email, model.ap_UserEntity.FullName), null, subject, tmpl, "Username Recovery", "ForgotID", viewData);
    }

    /// <summary>
    /// Shared send path for all four emails. The emailTypeMessage and webPage arguments only label
    /// queued AB_WebSiteError entries. Returns null on success or the error message text.
    /// </summary>
    public string SendEmail<T>(T model, MailAddress from, MailAddress to, MailAddress bcc, string subject, string templateName, string emailTypeMessage, string webPage, IDictionary viewData)
    {
      // Requires a current HTTP request, since HttpContext.Current supplies the server used to map
      // the resolved virtual path to a physical file.
      var tmplPath = HttpContext.Current.Server.MapPath(VirtualPathUtility.ToAbsolute(templateName));
      string template;
      try
      {
        template = File.ReadAllText(tmplPath);
      }
      catch (Exception ex)
      {
        // A template read failure is returned without queuing an AB_WebSiteError, unlike the
        // rendering and sending failures below.
        return "Couldn't read template at '" + tmplPath + "': " + ex.Message;
      }

      // The using block disposes the client after each send, whether it succeeds or fails.
      using (var mailClient = new AB_SmtpClient())
      {
        var msg = new AB_HtmlMailMessage(from, to);
        // Bcc is optional; only the confirmation email passes one.
        if (bcc != null)
        {
          msg.Bcc.Add(bcc);
        }
        msg.Subject = subject;
        // Renders the template into the body from the model and view data. A non-null result means
        // rendering failed, and its Message is logged and returned.
        var templateErr = msg.CreateBodyAndReturnError(model, template, true, viewData);
        if (templateErr != null)
        {
          new AB_WebSiteError(emailTypeMessage + " email rendering failed", templateErr.Message) { WebPage = webPage }.am_AddToWorkQueue();
          return templateErr.Message;
        }
        try
        {
          // Reaching the return null means the client accepted the message; any exception is
          // logged and its message returned.
          mailClient.SendEmail(msg);
          return null;
        }
        catch (Exception ex)
        {
          new AB_WebSiteError(emailTypeMessage + " email sending failed", ex.Message) { WebPage = webPage }.am_AddToWorkQueue();
          return ex.Message;
        }
      }
    }
  }
}
