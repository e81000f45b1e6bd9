using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using NORSAVAN.JobMonitor.JobClasses;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsBusinessProcess;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.Monitor.JobsEntityMonitor;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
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
        public JobMonitorTests(MonitorFixture fixture)
        {
        }

        private static JobsEntity _AddJob(string name, string assemblyClass)
        {
            var job = new JobsEntity
            {
                Name = name, Status = AB_JobStatus.Runnable.ToString(), Parameters = name, AssemblyURI = typeof(EchoJob).Assembly.Location,
                AssemblyClass = assemblyClass, AssemblyCulture = "neutral", AssemblyVersion = "1.0.0.0"
            };
            AB_InsertReturnArgs inserted = new JobsBP().am_Insert(new AB_InsertInputArgs<JobsEntity>(job, "tester"));
            Assert.Equal("OK", inserted.ap_ReturnCode);
            return (JobsEntity)inserted.ap_OutputEntity;
        }

        /// <summary>Reads the job row until the monitor has finished it (or a minute passes).</summary>
        private static JobsEntity _WaitForEnd(JobsEntity job)
        {
            for (int i = 0; i < 120; i++)
            {
                var fetched = ((AB_FetchReturnArgs<JobsEntity>)new JobsBP().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }))).ap_FetchedEntity;
                if (fetched.JobEndedDate.HasValue) return fetched;
                Thread.Sleep(500);
            }
            throw new TimeoutException("The monitor did not finish job " + job.JobID);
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
        }
    }
}
