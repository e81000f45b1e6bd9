using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using OBMERA.Core.NORSAVAN.SMTP;
using Xunit;

namespace Integration.Tests
{
    public class SmtpTests
    {
        // A one-message SMTP listener on 127.0.0.1: answers the commands SmtpClient sends and keeps the DATA part.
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
                        if (cmd.StartsWith("EHLO") || cmd.StartsWith("HELO")) writer.WriteLine("250 localhost");
                        else if (cmd.StartsWith("DATA"))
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
        public void GenericTemplateMailReachesTheServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = ReceiveOneMail(listener);

            var msg = new AB_HtmlMailMessage("noreply@accelerator.local", "jdoe@accelerator.local", "Welcome", "<p>Hello <b>John</b></p>");
            using (var client = new AB_SmtpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.SendEmail(msg);
            }
            var mail = received.Result;
            listener.Stop();

            Assert.True(msg.IsBodyHtml);
            Assert.Contains("<title>Welcome</title>", mail);
            Assert.Contains("<table width=\"800\"", mail);
            Assert.Contains("<p>Hello <b>John</b></p>", mail);
        }

        [Fact]
        public void TemplateThatDoesNotCompileIsReportedAsCompilingError()
        {
            var err = new AB_HtmlMailMessage().CreateBodyAndReturnError(new { Name = "x" }, "@Model.Name @{ int i = ; }");

            Assert.NotNull(err);
            Assert.Equal(AB_TemplateError.ErrorType.Compiling, err.Type);
        }
    }
}
