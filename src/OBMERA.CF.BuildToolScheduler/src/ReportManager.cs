/*
 * Emails the build results as a plain-text report, using the SMTP host, port, SSL flag and
 * credentials from application settings. Each result becomes two lines, the path followed by
 * Succeeded or Failed, in the dictionary's enumeration order.
 */
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Collections.Generic;

namespace OBMERA.CF.BuildToolScheduler
{
    class ReportManager
    {
        public void SendReport(Dictionary<string, bool> results)
        {
            var smtp = new SmtpClient(Properties.Settings.Default.SmtpHost)
            {
                Port = Properties.Settings.Default.SmtpPort,
                EnableSsl = Properties.Settings.Default.SmtpEnableSsl,
                Credentials = new NetworkCredential(Properties.Settings.Default.SmtpUserName, Properties.Settings.Default.SmtpPassword)
            };
            // The sender and recipient are fixed here rather than read from settings.
            var mm = new MailMessage("builds@sender.example", "reports@recipient.example");

            var sb = new StringBuilder();
            sb.AppendLine("Good morning Alex, here is the daily build report:");
            sb.AppendLine();
            foreach (var result in results.Keys)
            {
                if(results[result])
                {
                    sb.AppendLine($"Building {result} - ");
                    sb.AppendLine("Succeeded");
                }
                else
                {
                    sb.AppendLine($"Building {result} - ");
                    sb.AppendLine("Failed");
                }
            }

            mm.Body = sb.ToString();
            // Both the client and the message are disposed after sending, even if Send throws, and
            // a send failure propagates to the caller.
            using (smtp)
            using (mm)
            {
                smtp.Send(mm);
            }
        }
    }
}
