using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;
using SqlServerStandIn;
using Xunit;
using static Web.Tests.CrudTests;

namespace Web.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port; a copy of the example site (web/Site with its bin) pointed at
    /// it, served by the site's host program (web/SiteHost, under Mono) on another free port.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        private readonly TdsServer _server;
        private readonly Process _host;
        private readonly string _root;

        public Uri BaseAddress { get; }

        /// <summary>The port of the site's SQL Server stand-in (for records a test makes in process).</summary>
        public int SqlServerPort => _server.Port;

        public SiteFixture() : this(null) { }

        /// <param name="prepareCopy">Called with the copy's root before the host starts (e.g. to point a setting elsewhere).</param>
        protected SiteFixture(Action<string> prepareCopy)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            _server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "WebTests-" + Guid.NewGuid().ToString("N") + ".db"));
            _server.Start(Path.Combine(baseDirectory, "Accelerator.sql"));

            string site = baseDirectory;
            while (!File.Exists(Path.Combine(site, "web", "Site", "Web.config"))) site = Path.GetDirectoryName(site);
            site = Path.Combine(site, "web", "Site");

            _root = Path.Combine(Path.GetTempPath(), "WebTests-site-" + Guid.NewGuid().ToString("N"));
            _Copy(site, _root);
            string config = Path.Combine(_root, "bin", "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + _server.Port));
            prepareCopy?.Invoke(_root);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseAddress = new Uri("http://127.0.0.1:" + port + "/");

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(_root, "bin", "SiteHost.exe") + "\" --port " + port + " --root \"" + _root + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.ErrorDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
            _host.BeginErrorReadLine();

            for (int i = 0; ; i++)
            {
                try { using (var client = new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) when (i < 100 && !_host.HasExited) { Thread.Sleep(300); }
            }
        }

        private static void _Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "obj" && Path.GetFileName(dir) != "Controllers") _Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public HttpClient CreateClient()
        {
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = BaseAddress, Timeout = TimeSpan.FromMinutes(5) };
        }

        public void Dispose()
        {
            if (!_host.HasExited) _host.Kill();
            _host.WaitForExit();
            _server.Dispose();
            Directory.Delete(_root, true);
        }
    }

    public class WebTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture _site;

        public WebTests(SiteFixture site)
        {
            _site = site;
        }

        private static FormUrlEncodedContent _LogOn(string user, string password)
        {
            return new FormUrlEncodedContent(new Dictionary<string, string> { { "UserName", user }, { "Password", password } });
        }

        [Fact]
        public void Logon_leads_to_the_navigator_with_the_Jobs_module()
        {
            using (HttpClient client = _site.CreateClient())
            {
                HttpResponseMessage response = client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result;
                string page = response.Content.ReadAsStringAsync().Result;

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("/Main", response.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("id=\"Nav_Section\"", page);
                Assert.Contains("<li data-name=\"Jobs\">", page);
                Assert.Contains("data-modulenamespace=\"Jobs\"", page);
            }
        }

        [Fact]
        public void Logon_with_a_wrong_password_returns_the_logon_form_with_the_message()
        {
            using (HttpClient client = _site.CreateClient())
            {
                HttpResponseMessage response = client.PostAsync("Home/Index", _LogOn("ADMIN", "wrong")).Result;
                string page = response.Content.ReadAsStringAsync().Result;

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("/Home/Index", response.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("<form action=\"/Home/Index\" method=\"post\">", page);
                Assert.Contains(MessageResource.InvalidUsernameOrPassword, page);
            }
        }

        // /Main?modulenum=N for each module of the navigator; a module whose namespace has no controller says so (_ModuleControllerMissing).
        [Fact]
        public void Every_module_of_the_navigator_answers_its_page_through_Main()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string navigator = _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                var modules = Regex.Matches(navigator, "href=\"/Main\\?modulenum=(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
                Assert.True(modules.Count >= 65, modules.Count + " modules");
                foreach (string module in modules)
                {
                    HttpResponseMessage response = client.GetAsync("Main?modulenum=" + module).Result;
                    Assert.True(response.StatusCode == HttpStatusCode.OK, "module " + module + ": " + response.StatusCode);
                    Assert.Contains("id=\"browserbody\"", response.Content.ReadAsStringAsync().Result);
                }
                Assert.Contains("Framework Authority (module 2) has no web controller (FrameworkAuthController)", _Page(client.GetAsync("Main?modulenum=2").Result));
            }
        }

        // The static page module (30) through Main (_StaticWebContentDisplay).
        [Fact]
        public void The_static_page_module_shows_its_content_through_Main()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                Assert.Matches("<article data-modulenum=\"30\">\\s*<h1>About Us</h1>\\s*<p>We build the Accelerator.</p>", _Page(client.GetAsync("Main?modulenum=30").Result));
            }
        }

        // Listings (an events module) through Main (_ListingDisplay): a grid in GridList, a card a record (_EventListItem) in BlockList.
        [Fact]
        public void The_listing_module_shows_its_listing_through_Main()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                Assert.Contains("<td>Open day</td><td>Main hall</td>", _Page(client.GetAsync("Main?modulenum=90000362&style=GridList").Result));
                string cards = _Page(client.GetAsync("Main?modulenum=90000362&style=BlockList").Result);
                Assert.Contains("<article class=\"listingitem event\" data-record_unique_key=\"ListingId=3a0c1f10-0005-4000-8000-000000000030\">", cards);
                Assert.Matches(">Open day</a></h2>\\s*<p class=\"when\">[^<]*2027</p>\\s*<p class=\"where\">Main hall", cards);
            }
        }

        // On Attachments, the BlockList and GridList links and the sort selector's address show Attachments in that style.
        [Fact]
        public void The_style_links_and_the_sort_address_of_Attachments_show_Attachments_in_that_style()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                string page = _Page(client.GetAsync("Main?modulenum=90000316").Result);
                foreach (string style in new[] { "BlockList", "GridList" })
                {
                    string href = WebUtility.HtmlDecode(Regex.Match(page, "<a data-style=\"" + style + "\" href=\"/([^\"]+)\"").Groups[1].Value);
                    string shown = _Page(client.GetAsync(href).Result);
                    string sorted = _Page(client.GetAsync(WebUtility.HtmlDecode(Regex.Match(shown, "<select name=\"sortby\" data-href=\"/([^\"]+)\"").Groups[1].Value)).Result);
                    foreach (string shownPage in new[] { shown, sorted })
                    {
                        Assert.Contains("<tr data-record_unique_key=\"AttachmentID=1\"><td>Run log</td>", shownPage);
                        Assert.Contains("<select name=\"sortby\" data-href=\"/Main?modulenum=90000316&amp;style=" + style + "\">", shownPage);
                    }
                }
            }
        }

        // The login controller (AB_LoginController, the site's LoginController): its logon form logs ADMIN on.
        [Fact]
        public void The_login_controller_shows_the_logon_form_and_logs_ADMIN_on()
        {
            using (HttpClient client = _site.CreateClient())
            {
                Assert.Contains("<form action=\"/Login/Index\" method=\"post\">", _Page(client.GetAsync("Login").Result));
                Assert.Contains("<form action=\"/Login/Index\" method=\"post\">", _Page(client.GetAsync("Login/Login").Result));
                HttpResponseMessage response = client.PostAsync("Login/Index", _LogOn("ADMIN", "admin")).Result;
                Assert.Contains("id=\"Nav_Section\"", _Page(response));
                Assert.Equal("/Main", response.RequestMessage.RequestUri.AbsolutePath);
            }
        }

        // The login controller's registration form.
        [Fact]
        public void The_login_controller_shows_the_registration_form()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string page = _Page(client.GetAsync("Login/Register").Result);
                Assert.Contains("<form action=\"/Login/Register\" method=\"post\">", page);
                Assert.Contains("name=\"UserID\"", page);
                Assert.Contains("name=\"ConfirmPassword\"", page);
            }
        }

        // The home controller is a login controller (AB_HomeController): its Login shows the logon form.
        [Fact]
        public void The_home_controllers_Login_shows_the_logon_form()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string page = _Page(client.GetAsync("Home/Login").Result);
                Assert.Contains("<form action=\"/Home/Index\" method=\"post\">", page);
                Assert.Contains("name=\"Password\"", page);
            }
        }

        // A record made in process through its JA view model (BP -> DAL), as a detail screen saves it, in the site's database.
        private T _CreateInSiteDatabase<T, TVM>(T entity) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectionParms.config"); // beside the DataController's CodeBase
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + _site.SqlServerPort));
            AB_InsertReturnArgs result = new TVM().am_Insert(new AB_InsertInputArgs<T>(entity, "tester"));
            Assert.True(result.ap_ReturnCode == "OK", string.Join("; ", result.ap_Messages.Select(m => m.Text)));
            return (T)result.ap_OutputEntity;
        }

        // The applicant's required fields as ApplicantForm posts them, and the caller's own fields.
        private static FormUrlEncodedContent _ApplicantForm(params string[] more)
        {
            return _Form(new[] { "Applicant.FirstName", "Grace", "Applicant.LastName", "Hopper", "Applicant.EmailAddress", "grace@example.org", "Applicant.AddressLine1", "3 Pine St",
                "Applicant.City", "Lakewood", "Applicant.State", "CO", "Applicant.ZipCode", "80226", "Applicant.PhoneNumber", "555-0142", "Applicant.EmploymentType", "Part time",
                "Applicant.IsPreviousEmployee", "false", "Applicant.HasRelativesEmployedByUs", "false", "Applicant.HasFriendsEmployedByUs", "false", "Applicant.IsAbleToTravel", "true",
                "Applicant.IsAuthorizedToWorkInUS", "true", "Applicant.HasCDLLicense", "false", "Applicant.IsCurrentlyEmployed", "false", "Applicant.IsCurrentlyLayedOff", "false" }.Concat(more).ToArray());
        }

        // Employment opportunities (EmploymentOpportunitiesController, module 40): a job post of one's own is listed and
        // shown; an applicant made with ApplicantForm applies through JobApplication; CompletedJobApplication prints the application.
        [Fact]
        public void A_job_post_is_shown_an_applicant_applies_and_the_application_is_printed()
        {
            var location = _CreateInSiteDatabase<JA_JobPostLocationEntity, JA_JobPostLocationVM>(new JA_JobPostLocationEntity { Location = "Lakewood", LocationAddress = "9 Oak Ave" });
            var job = _CreateInSiteDatabase<JA_JobEntity, JA_JobVM>(new JA_JobEntity { Title = "Night Porter", Department = "Facilities", Description = "Keeps the wards moving" });
            string id = _CreateInSiteDatabase<JA_JobPostEntity, JA_JobPostVM>(new JA_JobPostEntity
            {
                JobId = job.JobId, JobPostLocationId = location.JobPostLocationId,
                InternalPostDateTime = DateTime.Today.AddDays(-2), ExternalPostDateTime = DateTime.Today.AddDays(-1), PostEndDateTime = DateTime.Today.AddDays(30)
            }).JobPostId.ToString();

            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                Assert.Contains("href=\"/Main?modulenum=40\"", _Page(client.GetAsync("Main").Result));
                Assert.Contains("<li><a href=\"/EmploymentOpportunities/Job?id=" + id + "\">Night Porter, Lakewood</a></li>", _Xhr(client, "EmploymentOpportunities/Index?modulenum=40"));

                string post = _Page(client.GetAsync("EmploymentOpportunities/Job?id=" + id).Result);
                Assert.Contains("<h1>Night Porter</h1>", post);
                Assert.Contains("<dt>Location</dt><dd>Lakewood 9 Oak Ave</dd>", post);

                // Apply: with no applicant yet, JobApplication sends to ApplicantForm; the applicant saved there goes on to the application.
                HttpResponseMessage toForm = client.GetAsync("EmploymentOpportunities/JobApplication?id=" + id).Result;
                Assert.Equal("/EmploymentOpportunities/ApplicantForm", toForm.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("<h1>Apply for Night Porter</h1>", _Page(toForm));
                string saved = _Page(client.PostAsync("EmploymentOpportunities/ApplicantForm", _ApplicantForm("ReturnToJobPostId", id)).Result);
                Assert.Contains("Applicant Information Saved.", saved);
                Assert.Contains("<a href=\"/EmploymentOpportunities/JobApplication?id=" + id + "\">Continue to the application</a>", saved);
                Assert.Contains("<h1>Apply for Night Porter, Lakewood</h1>", _Page(client.GetAsync("EmploymentOpportunities/JobApplication?id=" + id).Result));

                HttpResponseMessage applied = client.PostAsync("EmploymentOpportunities/JobApplication", _Form("JobPostID", id, "JobApplication.HasAppliedPreviously", "false",
                    "JobApplication.AvailableStartDate", DateTime.Today.AddDays(14).ToString("yyyy-MM-dd"), "JobApplication.DesiredSalary", "52000", "IsEEOFilledOut", "N",
                    "JobApplication.Signature", "G. Hopper", "JobApplication.SignatureDate", DateTime.Today.ToString("yyyy-MM-dd"))).Result;
                Assert.Equal("/EmploymentOpportunities/Job", applied.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("<p>Thank your for your application.</p>", _Page(applied));

                string printed = _Page(client.GetAsync("EmploymentOpportunities/CompletedJobApplication").Result);
                Assert.Contains("<h1>Job application: Night Porter, Lakewood</h1>", printed);
                Assert.Contains("<dt>Email</dt><dd>grace@example.org</dd>", printed);
                Assert.Contains("<dt>Desired salary</dt><dd>52000</dd>", printed);
                Assert.Contains("<dt>Signature</dt><dd>G. Hopper</dd>", printed);
            }
        }

        // ApplicantForm's UploadControl: a file posted to Upload joins the applicant saved with the form, is listed, and its Delete removes it.
        [Fact]
        public void An_applicants_file_is_uploaded_with_the_form_listed_and_deleted()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                Assert.Contains("<form action=\"/EmploymentOpportunities/Upload\" method=\"post\" enctype=\"multipart/form-data\">", _Page(client.GetAsync("EmploymentOpportunities/ApplicantForm").Result));
                Assert.Contains("\"name\":\"resume.txt\"", _Page(client.PostAsync("EmploymentOpportunities/Upload", new MultipartFormDataContent { { new StringContent("Ada's resume"), "files", "resume.txt" } }).Result));
                string saved = _Page(client.PostAsync("EmploymentOpportunities/ApplicantForm", _ApplicantForm()).Result);
                string id = Regex.Match(saved, "<li>resume.txt <form action=\"/EmploymentOpportunities/Delete\" method=\"post\"><input type=\"hidden\" name=\"attachmentID\" value=\"(\\d+)\" />").Groups[1].Value;
                Assert.NotEqual("", id);
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(client.PostAsync("EmploymentOpportunities/Delete", _Form("attachmentID", id)).Result));
                Assert.DoesNotContain("resume.txt", _Page(client.GetAsync("EmploymentOpportunities/ApplicantForm").Result));
            }
        }

        // ExpBarSearch's form shows each session's own saved filters (its output cache key never repeats).
        [Fact]
        public void ExpBarSearch_shows_each_session_its_own_search()
        {
            using (HttpClient first = _site.CreateClient())
            using (HttpClient second = _site.CreateClient())
            {
                _Page(first.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                _Page(second.PostAsync("Home/Index", _LogOn("ADMIN", "admin")).Result);
                _Page(first.PostAsync("Jobs/ExpBarPerformSearch/1", _Form("Name", "Vault-Sync", "btn.search", "Search")).Result);
                Assert.Contains("<input name=\"Name\" value=\"Vault-Sync\" />", _Page(first.GetAsync("Jobs/ExpBarSearch?modulenum=1").Result));
                Assert.Contains("<input name=\"Name\" />", _Page(second.GetAsync("Jobs/ExpBarSearch?modulenum=1").Result));
                _Page(second.PostAsync("Jobs/ExpBarPerformSearch/1", _Form("Name", "Ledger-Close", "btn.search", "Search")).Result);
                Assert.Contains("<input name=\"Name\" value=\"Ledger-Close\" />", _Page(second.GetAsync("Jobs/ExpBarSearch?modulenum=1").Result));
            }
        }
    }
}
