using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Mandrill;
using OBMERA.Core.NORSAVAN.Mandrill;
using Xunit;

namespace Services.Tests
{
    public class MandrillTests
    {
        // A one-message SMTP listener on 127.0.0.1:2526 (the port of App.config's mailSettings): keeps the DATA part.
        private static Task<string> ReceiveOneMail(TcpListener listener)
        {
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    var data = new StringBuilder();
                    writer.WriteLine("220 localhost");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                            writer.WriteLine("250 queued");
                        }
                        else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 ok");
                    }
                    return data.ToString();
                }
            });
        }

        [Fact]
        public void TemplateMailWithMergeVariablesReachesTheServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 2526);
            listener.Start();
            var received = ReceiveOneMail(listener);

            var results = AB_Mandrill.am_Send(new List<EmailAddress> { new EmailAddress("jdoe@accelerator.local", "John Doe") }, "registration-confirm",
                new[] { new TemplateContent { name = "username", content = "jdoe" } });
            var mail = received.Result;
            listener.Stop();

            Assert.Equal(EmailResultStatus.Sent, Assert.Single(results).Status);
            Assert.Contains("Subject: registration-confirm", mail);
            Assert.Contains("username: jdoe", mail);
            Assert.Contains("X-MC-GoogleAnalyticsCampaign: welcome", mail);
        }

        [Fact]
        public void InvalidRecipientsAreReportedAsSmtpException()
        {
            var ex = Assert.Throws<SmtpException>(() => AB_Mandrill.am_Send(new List<EmailAddress> { new EmailAddress("not an address") }, "registration-confirm", new TemplateContent[0]));

            Assert.Equal(SmtpStatusCode.TransactionFailed, ex.StatusCode);
        }

        [Fact]
        public void NoRecipientsSendsNothing()
        {
            Assert.Empty(AB_Mandrill.am_Send(new List<EmailAddress>(), "registration-confirm", new TemplateContent[0]));
        }
    }
}
