using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static Web.Tests.CrudTests;

namespace Web.Tests
{
    /// <summary>
    /// The example site as SiteFixture starts it, its mail (system.net/mailSettings in the copy's Web.config) pointed at an
    /// SMTP sink on a free port: Debian's aiosmtpd, whose default handler prints each message.
    /// </summary>
    public class RegistrationSiteFixture : SiteFixture, IDisposable
    {
        private static Process _sink;
        private static readonly StringBuilder _mail = new StringBuilder();

        public RegistrationSiteFixture() : base(_StartSink) { }

        private static void _StartSink(string root)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string config = Path.Combine(root, "Web.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(<network host=""127.0.0.1"" port="")\d+", "${1}" + port));

            _sink = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            _sink.OutputDataReceived += (s, e) => { lock (_mail) _mail.AppendLine(e.Data); };
            _sink.ErrorDataReceived += (s, e) => { };
            _sink.BeginOutputReadLine();
            _sink.BeginErrorReadLine();
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) when (i < 50 && !_sink.HasExited) { Thread.Sleep(200); }
            }
        }

        /// <summary>The message (headers and body) that contains the text, once the sink has printed it.</summary>
        public string WaitForMail(string text)
        {
            for (int i = 0; i < 300; i++)
            {
                lock (_mail)
                {
                    foreach (string message in _mail.ToString().Split(new[] { "---------- MESSAGE FOLLOWS ----------" }, StringSplitOptions.None))
                        if (message.Contains(text) && message.Contains("------------ END MESSAGE ------------")) return message;
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("No mail with \"" + text + "\" reached the sink:\n" + _mail);
        }

        public new void Dispose()
        {
            base.Dispose();
            if (!_sink.HasExited) _sink.Kill();
            _sink.WaitForExit();
        }
    }

    public class RegistrationTests : IClassFixture<RegistrationSiteFixture>
    {
        private readonly RegistrationSiteFixture _site;

        public RegistrationTests(RegistrationSiteFixture site)
        {
            _site = site;
        }

        private static FormUrlEncodedContent _Form(params string[] nameValues)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValues.Length; i += 2) fields.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            return new FormUrlEncodedContent(fields);
        }

        [Fact]
        public void A_general_form_mails_the_requestor_the_site_address_of_the_settings()
        {
            using (HttpClient client = _site.CreateClient())
            {
                client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result.Dispose();
                client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
                client.PostAsync("AB_GeneralForm/Form", _Form("FormName", "contact-info", "Fields", "FullName,*Email", "DisplayTemplate", "ContactInfo",
                    "ConfirmationModuleNumber", "30", "RequestorMandrillTemplate", "contact-thanks")).Result.Dispose();
                client.PostAsync("AB_GeneralForm/Submit", _Form("FullName", "Rhea Lind", "Email", "rhea@example.com")).Result.Dispose();
            }
            // AB_EmailNotifications.SiteHost of Web.config, not the host and port that the request was sent to
            Assert.Contains("home_url: http://127.0.0.1:8091/", _site.WaitForMail("template: contact-thanks"));
        }

        [Fact]
        public void Registration_mails_the_code_and_the_new_user_logs_on()
        {
            using (HttpClient client = _site.CreateClient())
            {
                Assert.Equal(HttpStatusCode.OK, client.GetAsync("Account/Register").Result.StatusCode);

                HttpResponseMessage response = client.PostAsync("Account/Register", _Form("ap_StageNumber", "0", "UserID", "jdoe",
                    "FullName", "John Doe", "CompanyName", "Acme", "Phone", "555-1234", "Email", "jdoe@example.com",
                    "ConfirmEmail", "jdoe@example.com")).Result;
                Assert.Contains("name=\"ap_UserSuppliedCode\"", response.Content.ReadAsStringAsync().Result);

                string verification = _site.WaitForMail("registration of user jdoe");
                Assert.Contains("Subject: Your registration code", verification);
                Assert.Contains("To: \"John Doe\" <jdoe@example.com>", verification);
                Assert.Contains("registration of user jdoe", verification);
                string code = Regex.Match(verification, @"Your registration code: <b>(\w{6})</b>").Groups[1].Value;
                Assert.Contains(_site.BaseAddress + "Account/Registration?code=" + code, verification);

                // The mailed link fills the code in; the second stage creates the account.
                Assert.Contains("value=\"" + code + "\"", client.GetAsync("Account/Registration?code=" + code).Result.Content.ReadAsStringAsync().Result);
                response = client.PostAsync("Account/Register", _Form("ap_StageNumber", "1", "ap_UserSuppliedCode", code,
                    "Password", "Secret123", "ConfirmPassword", "Secret123", "SecurityQuestion", "Pet?", "SecurityAnswer", "Rex")).Result;
                Assert.Equal("/Home/Index", response.RequestMessage.RequestUri.AbsolutePath);

                string confirmation = _site.WaitForMail("Subject: John Doe @ Acme User Registration Complete");
                Assert.Contains("Your user jdoe is registered.", confirmation);

                response = client.PostAsync("Home/Index", _Form("UserName", "jdoe", "Password", "Secret123")).Result;
                Assert.Equal("/Main", response.RequestMessage.RequestUri.AbsolutePath);
            }
        }

        [Fact]
        public void Login_forgot_password_mails_the_code_and_the_new_password_logs_on()
        {
            using (HttpClient client = _site.CreateClient())
            {
                client.GetAsync("Account/Register").Wait();
                client.PostAsync("Account/Register", _Form("ap_StageNumber", "0", "UserID", "jroe", "FullName", "Jane Roe", "CompanyName", "Acme",
                    "Phone", "555-1234", "Email", "jroe@example.com", "ConfirmEmail", "jroe@example.com")).Wait();
                string code = Regex.Match(_site.WaitForMail("registration of user jroe"), @"Your registration code: <b>(\w{6})</b>").Groups[1].Value;
                client.PostAsync("Account/Register", _Form("ap_StageNumber", "1", "ap_UserSuppliedCode", code,
                    "Password", "Secret123", "ConfirmPassword", "Secret123", "SecurityQuestion", "Pet?", "SecurityAnswer", "Rex")).Wait();

                Assert.Contains("Pet?", client.PostAsync("Login/ForgotPassword", _Form("ap_Stage", "0", "UserID", "jroe")).Result.Content.ReadAsStringAsync().Result);
                Assert.Contains("name=\"UserSuppliedCode\"", client.PostAsync("Login/ForgotPassword", _Form("ap_Stage", "1", "UserSecurityAnswer", "Rex")).Result.Content.ReadAsStringAsync().Result);
                string mail = _site.WaitForMail("password recovery for user jroe");
                Assert.Contains("To: \"Jane Roe\" <jroe@example.com>", mail);
                code = Regex.Match(mail, @"Your password recovery code: <b>(\w{6})</b>").Groups[1].Value;
                Assert.Contains(_site.BaseAddress + "Login/ForgotPassword?code=" + code, mail);

                // The mailed link takes the code; then the new password.
                Assert.Contains("name=\"ConfirmPassword\"", client.GetAsync("Login/ForgotPassword?code=" + code).Result.Content.ReadAsStringAsync().Result);
                Assert.Contains("Your password is changed.", client.PostAsync("Login/ForgotPassword", _Form("ap_Stage", "3", "Password", "Newer1234", "ConfirmPassword", "Newer1234")).Result.Content.ReadAsStringAsync().Result);

                HttpResponseMessage response = client.PostAsync("Home/Index", _Form("UserName", "jroe", "Password", "Newer1234")).Result;
                Assert.Equal("/Main", response.RequestMessage.RequestUri.AbsolutePath);
            }
        }

        [Fact]
        public void Registration_goes_on_once_the_mistake_is_corrected()
        {
            using (HttpClient client = _site.CreateClient())
            {
                client.GetAsync("Account/Register").Wait();
                string page = client.PostAsync("Account/Register", _Form("ap_StageNumber", "0", "UserID", "rfix", "FullName", "Rita Fix", "CompanyName", "",
                    "Phone", "555-1234", "Email", "rfix@example.com", "ConfirmEmail", "rfix@example.com")).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("<li>Company Name is required</li>", page);

                page = client.PostAsync("Account/Register", _Form("ap_StageNumber", "0", "UserID", "rfix", "FullName", "Rita Fix", "CompanyName", "Acme",
                    "Phone", "555-1234", "Email", "rfix@example.com", "ConfirmEmail", "rfix@example.com")).Result.Content.ReadAsStringAsync().Result;
                Assert.DoesNotContain("Company Name is required", page);
                Assert.Contains("name=\"ap_UserSuppliedCode\"", page);
                _site.WaitForMail("registration of user rfix");
            }
        }

        [Fact]
        public void Account_forgot_ID_gives_the_user_ID_after_the_mailed_code()
        {
            using (HttpClient client = _site.CreateClient())
            {
                client.GetAsync("Account/Register").Wait();
                client.PostAsync("Account/Register", _Form("ap_StageNumber", "0", "UserID", "kidd", "FullName", "Kim Idd", "CompanyName", "Acme",
                    "Phone", "555-1234", "Email", "kidd@example.com", "ConfirmEmail", "kidd@example.com")).Wait();
                string code = Regex.Match(_site.WaitForMail("registration of user kidd"), @"Your registration code: <b>(\w{6})</b>").Groups[1].Value;
                client.PostAsync("Account/Register", _Form("ap_StageNumber", "1", "ap_UserSuppliedCode", code,
                    "Password", "Secret123", "ConfirmPassword", "Secret123", "SecurityQuestion", "Pet?", "SecurityAnswer", "Rex")).Wait();

                client.GetAsync("Account/ForgotID").Wait();
                client.PostAsync("Account/ForgotID", _Form("ap_StageNumber", "0", "Email", "kidd@example.com")).Wait();
                code = Regex.Match(_site.WaitForMail("user ID recovery for Kim Idd"), @"Your user ID recovery code: <b>(\w{6})</b>").Groups[1].Value;
                string page = client.PostAsync("Account/ForgotID", _Form("ap_StageNumber", "1", "ap_UserSuppliedCode", code)).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("Your user ID is kidd.", page);
            }
        }

        [Fact]
        public void Twitter_sign_in_goes_to_the_stand_in_authorization_and_back_to_the_return_address()
        {
            // Redirects not followed: the authorization address is Twitter's, which the stand-in names but nothing serves here.
            using (var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = _site.BaseAddress })
            {
                client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Wait();
                HttpResponseMessage response = client.GetAsync("AB_SocialMedia/TwitterAuthorization?returnUrl=/Main").Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Match token = Regex.Match(response.Headers.Location.ToString(), @"^https://api\.twitter\.com/oauth/authorize\?oauth_token=(\w+)$");
                Assert.True(token.Success, response.Headers.Location.ToString());

                response = client.GetAsync("AB_SocialMedia/TwitterAuthorize?oauth_token=" + token.Groups[1].Value + "&oauth_verifier=4711").Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.Equal("/Main", new Uri(_site.BaseAddress, response.Headers.Location).AbsolutePath);
            }
        }

        // Here, not with the other CMS controllers (LibraryControllerTests), for the mail sink: a filled form is mailed (ContactFormModel.Submit).
        [Fact]
        public void The_contact_page_shows_its_content_and_form_takes_a_filled_form_and_refuses_one_without_an_email()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string page = _Page(client.GetAsync("Main?modulenum=31").Result);
                Assert.Contains("<p>Write to us with the form below.</p>", page);
                Assert.Contains("<form action=\"/Contact/Submit\" method=\"post\">", page);

                page = _Page(client.PostAsync("Contact/Submit", _Form("ap_ModuleNumber", "31", "Name", "Ann Lee", "Email", "", "Message", "Hello")).Result);
                Assert.Contains("<span class=\"field-validation-error\" data-valmsg-for=\"Email\" data-valmsg-replace=\"true\">The Email field is required.</span>", page);

                page = _Page(client.PostAsync("Contact/Submit", _Form("ap_ModuleNumber", "31", "Name", "Ann Lee", "Email", "ann@example.com", "Message", "Hello from Ann")).Result);
                Assert.Contains("<p class=\"formresult\">Thank you: your message was sent.</p>", page);
                Assert.Contains("To: \"Ann Lee\" <ann@example.com>", _site.WaitForMail("message: Hello from Ann"));
            }
        }
    }
}
