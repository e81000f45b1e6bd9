using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using NORSAVAN.JobMonitor.JobClasses;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsBusinessProcess;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using NORSAVAN.MonitorsDataEntity;
using NORSAVAN.Monitor.JobsEntityMonitor;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using SqlServerStandIn;
using Xunit;

namespace JobMonitor.Tests
{
    /// <summary>A job the monitor loads from this assembly by the job row's AssemblyURI/AssemblyClass.</summary>
    public class EchoJob : AB_IJobRunner
    {
        public string JobRunnerName { get { return "EchoJob"; } }

        public AB_TaskReturnArgs<string> Process(JobsEntity job, CancellationToken cancellationToken)
        {
            return new AB_TaskReturnArgs<string>("Echo: " + job.Parameters);
        }
    }

    /// <summary>A job that works until cancelled, waiting while paused.</summary>
    public class WaitJob : AB_IPausableJobRunner
    {
        public string JobRunnerName { get { return "WaitJob"; } }

        public AB_TaskReturnArgs<string> Process(JobsEntity job, AB_PauseToken pauseToken, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                pauseToken.WaitWhilePaused();
                Thread.Sleep(100);
            }
            return new AB_TaskReturnArgs<string>("Stopped: " + job.Parameters);
        }
    }

    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema, the ConnectionParms.config beside the
    /// assemblies pointed at it, and one job monitor built as Program._BuildAndStartJobMonitor builds it (short polls).
    /// </summary>
    public class MonitorFixture : IDisposable
    {
        public TdsServer Server { get; }
        public JobMonitorCore Monitor { get; }

        public MonitorFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "JobMonitorTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));
            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));

            Monitor = new JobMonitorCore("TESTMON", 500, 500, 2, "sa", "x", "127.0.0.1", "Accelerator");
            Monitor.JobManager = new AB_JobTaskManager();
            Monitor.JobListener = new AB_JobListener { PollingInterval = 500, FireUpdateEventIfNoItemsFound = true };
            Monitor.JobListener.SetCredentials("sa", "x");
            Monitor.ConfigListener = new AB_ConfigListener { PollingInterval = 500, FireUpdateEventIfNoItemsFound = true };
            Monitor.ConfigListener.SetCredentials("sa", "x");
            Monitor.Run(true);
        }

        public void Dispose()
        {
            Monitor.Dispose();
            Server.Dispose();
        }
    }

    public class JobMonitorTests : IClassFixture<MonitorFixture>
    {
        private readonly MonitorFixture _Fixture;

        public JobMonitorTests(MonitorFixture fixture)
        {
            _Fixture = fixture;
        }

        private static JobsEntity _AddJob(string name, string assemblyClass, AB_JobStatus status = AB_JobStatus.Runnable)
        {
            var job = new JobsEntity
            {
                Name = name, Status = status.ToString(), Parameters = name, AssemblyURI = typeof(EchoJob).Assembly.Location,
                AssemblyClass = assemblyClass, AssemblyCulture = "neutral", AssemblyVersion = "1.0.0.0"
            };
            AB_InsertReturnArgs inserted = new JobsBP().am_Insert(new AB_InsertInputArgs<JobsEntity>(job, "tester"));
            Assert.Equal("OK", inserted.ap_ReturnCode);
            return (JobsEntity)inserted.ap_OutputEntity;
        }

        /// <summary>Reads the job row until the monitor has finished it (or a minute passes).</summary>
        private static JobsEntity _WaitForEnd(JobsEntity job)
        {
            return _WaitFor(job, fetched => fetched.JobEndedDate.HasValue);
        }

        private static JobsEntity _WaitFor(JobsEntity job, Func<JobsEntity, bool> reached)
        {
            for (int i = 0; i < 120; i++)
            {
                var fetched = ((AB_FetchReturnArgs<JobsEntity>)new JobsBP().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }))).ap_FetchedEntity;
                if (reached(fetched)) return fetched;
                Thread.Sleep(500);
            }
            throw new TimeoutException("The monitor did not bring job " + job.JobID + " on");
        }

        /// <summary>A job command through the jobs view model, as the Jobs screens send it.</summary>
        private static void _Command(string commandID, JobsEntity job)
        {
            var result = new JobsVM().am_ProcessRequest(new AB_ProcessRequestInputArgs<JobsEntity>(CommandID: commandID, UserID: "sa", Password: "x", EntityToProcess: job));
            Assert.Equal("OK", result.ap_ReturnCode);
        }

        /// <summary>The job commands the jobs view model enables for the job selected alone in the list.</summary>
        private static List<string> _EnabledCommands(JobsEntity job)
        {
            var vm = new JobsVM();
            var enabled = new List<string>();
            vm.ae_RequestCommandStateChange += (sender, e) => { if (e.ap_CommandState.ap_IsEnabled == true) enabled.Add(e.ap_CommandState.ap_CommandID); };
            ((AB_IVisualStateManager)vm).am_CallSetUpVisualModelForSelection(
                new AB_VisualModelInitArgs(AB_ComponentRole.Browser, AB_ComponentLocation.MainBrowser, AB_RecordMode.View, null, AB_SelectionState.One), new List<JobsEntity> { job }, job);
            enabled.Sort();
            return enabled;
        }

        [Fact]
        public void Reset_is_offered_for_several_selected_jobs_only_when_all_of_them_have_ended()
        {
            Func<AB_JobStatus[], bool> resetEnabled = statuses =>
            {
                var jobs = new List<JobsEntity>();
                foreach (var status in statuses) jobs.Add(new JobsEntity { Status = status.ToString() });
                var vm = new JobsVM();
                bool enabled = false;
                vm.ae_RequestCommandStateChange += (sender, e) => { if (e.ap_CommandState.ap_CommandID == "RESETJOB") enabled = e.ap_CommandState.ap_IsEnabled == true; };
                ((AB_IVisualStateManager)vm).am_CallSetUpVisualModelForSelection(
                    new AB_VisualModelInitArgs(AB_ComponentRole.Browser, AB_ComponentLocation.MainBrowser, AB_RecordMode.View, null, AB_SelectionState.Multiple), jobs, jobs[0]);
                return enabled;
            };

            Assert.True(resetEnabled(new[] { AB_JobStatus.Completed, AB_JobStatus.Cancelled, AB_JobStatus.Error }));
            Assert.False(resetEnabled(new[] { AB_JobStatus.Completed, AB_JobStatus.Running }));
            Assert.False(resetEnabled(new[] { AB_JobStatus.Ready, AB_JobStatus.Waiting }));
        }

        [Fact]
        public void A_runnable_job_is_claimed_run_and_its_state_and_output_written_back()
        {
            JobsEntity job = _WaitForEnd(_AddJob("echo-me", typeof(EchoJob).FullName));

            Assert.Equal(AB_JobStatus.Completed.ToString(), job.Status);
            Assert.Equal("Echo: echo-me", job.JobOutput);
            Assert.NotNull(job.MonitorID);
            Assert.Equal("TESTMON", job.MonitorName);
            Assert.NotNull(job.JobStartedDate);
        }

        [Fact]
        public void A_job_whose_class_cannot_be_found_ends_in_error_with_the_exception_as_its_output()
        {
            JobsEntity job = _WaitForEnd(_AddJob("no-class", "JobMonitor.Tests.NoSuchJob"));

            Assert.Equal(AB_JobStatus.Error.ToString(), job.Status);
            Assert.Contains("System.ArgumentNullException", job.JobOutput);

            // the Jobs screens' list of finished jobs holds it
            var finished = (AB_SelectReturnArgs<JobsEntity>)new JobsVM().am_Select(new AB_SelectInputArgs<JobsEntity>("FWJM", AB_SearchMethods.InitialSearch, new JobsEntity(), new AB_Query(), 100) { ap_View = "FWJM_COMPLETE" });
            Assert.Contains(finished.ap_RecordSet, j => j.JobID == job.JobID);
        }

        [Fact]
        public void A_held_job_started_paused_and_cancelled_through_JobsVM_ends_Cancelled_with_the_commands_of_each_status()
        {
            // a new job held, as the Jobs detail adds it without "start immediately"
            JobsEntity job = _AddJob("wait-me", typeof(WaitJob).FullName, AB_JobStatus.Waiting);
            Assert.Equal(new[] { "CANCELJOB", "PERMDELETE", "STARTJOB" }, _EnabledCommands(job));

            _Command("STARTJOB", job);
            job = _WaitFor(job, j => j.Status == AB_JobStatus.Running.ToString());
            Assert.Equal(new[] { "CANCELJOB", "PAUSEJOB" }, _EnabledCommands(job));

            _Command("PAUSEJOB", job);
            job = _WaitFor(job, j => j.Status == AB_JobStatus.Paused.ToString());
            Assert.Equal(new[] { "CANCELJOB", "RESUMEJOB" }, _EnabledCommands(job));

            _Command("CANCELJOB", job);
            job = _WaitForEnd(job);
            Assert.Equal(AB_JobStatus.Cancelled.ToString(), job.Status);
            Assert.Equal("Stopped: wait-me", job.JobOutput);
            Assert.Contains("RESETJOB", _EnabledCommands(job));

            // the monitor holds no task, so CLOSEMONITOR (its listeners suspended) lets the program end
            for (int i = 0; i < 20 && _Fixture.Monitor.JobManager.Tasks.Count > 0; i++) Thread.Sleep(250);
            Assert.Empty(_Fixture.Monitor.JobManager.Tasks);
        }

        [Fact]
        public void Monitor_keeps_its_database_settings_and_a_restarted_listener_handles_each_poll_once()
        {
            Func<object, Type, int> handlers = (listener, type) =>
                ((Delegate)type.GetField("Update", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(listener))?.GetInvocationList().Length ?? 0;
            using (var monitor = new JobMonitorCore("RESTARTMON", 500, 500, 2, "sa", "x", "127.0.0.1", "Accelerator"))
            {
                Assert.Equal("127.0.0.1", monitor.DatabaseAddress);
                Assert.Equal("Accelerator", monitor.DatabaseCollection);

                // suspended listeners poll nothing
                monitor.JobListener = new AB_JobListener { PollingInterval = 500, SuspendPolling = true };
                monitor.ConfigListener = new AB_ConfigListener { PollingInterval = 500, SuspendPolling = true };
                monitor.StartJobListener();
                monitor.StartConfigListener();
                monitor.RestartJobListener();
                monitor.RestartJobListener();
                monitor.RestartConfigListener();
                monitor.RestartConfigListener();

                Assert.Equal(1, handlers(monitor.JobListener, typeof(AB_Listener<JobsEntity>)));
                Assert.Equal(2, handlers(monitor.ConfigListener, typeof(AB_Listener<MonitorsEntity>))); // update and cleanup
            }
        }
    }
}
