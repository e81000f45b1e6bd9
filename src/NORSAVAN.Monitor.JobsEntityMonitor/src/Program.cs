/*
 * Starts the job monitor either as a console program or as a Windows service, and both paths go
 * through Start. Start merges command-line switches, app settings and built-in defaults into
 * MonitorConsoleSettings. It then builds a JobMonitorCore with a task manager and two credentialed
 * listeners and runs it. The static _JobMonitorCore and _IsRunning fields are shared by the
 * console wait loop, the 10-second exit-check timer and the service's OnStop. When the core's
 * status is no longer zero, the timer disposes the core and ends the process.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobMonitor.JobClasses;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataEntity;
using System;
using System.Configuration;
using System.Linq;
using System.ServiceProcess;
using System.Timers;

namespace NORSAVAN.Monitor.JobsEntityMonitor
{
	public enum JobsMonitorCoreStatus
	{
		Active,
		Finished,
		/// <summary>
		/// Running and Stopped are aliases that share the values of Active (0) and Finished (1).
		/// </summary>
		Running = Active,
		Stopped = Finished
	}

	internal class Program
	{
		/// <summary>
		/// Set only when _BuildAndStartJobMonitor gets past its credential checks, so it stays null
		/// if those checks fail.
		/// </summary>
		private static JobMonitorCore _JobMonitorCore;

		/// <summary>
		/// Becomes true only after the core has been told to run, and the interactive wait loop
		/// keeps going only while it is true.
		/// </summary>
		private static bool _IsRunning = false;
		public const string ServiceName = "NORSAVAN.JobMonitor.JobsEntityMonitor";

		private static void Main(string[] args)
		{
			if (Environment.UserInteractive)
			{
				Helpers.LogMessage("Job Monitor is starting as a console application.", AB_LogLevel.Info);
				Start(args);
				// The loop body runs once before the test, so with a failed startup the console
				// waits one 10-second sleep and then exits.
				do
				{
					System.Threading.Thread.Sleep(10000);
				}
				while (_IsRunning);
				Helpers.LogMessage("Job Monitor has Closed and is no longer running interactively.", AB_LogLevel.Info);
			}
			else
			{
				Helpers.LogMessage("Job Monitor is starting as a service.", AB_LogLevel.Info);
				// Points relative paths at the executable's folder rather than the service
				// process's default working directory.
				System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
				Helpers.LogMessage("Job Monitor current execution directory set to " + System.IO.Directory.GetCurrentDirectory() + ".", AB_LogLevel.Info);
				using (var service = new Service())
					ServiceBase.Run(service);
				Helpers.LogMessage("Job Monitor has Closed and is no longer running as a service.", AB_LogLevel.Info);
			}
		}

		private static void Start(string[] args)
		{
			MonitorConsoleSettings settings = _ParseConfigurationAndCommandArgs(args);
			_BuildAndStartJobMonitor(settings);
			// The timer polls every 10 seconds on a thread-pool thread, so shutdown is noticed up
			// to 10 seconds late.
			Timer ApplicationExitCheckTimer = new Timer(10000);
			ApplicationExitCheckTimer.Elapsed += ApplicationExitCheckTimer_Elapsed;
			ApplicationExitCheckTimer.Start();
		}

		private static void ApplicationExitCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// A missing core, for example after a credential failure, is treated the same as a
			// stopped one: any nonzero InnerStatus ends the process.
			if (_JobMonitorCore == null || _JobMonitorCore.InnerStatus != 0)
			{
				if (_JobMonitorCore != null)
				{
					_JobMonitorCore.Dispose();
				}
				Helpers.LogMessage("Job Monitor Stopped by Accelerator Monitor UX Command", AB_LogLevel.Info);
				Environment.Exit(0);
				_IsRunning = false;
			}
		}

		private static MonitorConsoleSettings _ParseConfigurationAndCommandArgs(string[] args)
		{
			InfoLogger.Log("Startup - Parsing Configuration and Command Arguments", AB_LogLevel.Info);
			// Looks for the first argument that starts with the switch, adding a leading dash if
			// needed, so "cpoll" matches "-cpoll:5000". Because this is a prefix match, "max"
			// would also match "-maximum:3".
			Func<string, string> getArg = s => args.FirstOrDefault<string>(arg => arg.StartsWith(s.StartsWith("-") ? s : ("-" + s)));
			Predicate<string> argExists = s => getArg(s) != null;

			// Splits on ':', and only the second part is used. For "-monitorname:a:b" the value is
			// "a", and a bare "-monitorname" gives null.
			Func<string, string[]> getArgParts = s => argExists(s) ? getArg(s).Split(':') : null;
			Func<string, string> getCommandArg = s =>
			{
				var arg = getArgParts(s);
				return arg != null && arg.Length >= 2 ? arg[1] : null;
			};
			Func<string, int?> getCommandArgAsInt = s =>
			{
				var arg = getCommandArg(s);
				// A value that does not parse as an integer turns into null, so the lookup falls
				// through to the next source instead of failing.
				return arg != null && int.TryParse(arg, out int intArg) ? intArg : (int?)null;
			};
			Func<string, string> safelyLookupConfigurationValue = key =>
			{
				try
				{
					return ConfigurationManager.AppSettings[key];
				}
				catch
				{
					return null;
				}
			};
			Func<string, int?> safelyLookupConfigurationValueAsInt = key =>
			{
				var arg = safelyLookupConfigurationValue(key);
				return arg != null && int.TryParse(arg, out int intArg) ? intArg : (int?)null;
			};

			var d_DB_USERNAME = safelyLookupConfigurationValue("Authentication.Username");
			var d_DB_PASSWORD = safelyLookupConfigurationValue("Authentication.Password");
			var d_DB_ADDRESS = safelyLookupConfigurationValue("Authentication.DatabaseAddress");
			var d_DB_COLLECTION = safelyLookupConfigurationValue("Authentication.DatabaseCollection");
			var d_MASTER_MONITOR_NAME = getCommandArg("mastermonitorname") ?? safelyLookupConfigurationValue("JobMonitor.MasterMonitorName");
			var d_MONITOR_NAME = getCommandArg("monitorname") ?? safelyLookupConfigurationValue("JobMonitor.MonitorName");
			// Precedence is command switch, then app setting, then the Statics default. For
			// example, "-cpoll:abc" with no config entry resolves to
			// AB_LISTENER_DEFAULT_POLLING_INTERVAL.
			var d_configListenerPollingInterval = getCommandArgAsInt("cpoll") ?? safelyLookupConfigurationValueAsInt("JobMonitor.ConfigurationPoll") ?? Statics.AB_LISTENER_DEFAULT_POLLING_INTERVAL;
			var d_jobListenerPollingInterval = getCommandArgAsInt("jpoll") ?? safelyLookupConfigurationValueAsInt("JobMonitor.JobPoll") ?? Statics.AB_JOB_MONITOR_UPDATE_RATE;
			var d_maxJobs = getCommandArgAsInt("max") ?? safelyLookupConfigurationValueAsInt("JobMonitor.MaximumJobs") ?? Statics.AB_JOB_MANAGER_TASK_LIMIT;

			// Needs only the switch to be present, so "-silent" or "-silent:x" both set it.
			var d_isSilent = argExists("silent");

			InfoLogger.Log("Startup - Config Setting: DB_Username = " + d_DB_USERNAME, AB_LogLevel.Debug);
			// Logs only whether a password exists, never its value.
			InfoLogger.Log("Startup - Config Setting: DB_Password = " + (string.IsNullOrEmpty(d_DB_PASSWORD) ? string.Empty : "********"), AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: DB_Address (Unused) = " + d_DB_ADDRESS, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: DB_Collection (Unused) = " + d_DB_COLLECTION, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: Monitor_Name = " + d_MONITOR_NAME, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: Master_Monitor_Name = " + d_MASTER_MONITOR_NAME, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: Configuration Polling Interval = " + d_configListenerPollingInterval, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: Job Polling Interval = " + d_jobListenerPollingInterval, AB_LogLevel.Debug);
			InfoLogger.Log("Startup - Config Setting: Maximum Jobs = " + d_maxJobs, AB_LogLevel.Debug);

			return new MonitorConsoleSettings(
				d_MONITOR_NAME, d_configListenerPollingInterval, d_jobListenerPollingInterval, d_maxJobs,
				d_DB_USERNAME, d_DB_PASSWORD, d_DB_ADDRESS, d_DB_COLLECTION, d_isSilent
			);
		}

		private static void _BuildAndStartJobMonitor(MonitorConsoleSettings settings)
		{
			// Returns without building the core. The exit-check timer started afterwards then
			// finds _JobMonitorCore null and ends the process.
			if (string.IsNullOrWhiteSpace(settings.DatabaseUsername))
			{
				InfoLogger.Log(NORSAVAN.JobMonitorShared.Properties.MessageResource.CONFIG_MISSINGUSERNAME, AB_LogLevel.Fatal);
				return;
			}
			if (string.IsNullOrWhiteSpace(settings.DatabasePassword))
			{
				InfoLogger.Log(NORSAVAN.JobMonitorShared.Properties.MessageResource.CONFIG_MISSINGPASSWORD, AB_LogLevel.Fatal);
				return;
			}

			// Random.Next(1000, 9999) gives 1000–9998, and "X2" formats it as hex, so 1000 becomes
			// "mon_3E8".
			if (string.IsNullOrWhiteSpace(settings.MonitorName))
				settings.MonitorName = "mon_" + Helper.Random.Next(1000, 9999).ToString("X2");

			_JobMonitorCore = new JobMonitorCore(
				settings.MonitorName, settings.ConfigPollingInterval, settings.JobPollingInterval, settings.ThreadLimit,
				settings.DatabaseUsername, settings.DatabasePassword, settings.DatabaseAddress, settings.DatabaseCollection
			);

			////Job Manager///////////////
			_JobMonitorCore.JobManager = new AB_JobTaskManager();

			////Job Listener//////////////
			_JobMonitorCore.JobListener = new AB_JobListener()
			{
				PollingInterval = _JobMonitorCore.MonitorMetadata.JobPollingInterval ?? settings.JobPollingInterval,
				FireUpdateEventIfNoItemsFound = true
			};
			// Each listener gets the database credentials separately from the core's constructor.
			_JobMonitorCore.JobListener.SetCredentials(settings.DatabaseUsername, settings.DatabasePassword);

			////Config Listener///////////
			_JobMonitorCore.ConfigListener = new AB_ConfigListener()
			{
				PollingInterval = _JobMonitorCore.MonitorMetadata.ConfigurationPollingInterval ?? settings.ConfigPollingInterval,
				FireUpdateEventIfNoItemsFound = true

			};
			_JobMonitorCore.ConfigListener.SetCredentials(settings.DatabaseUsername, settings.DatabasePassword);

			/////Start//////////////////
			_JobMonitorCore.Run(settings.RunSilently);

			// Set last, so the console loop only keeps waiting once Run has been called.
			_IsRunning = true;
		}

		public class Service : ServiceBase
		{
			public Service()
			{
				ServiceName = Program.ServiceName;
			}

			/// <summary>
			/// Service start arguments go through the same parsing as console arguments.
			/// </summary>
			protected override void OnStart(string[] args)
			{
				Helpers.LogMessage("Job Monitor Service Start Requested", AB_LogLevel.Info);
				Start(args);
			}

			protected override void OnStop()
			{
				Helpers.LogMessage("Job Monitor Service Stop Requested", AB_LogLevel.Info);
				if (_JobMonitorCore != null)
				{
					// Sends FinishAndClose before Dispose so the core gets the close command while
					// it still exists.
					_JobMonitorCore.ProcessMonitorCommand(AB_MonitorCommand.FinishAndClose);
					_JobMonitorCore.Dispose();
					Helpers.LogMessage("Job Monitor Service Issued command FinishAndClose.", AB_LogLevel.Info);
				}
			}
		}
	}
}
