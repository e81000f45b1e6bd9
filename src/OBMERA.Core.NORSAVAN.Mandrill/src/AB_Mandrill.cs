/*
 * Sends one templated email through the Mandrill API to a list of recipients and returns the
 * per-recipient results. am_Send builds the message, lets am_SetAdvancedTrackingProperties fill
 * optional Google Analytics settings from app settings, and copies each template content into a
 * global merge variable before sending. Failures inside the send leave am_Send as an
 * SmtpException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using Mandrill;
using System.Net.Mail;

namespace OBMERA.Core.NORSAVAN.Mandrill
{
    public class AB_Mandrill
    {
        #region Property / Members

        /// <summary>
        /// Looked up in app settings on each access rather than stored in a field.
        /// </summary>
        protected static string ApiKey => ConfigurationManager.AppSettings["Email.Mandrill.ApiKey"];
        #endregion Property / Members

        #region Send

        /// <summary>
        /// An empty recipient list returns an empty result without creating the API client or
        /// sending anything.
        /// </summary>
        public static List<EmailResult> am_Send(List<EmailAddress> toAddresses, string templateName, IEnumerable<TemplateContent> templateContents)
        {
            List<EmailResult> retVal;

            // Check if there are any addresses to send to
            if (toAddresses.Count()==0)
                retVal = new List<EmailResult>();
            else
            {
                try
                {
                    MandrillApi mandrillApi = new MandrillApi(ApiKey);

                    EmailMessage message = new EmailMessage
                    {
                        to = toAddresses
                    };
                    am_SetAdvancedTrackingProperties(message);

                    foreach (TemplateContent templateContent in templateContents)
                        message.AddGlobalVariable(templateContent.name, templateContent.content);
                    retVal = mandrillApi.SendMessage(message, templateName);

                    // One invalid or rejected recipient fails the whole call even when others were
                    // accepted; the exception text joins only the non-blank reject reasons.
                    if (retVal.Any(er => er.Status == EmailResultStatus.Invalid || er.Status == EmailResultStatus.Rejected))
                        throw new SmtpException(SmtpStatusCode.TransactionFailed, string.Join(", ", retVal.Where(er => !string.IsNullOrWhiteSpace(er.RejectReason)).Select(er => er.RejectReason)));
                }
                catch (Exception ex)
                {
                    // Always throw SmtpException
                    if (ex is SmtpException)
                        throw;
                    // SmtpExceptions, including the one thrown above, pass through unchanged; any
                    // other error becomes ServiceNotAvailable.
                    throw new SmtpException(SmtpStatusCode.ServiceNotAvailable, ex.am_FlattenedMessage());
                }
            }

            return retVal;
        }

        public static void am_SetAdvancedTrackingProperties(EmailMessage message)
        {
            // A blank or missing setting leaves the matching message field untouched.
            string GoogleAnalyticsDomains = ConfigurationManager.AppSettings["Email.Mandrill.Message.GoogleAnalyticsDomains"];
            if (!string.IsNullOrWhiteSpace(GoogleAnalyticsDomains))
            {
                // Comma-separated, each entry trimmed: "a.com, b.com" gives "a.com" and "b.com".
                message.google_analytics_domains = GoogleAnalyticsDomains.Split(',').Select(s => s.Trim());
            }

            string GoogleAnalyticsCampaign = ConfigurationManager.AppSettings["Email.Mandrill.Message.GoogleAnalyticsCampaign"];
            if (!string.IsNullOrWhiteSpace(GoogleAnalyticsCampaign))
            {
                message.google_analytics_campaign = GoogleAnalyticsCampaign;
            }
        }
        #endregion Send

    }
}
