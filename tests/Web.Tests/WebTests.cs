using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using NORSAVAN.AcceleratorShared.Properties;
using SqlServerStandIn;
using Xunit;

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
    }
}
