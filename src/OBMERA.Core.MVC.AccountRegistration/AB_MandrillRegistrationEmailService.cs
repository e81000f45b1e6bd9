/*
 * Sends registration and recovery emails through AB_Mandrill.am_Send, using named merge fields
 * that a stored template fills in. Each public method reads its template name from app settings
 * and builds a merge-field list. The registration model gets its shared request fields from
 * SetCommonMergeFields, while the recovery models add theirs inline. Each method then calls
 * SendEmail and queues an AB_WebSiteError when the returned text is non-empty. SendEmail turns
 * rejected or invalid results and exceptions into one message string, with null meaning success.
 * Confirmation sends twice in order: first to the user, then to an internal template named with
 * "-internal".
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Mandrill;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.WF.NORSAVAN.ClientIntegration;
using OBMERA.WF.MVC.ClientIntegration;
using Mandrill;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace OBMERA.Core.MVC.AccountRegistration
{
  public class AB_MandrillRegistrationEmailService : AB_IRegistrationEmailService
  {
    /// <summary>
    /// Field order is application, username, the stage-0 properties and request details, then code,
    /// link-back URL and readable timeout. Returns null on success.
    /// </summary>
    public string am_SendVerificationEmail(AB_AccountRegistrationModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.VerificationEmailTemplateName"];
      var mergeFields = new List<TemplateContent>
      {
        new TemplateContent { name = "application", content = applicationName },
        new TemplateContent { name = "username", content = model.UserID }
      };
      // Appends to the same list, so these fields come after application and username and before
      // the code and link fields.
      SetCommonMergeFields(model, mergeFields);
      mergeFields.Add(new TemplateContent { name = "generatedcode", content = model.ap_GeneratedCode });
      mergeFields.Add(new TemplateContent { name = "linkbackUrl", content = model.am_GetLinkbackUrl("Registration") });
      // The session-state timeout goes through AB_TimeSpanFormatter so the template shows readable
      // text rather than a raw TimeSpan.
      mergeFields.Add(new TemplateContent { name = "timeout", content = AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout) });
      var to = new List<EmailAddress> { new EmailAddress(model.Email, model.FullName) };
      var err = SendEmail(to, tmpl, mergeFields);
      if (!string.IsNullOrWhiteSpace(err))
      {
        new AB_WebSiteError("Registration Verification Email Failed using " + tmpl, err) { WebPage = "Register" }.am_AddToWorkQueue();
      }
      return err;
    }

    /// <summary>
    /// Sends the user email with the internal address as bcc, then a separate internal-template
    /// email that uses the same merge fields.
    /// </summary>
    public string am_SendConfirmationEmail(AB_AccountRegistrationModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.ConfirmationEmailTemplateName"];
      var internalAddr = ConfigurationManager.AppSettings["Registration.Internal.ToAddress"];
      var internalName = ConfigurationManager.AppSettings["Registration.Internal.ToName"];
      var mergeFields = new List<TemplateContent>
      {
        new TemplateContent { name = "application", content = applicationName },
        new TemplateContent { name = "username", content = model.UserID }
      };
      SetCommonMergeFields(model, mergeFields);
      var wfUrl = ConfigurationManager.AppSettings["Registration.WPFInstallUrl"];
      // A missing install-URL setting becomes an empty field rather than null.
      mergeFields.Add(new TemplateContent { name = "winappinstall", content = wfUrl ?? "" });
      var to = new List<EmailAddress>
      {
        new EmailAddress(model.Email, model.FullName),
        new EmailAddress(internalAddr, internalName, "bcc"),
      };
      var err = SendEmail(to, tmpl, mergeFields);
      // Any non-null error stops here, so the internal email goes out only after the first send
      // returns null.
      if (err != null)
      {
        new AB_WebSiteError("Registration Confirmation Email Failed using " + tmpl, err) { WebPage = "Register" }.am_AddToWorkQueue();
        return err;
      }

      // Reuses the merge-field list already built and only swaps the recipient and the template
      // name, e.g. "welcome" becomes "welcome-internal".
      to = new List<EmailAddress> { new EmailAddress(internalAddr, internalName) };
      err = SendEmail(to, tmpl + "-internal", mergeFields);
      if (!string.IsNullOrWhiteSpace(err))
      {
        new AB_WebSiteError("Registration Confirmation Email Failed using " + tmpl + "-internal", err) { WebPage = "Register" }.am_AddToWorkQueue();
      }

      return err;
    }

    public string am_SendPasswordRecoveryEmail(AB_AccountForgotPasswordModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.PasswordRecoveryEmailTemplateName"];
      var mergeFields = new List<TemplateContent> { new TemplateContent { name = "application", content = applicationName } };
      // Each stage-0 property becomes a field with a lower-cased key, and null values become "".
      // For example, a property "JobTitle" set to null gives "jobtitle" = "". Names added below,
      // such as "fullname" or "email", may then appear twice, because AddRange keeps both entries.
      mergeFields.AddRange(model.am_GetStageProperties(0).Select(kv => new TemplateContent { name = kv.Key.ToLowerInvariant(), content = kv.Value == null ? "" : kv.Value.ToString() }));
      mergeFields.AddRange(new List<TemplateContent>
      {
        new TemplateContent { name = "username", content = model.UserID },
        new TemplateContent { name = "homeurl", content = model.ap_HomeUrl },
        new TemplateContent { name = "browserip", content = model.BrowserIP },
        new TemplateContent { name = "useragent", content = model.UserAgent },
        new TemplateContent { name = "referer", content = model.Referer },
        new TemplateContent { name = "datetime", content = DateTime.Now.ToString() },
        new TemplateContent { name = "fullname", content = model.ap_UserEntity.FullName ?? "" },
        new TemplateContent { name = "companyname", content = model.ap_UserEntity.Company ?? "" },
        new TemplateContent { name = "jobtitle", content = model.ap_UserEntity.JobTitle ?? "" },
        new TemplateContent { name = "phone", content = model.ap_UserEntity.Phone ?? "" },
        new TemplateContent { name = "email", content = model.ap_UserEntity.Email ?? "" }
      });
      mergeFields.Add(new TemplateContent { name = "generatedcode", content = model.ap_GeneratedCode });
      mergeFields.Add(new TemplateContent { name = "linkbackUrl", content = model.am_GetLinkbackUrl("ForgotPassword") });
      mergeFields.Add(new TemplateContent { name = "timeout", content = AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout) });
      // The address comes from the looked-up user entity rather than from the form model, so the
      // email goes to the stored account address.
      var to = new List<EmailAddress> { new EmailAddress(model.ap_UserEntity.Email, model.ap_UserEntity.FullName) };
      var err = SendEmail(to, tmpl, mergeFields);
      if (!string.IsNullOrWhiteSpace(err))
      {
        new AB_WebSiteError("Password Recovery Verification Email Failed using " + tmpl, err) { WebPage = "ForgotPassword" }.am_AddToWorkQueue();
      }
      return err;
    }

    /// <summary>
    /// Same flow as password recovery, but it sends no username field and fewer profile fields, and
    /// the link-back targets "RecoverID".
    /// </summary>
    public string am_SendUserIDRecoveryEmail(AB_AccountForgotIDModel model, string applicationName)
    {
      var tmpl = ConfigurationManager.AppSettings["Registration.UserIDRecoveryEmailTemplateName"];
      var mergeFields = new List<TemplateContent> { new TemplateContent { name = "application", content = applicationName } };
      mergeFields.AddRange(model.am_GetStageProperties(0).Select(kv => new TemplateContent { name = kv.Key.ToLowerInvariant(), content = kv.Value == null ? "" : kv.Value.ToString() }));
      mergeFields.AddRange(new List<TemplateContent>
      {
        new TemplateContent { name = "homeurl", content = model.ap_HomeUrl },
        new TemplateContent { name = "browserip", content = model.BrowserIP },
        new TemplateContent { name = "useragent", content = model.UserAgent },
        new TemplateContent { name = "referer", content = model.Referer },
        new TemplateContent { name = "datetime", content = DateTime.Now.ToString() },
        new TemplateContent { name = "fullname", content = model.ap_UserEntity.FullName ?? "" },
        new TemplateContent { name = "email", content = model.ap_UserEntity.Email ?? "" },
      });
      mergeFields.Add(new TemplateContent { name = "generatedcode", content = model.ap_GeneratedCode });
      mergeFields.Add(new TemplateContent { name = "linkbackUrl", content = model.am_GetLinkbackUrl("RecoverID") });
      mergeFields.Add(new TemplateContent { name = "timeout", content = AB_TimeSpanFormatter.am_GetReadableTimespan(model.ap_SessionStateTimeout) });
      var to = new List<EmailAddress> { new EmailAddress(model.ap_UserEntity.Email, model.ap_UserEntity.FullName) };
      var err = SendEmail(to, tmpl, mergeFields);
      if (!string.IsNullOrWhiteSpace(err))
      {
        new AB_WebSiteError("Username Recovery Verification Email Failed using " + tmpl, err) { WebPage = "ForgotID" }.am_AddToWorkQueue();
      }
      return err;
    }

    /// <summary>
    /// Mutates the caller's list. It adds stage-0 properties with lower-cased keys and null values
    /// as "", then browser and request details plus the current local time.
    /// </summary>
    private void SetCommonMergeFields(AB_AccountRegistrationModel model, List<TemplateContent> mergeFields)
    {
      mergeFields.AddRange(model.am_GetStageProperties(0).Select(kv => new TemplateContent { name = kv.Key.ToLowerInvariant(), content = kv.Value == null ? "" : kv.Value.ToString() }));
      mergeFields.AddRange(new List<TemplateContent>
      {
        new TemplateContent { name = "homeurl", content = model.ap_HomeUrl },
        new TemplateContent { name = "browserip", content = model.BrowserIP },
        new TemplateContent { name = "useragent", content = model.UserAgent },
        new TemplateContent { name = "referer", content = model.Referer },
        new TemplateContent { name = "datetime", content = DateTime.Now.ToString() },
      });
    }

    /// <summary>
    /// Returns null when every result is other than Rejected or Invalid. Otherwise it returns the
    /// reject reasons, or the failing status names if no reasons are present. An exception returns
    /// its flattened message.
    /// </summary>
    private string SendEmail(List<EmailAddress> to, string templateName, List<TemplateContent> mergeFields)
    {
      try
      {
        var results = AB_Mandrill.am_Send(to, templateName, mergeFields);
        // One rejected or invalid recipient marks the whole send as failed, even if other
        // recipients were accepted.
        if (results.Any(er => er.Status == EmailResultStatus.Rejected || er.Status == EmailResultStatus.Invalid))
        {
          // Reasons are gathered from every result that has a non-blank RejectReason. If there are
          // none, the failing statuses are joined instead, e.g. "Rejected, Invalid".
          var reason = string.Join(", ", results.Where(er => !string.IsNullOrWhiteSpace(er.RejectReason)).Select(er => er.RejectReason));
          return string.IsNullOrWhiteSpace(reason)
            ? string.Join(", ", results.Where(er => er.Status == EmailResultStatus.Rejected || er.Status == EmailResultStatus.Invalid).Select(er => er.Status.ToString()))
            : reason;
        }
      }
      catch(Exception ex)
      {
        // Exceptions from sending or from reading results are converted to text. The public caller
        // then logs and returns that text.
        return ex.am_FlattenedMessage();
      }
      // Null is the success signal that the public methods test.
      return null;
    }
  }
}
