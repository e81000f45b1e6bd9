using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using OBMERA.CF.BuildToolScheduler;
using Xunit;
using Xunit.Abstractions;

namespace BuildTools.Tests
{
    public class BuildToolSchedulerTests
    {
        readonly ITestOutputHelper output;
        public BuildToolSchedulerTests(ITestOutputHelper output) { this.output = output; }

        static void Run(string file, string arguments, string workDir)
        {
            var p = Process.Start(new ProcessStartInfo(file, arguments) { WorkingDirectory = workDir, UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        static string Project(bool fails)
        {
            return "<Project><Target Name=\"Build\">" + (fails ? "<Error Text=\"broken\" />" : "<Message Text=\"built\" />") + "</Target></Project>";
        }

        [Fact]
        public void RunAppLogic_UpdatesFromSvnBuildsEachProjectAndMailsTheReport()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bts" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;

            // A repository with App (builds) and Lib (fails); the build machine checks it out; then App is broken
            // and Lib mended in the repository, so the results show whether the scheduler updated before building.
            Run("svnadmin", "create repo", dir);
            Run("svn", "checkout -q file://" + dir + "/repo work", dir);
            Directory.CreateDirectory(Path.Combine(dir, "work", "App"));
            Directory.CreateDirectory(Path.Combine(dir, "work", "Lib"));
            File.WriteAllText(Path.Combine(dir, "work", "App", "App.csproj"), Project(false));
            File.WriteAllText(Path.Combine(dir, "work", "Lib", "Lib.csproj"), Project(true));
            Run("svn", "add -q App Lib", Path.Combine(dir, "work"));
            Run("svn", "commit -q -m first", Path.Combine(dir, "work"));
            Run("svn", "checkout -q file://" + dir + "/repo build", dir);
            File.WriteAllText(Path.Combine(dir, "work", "App", "App.csproj"), Project(true));
            File.WriteAllText(Path.Combine(dir, "work", "Lib", "Lib.csproj"), Project(false));
            Run("svn", "commit -q -m second", Path.Combine(dir, "work"));

            string app = Path.Combine(dir, "build", "App", "App.csproj"), lib = Path.Combine(dir, "build", "Lib", "Lib.csproj");
            File.WriteAllText(Path.Combine(dir, "config.txt"), app + Environment.NewLine + lib + Environment.NewLine);

            // A local SMTP sink takes the report.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var sink = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + port) { UseShellExecute = false, RedirectStandardOutput = true });
            var mail = new StringBuilder();
            sink.OutputDataReceived += (s, e) => { lock (mail) mail.AppendLine(e.Data); };
            sink.BeginOutputReadLine();
            string cwd = Environment.CurrentDirectory;
            try
            {
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                }

                OBMERA.CF.BuildToolScheduler.Properties.Settings.Default.TortoiseProcPath = Path.Combine(bin, "TortoiseProc.exe");
                OBMERA.CF.BuildTool.Properties.Settings.Default.MSBuildPath = Path.Combine(bin, "MSBuild.exe");
                OBMERA.CF.BuildToolScheduler.Properties.Settings.Default.SmtpHost = "127.0.0.1";
                OBMERA.CF.BuildToolScheduler.Properties.Settings.Default.SmtpPort = port;
                OBMERA.CF.BuildToolScheduler.Properties.Settings.Default.SmtpEnableSsl = false;
                Environment.CurrentDirectory = dir;

                new BuildToolSchedulerBP().RunAppLogic();

                for (int i = 0; i < 100 && !mail.ToString().Contains("END MESSAGE"); i++) Thread.Sleep(100);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                sink.Kill();
            }

            string report = mail.ToString();
            output.WriteLine(report);
            Assert.Contains("here is the daily build report", report);
            Assert.Matches(Regex.Escape("Building " + app + " - ") + @"\s+Failed", report);
            Assert.Matches(Regex.Escape("Building " + lib + " - ") + @"\s+Succeeded", report);
            Directory.Delete(dir, true);
        }
    }
}
