// Stand-in for Mandrill.MandrillApi (NuGet "Mandrill", not served). Mandrill cannot be reached here, so a template send
// is made into one SMTP mail to the server of <system.net><mailSettings><smtp> (a local sink): the subject names the
// template, the body holds the global merge variables. Each recipient gets a result as Mandrill gives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;

namespace Mandrill
{
    public class MandrillApi
    {
        public MandrillApi(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; private set; }

        public List<EmailResult> SendMessage(EmailMessage message, string templateName)
        {
            var results = new List<EmailResult>();
            var mail = new MailMessage();
            if (!string.IsNullOrWhiteSpace(message.from_email))
                mail.From = new MailAddress(message.from_email, message.from_name);
            foreach (var address in message.to ?? Enumerable.Empty<EmailAddress>())
            {
                var result = new EmailResult { Email = address.email, Id = Guid.NewGuid().ToString("N") };
                results.Add(result);
                MailAddress mailAddress;
                try
                {
                    mailAddress = new MailAddress(address.email, address.name);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                {
                    result.Status = EmailResultStatus.Invalid;
                    continue;
                }
                switch (address.type)
                {
                    case "cc": mail.CC.Add(mailAddress); break;
                    case "bcc": mail.Bcc.Add(mailAddress); break;
                    default: mail.To.Add(mailAddress); break;
                }
            }
            var sent = results.Where(r => r.Status != EmailResultStatus.Invalid).ToList();
            if (sent.Count == 0)
                return results;

            mail.Subject = message.subject ?? templateName;
            var body = new StringBuilder();
            body.AppendLine("template: " + templateName);
            foreach (var variable in message.global_merge_vars)
                body.AppendLine(variable.name + ": " + variable.content);
            mail.Body = body.ToString();
            mail.Headers.Add("X-MC-Template", templateName);
            if (message.google_analytics_domains != null)
                mail.Headers.Add("X-MC-GoogleAnalytics", string.Join(",", message.google_analytics_domains));
            if (!string.IsNullOrWhiteSpace(message.google_analytics_campaign))
                mail.Headers.Add("X-MC-GoogleAnalyticsCampaign", message.google_analytics_campaign);

            try
            {
                using (var client = new SmtpClient())
                    client.Send(mail);
            }
            catch (SmtpFailedRecipientsException ex)
            {
                foreach (var failed in ex.InnerExceptions)
                    Reject(sent, failed);
                return results;
            }
            catch (SmtpFailedRecipientException ex)
            {
                Reject(sent, ex);
                return results;
            }
            return results;
        }

        static void Reject(List<EmailResult> results, SmtpFailedRecipientException failed)
        {
            foreach (var result in results.Where(r => failed.FailedRecipient != null && failed.FailedRecipient.Trim('<', '>').Equals(r.Email, StringComparison.OrdinalIgnoreCase)))
            {
                result.Status = EmailResultStatus.Rejected;
                result.RejectReason = failed.StatusCode + ": " + failed.Message;
            }
        }
    }
}
