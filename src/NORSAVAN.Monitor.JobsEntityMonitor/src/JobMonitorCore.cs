/*
 * Runs one job monitor: it registers itself and keeps its settings in step through a polling
 * config listener, and it claims, starts and steers jobs through a polling job listener. Both
 * listeners run as pausable tasks and raise Update events. The handlers send every database action
 * through view-model objects, passing the stored username and password. The config handler must
 * set MonitorMetadata.MonitorID before the job handler can do useful work, because the job handler
 * reads that ID with .Value. Run therefore starts the config listener, waits, and only then starts
 * the job listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.MonitorsDataEntity;
using NORSAVAN.MonitorsViewModel;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using NORSAVAN.JobMonitor.JobClasses;
using NORSAVAN.JobMonitorShared;

namespace NORSAVAN.Monitor.JobsEntityMonitor
{
	public class JobMonitorCore : IDisposable
	{
		/// <summary>
		/// Only fills in the metadata and credentials. MonitorID stays unset until the first config
		/// poll inserts the monitor row. JobListener, ConfigListener and JobManager must be
		/// assigned from outside before Run is called.
		/// </summary>
		public JobMonitorCore(string monitorName, int configUpdateRate, int jobUpdateRate, int threadLimit, string dbUsername, string dbPassword, string dbAddress, string dbCollection)
		{
			this.MonitorMetadata = new MonitorsEntity();
			this.MonitorMetadata.MonitorName = monitorName;
			this.MonitorMetadata.Status = AB_MonitorStatus.Running.ToString();
			this.MonitorMetadata.JobPollingInterval = jobUpdateRate;
			this.MonitorMetadata.ConfigurationPollingInterval = configUpdateRate;
			// The heartbeat interval is five config polls long. For example, a config rate of 1000
			// gives a heartbeat interval of 5000.
			this.MonitorMetadata.HeartbeatInterval = configUpdateRate * 5;
			this.MonitorMetadata.MaximumJobs = threadLimit;
			this.DatabaseUsername = dbUsername;
			this.DatabasePassword = dbPassword;
			this.DatabaseAddress = dbAddress;
			this.DatabaseCollection = dbCollection;
		}

		#region Properties
		public AB_JobListener JobListener { get; set; }
		public AB_ConfigListener ConfigListener { get; set; }

		/// <summary>
		/// Reports Stopped only when the manager holds no tasks and both listeners have polling
		/// suspended. A null manager or listener counts as Running. The Restart monitor command
		/// suspends both listeners, so it leads to Stopped once the task list is empty.
		/// </summary>
		internal JobsMonitorCoreStatus InnerStatus
		{
			get
			{
				return (this.JobManager != null && this.JobManager.Tasks.Count == 0) && (this.JobListener != null && this.JobListener.SuspendPolling) && (this.ConfigListener != null && this.ConfigListener.SuspendPolling) ?
					 JobsMonitorCoreStatus.Stopped :
					 JobsMonitorCoreStatus.Running;
			}
		}

		public AB_JobTaskManager JobManager { get; set; }

		//Hold on to PauseTokenSources for dynamic pausing/resuming
		private AB_PauseTokenSource _JobListenerPauseTokenSource;
		/// <summary>
		/// Set through the out parameter in StartJobListener. While this and the cancellation
		/// source are null, the job listener counts as not started.
		/// </summary>
		public AB_PauseTokenSource JobListenerPauseTokenSource
		{
			get
			{
				return _JobListenerPauseTokenSource;
			}
			protected set
			{
				_JobListenerPauseTokenSource = value;
			}
		}

		private CancellationTokenSource _JobListenerCancellationTokenSource;
		/// <summary>
		/// Cancelling this source stops the job listener task. RestartJobListener and Dispose both
		/// cancel it.
		/// </summary>
		public CancellationTokenSource JobListenerCancellationTokenSource
		{
			get
			{
				return _JobListenerCancellationTokenSource;
			}
			protected set
			{
				_JobListenerCancellationTokenSource = value;
			}
		}

		private AB_PauseTokenSource _ConfigListenerPauseTokenSource;
		public AB_PauseTokenSource ConfigListenerPauseTokenSource
		{
			get
			{
				return _ConfigListenerPauseTokenSource;
			}
			protected set
			{
				_ConfigListenerPauseTokenSource = value;
			}
		}

		/// <summary>
		/// The monitor's current settings. The config handler replaces this with a new staging
		/// entity on every poll.
		/// </summary>
		public MonitorsEntity MonitorMetadata { get; set; }
		/// <summary>
		/// The last seen settings of the monitor named in MasterMonitorName. It is null when there
		/// is no master or none was matched.
		/// </summary>
		public MonitorsEntity MasterMonitorMetadata { get; set; }


		private CancellationTokenSource _ConfigListenerCancellationTokenSource;
		public CancellationTokenSource ConfigListenerCancellationTokenSource
		{
			get
			{
				return _ConfigListenerCancellationTokenSource;
			}
			protected set
			{
				_ConfigListenerCancellationTokenSource = value;
			}
		}

		public string DatabaseUsername { get; private set; }
		public string DatabasePassword { get; private set; }
		public string DatabaseAddress { get; private set; }
		public string DatabaseCollection { get; private set; }
		#endregion

		#region Job Management
		/// <summary>
		/// Does nothing if the listener's token sources already exist, so a second call cannot
		/// start a second polling task.
		/// </summary>
		public void StartJobListener()
		{

			//Create a listener for incoming Jobs from the Data Controller and assign an event handler to manage
			//the polling events that get triggered.
			if (this._JobListenerPauseTokenSource == null && this._JobListenerCancellationTokenSource == null)
			{
				var jobListenerTask = this.JobListener.AsPausableTask(out this._JobListenerPauseTokenSource, out this._JobListenerCancellationTokenSource);
				// Removing the handler before adding it keeps a restart from subscribing it twice,
				// which would run every poll twice.
				this.JobListener.Update -= this._JobListenerUpdate;
				this.JobListener.Update += this._JobListenerUpdate;
				jobListenerTask.Start();
			}
		}

		/// <summary>
		/// Cancels the current listener task, then clears both token sources so the guard in
		/// StartJobListener lets a fresh task start.
		/// </summary>
		public void RestartJobListener()
		{
			if (this._JobListenerCancellationTokenSource != null && !this._JobListenerCancellationTokenSource.IsCancellationRequested)
				this._JobListenerCancellationTokenSource.Cancel();

			this._JobListenerCancellationTokenSource = null;
			this._JobListenerPauseTokenSource = null;

			this.StartJobListener();
		}

		/// <summary>
		/// Handles one job poll in three passes. It claims unowned runnable jobs, starts this
		/// monitor's runnable jobs up to the job limit, and applies changed commands to jobs
		/// already running here. Any exception is logged so that one bad poll does not break later
		/// polls.
		/// </summary>
		private void _JobListenerUpdate(object listener, AB_ListenerPollEventArgs<JobsEntity> eventArgs)
		{
			try
			{
				Helpers.LogMessage("Job Listener Update Received...");

				// Deferred LINQ query, so each filter below sees the manager's task list as it is
				// at that moment.
				var existingJobs = this.JobManager.Tasks.Values.Select(ij => ij.JobEntity);

				//Filter out for pending jobs
				var newPendingJobs = this._GetClaimableJobs(eventArgs.Items, existingJobs);
				var startableJobs = this._GetStartableJobs(eventArgs.Items, existingJobs);
				var updateableJobs = this._GetUpdateableJobs(eventArgs.Items, existingJobs);

				Helpers.LogMessage($"{newPendingJobs.Count()} new, {startableJobs.Count()} startable, {updateableJobs.Count()} updated.");

				foreach (var job in newPendingJobs)
				{
					this._ClaimFWJMJob(job, this.MonitorMetadata.MonitorID.Value);
				}

				// Oldest jobs start first. The capacity check runs again before every start.
				foreach (var job in startableJobs.OrderBy(j => j.CreateDate))
				{
					// Active tasks are all tasks minus finished ones. For example, with
					// MaximumJobs 3, 4 tasks and 2 finished, 2 are active, so starting continues.
					if (((this.JobManager.Tasks.Count - this.JobManager.FinishedTasks.Count()) >= this.MonitorMetadata.MaximumJobs))
					{
						break;
					}
					this._TryStartNewJob(job, this.MonitorMetadata.MonitorID.Value);
				}

				foreach (var job in updateableJobs)
				{
					this._TryUpdateExistingJob(job);
				}
			}
			catch (Exception ex)
			{
				Helpers.LogMessage(ex.ToString(), AB_LogLevel.Error);
			}
		}

		/// <summary>
		/// Runs when a managed task ends. It picks the final status, sends FINISHJOB with the
		/// joined output, and removes the task from the manager.
		/// </summary>
		private void _JobFinished(object obj, AB_TaskResultEventArgs<AB_TaskReturnArgs<string>> taskResult)
		{
			var job = obj as AB_JobTask<AB_TaskReturnArgs<string>>;
			var finalStatus = AB_JobStatus.Completed;
			var finalOutputMessages = new List<string>();

			// An error return code takes priority over cancellation. A cancelled task adds its
			// return value only when it is not blank, but a completed task always adds it.
			if (taskResult.Result.ReturnCode == AB_ReturnCodes.Error)
			{
				finalStatus = AB_JobStatus.Error;
			}
			else if (job.CancellationTokenSource.IsCancellationRequested)
			{
				finalStatus = AB_JobStatus.Cancelled;
				if (!string.IsNullOrWhiteSpace(taskResult.Result.ReturnValue))
					finalOutputMessages.Add(taskResult.Result.ReturnValue);
			}
			else
			{
				finalStatus = AB_JobStatus.Completed;
				finalOutputMessages.Add(taskResult.Result.ReturnValue);

			}

			finalOutputMessages.AddRange(taskResult.Result.Messages);
			// The return value and the task's messages are joined with blank lines between them.
			// For example, "done" plus one message "warn" gives "done\n\nwarn".
			string finalOutput = string.Join("\n\n", finalOutputMessages);

			var result = this._ProcessRequestOnJobsVM("FINISHJOB", job.TaskMetadata, this._BuildParam("FINALSTATUS", finalStatus.ToString()), this._BuildParam("FINALOUTPUT", finalOutput));

			// Removing the task frees a slot for the capacity check in the next job poll.
			this.JobManager.RemoveJob(job);

			Helpers.LogMessage($"\tResult: {finalOutput}. Return Code: {taskResult.Result.ReturnCode}. Messages: {string.Join("\n", taskResult.Result.Messages)}", AB_LogLevel.Info);
		}

		/// <summary>
		/// A job is claimable when no other monitor owns it, it is not already managed here, no
		/// local task shares its non-blank group, and its status is Runnable.
		/// </summary>
		private List<JobsEntity> _GetClaimableJobs(IEnumerable<JobsEntity> jobs, IEnumerable<JobsEntity> existingJobs)
		{
			var claimableJobs = new List<JobsEntity>();

			foreach (var job in jobs)
			{
				// Jobs with no MonitorID pass this check, which includes jobs released by
				// _ReleaseJobs.
				if (job.MonitorID.HasValue &&
					job.MonitorID != this.MonitorMetadata.MonitorID)
				{
					continue;
				}

				if (existingJobs.Any(j => j.JobID == job.JobID))
				{
					continue;
				}

				if (!string.IsNullOrWhiteSpace(job.JobGroup))
				{
					// Only one job of a non-blank group runs here at a time.
					if (existingJobs.Any(j => j.JobGroup == job.JobGroup))
					{
						continue;
					}
				}

				if (job.Status != AB_JobStatus.Runnable.ToString())
				{
					continue;
				}

				claimableJobs.Add(job);
			}
			return claimableJobs;
		}

		/// <summary>
		/// A job is startable when it belongs to this monitor and is Runnable, and its non-blank
		/// group is neither running here, nor already chosen in this pass, nor blocked by an
		/// errored job.
		/// </summary>
		private List<JobsEntity> _GetStartableJobs(IEnumerable<JobsEntity> jobs, IEnumerable<JobsEntity> existingJobs)
		{
			var startableJobs = new List<JobsEntity>();
			// Any job in Error status blocks every job in its group for this poll. For example,
			// group A with one Error job and one Runnable job starts nothing.
			var batchBlockedJobGroups = jobs.Where(j => j.Status == AB_JobStatus.Error.ToString()).Select(j => j.JobGroup).ToList();

			foreach (var job in jobs.OrderBy(j => j.CreateDate))
			{
				if (job.MonitorID != this.MonitorMetadata.MonitorID)
				{
					continue;
				}

				if (!string.IsNullOrWhiteSpace(job.JobGroup))
				{
					if (existingJobs.Any(existing => existing.JobGroup == job.JobGroup))
					{
						continue;
					}

					// Because jobs are visited oldest first, only the oldest runnable job of each
					// group is picked in one pass.
					if (startableJobs.Any(aboutToBeStarted => aboutToBeStarted.JobGroup == job.JobGroup))
					{
						continue;
					}

					if (batchBlockedJobGroups.Contains(job.JobGroup))
					{
						continue;
					}
				}


				if (job.Status != AB_JobStatus.Runnable.ToString())
				{
					continue;
				}

				startableJobs.Add(job);
			}
			return startableJobs;
		}

		/// <summary>
		/// Picks jobs owned here that are already managed and whose CurrentCommand differs from the
		/// local copy, which means a new command has arrived.
		/// </summary>
		private List<JobsEntity> _GetUpdateableJobs(IEnumerable<JobsEntity> jobs, IEnumerable<JobsEntity> existingJobs)
		{
			var updateableJobs = new List<JobsEntity>();

			foreach (var job in jobs)
			{
				if (job.MonitorID != this.MonitorMetadata.MonitorID)
				{
					continue;
				}


				var existingJob = existingJobs.FirstOrDefault(j => j.JobID == job.JobID);

				if (existingJob == null)
				{
					continue;
				}

				// The local copy's command is cleared when a job starts, so any non-null command
				// in a later poll counts as a change.
				if (existingJob.CurrentCommand == job.CurrentCommand)
				{
					continue;
				}

				updateableJobs.Add(job);
			}
			return updateableJobs;
		}


		/// <summary>
		/// BEGINJOB must succeed before anything local happens. Otherwise the job is left as it is
		/// and may be tried again in a later poll.
		/// </summary>
		private bool _TryStartNewJob(JobsEntity job, int monitorID)
		{
			var initiated = this._ProcessRequestOnJobsVM("BEGINJOB", job);

			if (!initiated.ap_IsSuccess)
				return false;

			// Clears the command and output on the local copy. Update detection compares against
			// this copy, and the new run starts without old output.
			job.CurrentCommand = null;
			job.SetJobOutput(null);

			var task = this.JobManager.Add(job);
			// The Finished handler is attached before RunJob so the end of the run reaches
			// _JobFinished.
			task.Value.Finished += this._JobFinished;
			this._UpdateJobStatus(job, AB_JobStatus.Running);
			this.JobManager.RunJob(task.Key);
			return true;
		}

		/// <summary>
		/// Applies a managed job's new command. Jobs that are not managed here, and command strings
		/// that do not parse, are skipped.
		/// </summary>
		private bool _TryUpdateExistingJob(JobsEntity job)
		{
			if (!job.JobID.HasValue ||
				!this.JobManager.Tasks.ContainsKey(job.JobID.Value))
				return false;

			NORSAVAN.JobMonitorShared.InfoLogger.Log($"Trying to update existing job with an ID of {job.JobID.Value} and a given command of {job.CurrentCommand}");
			// The parse ignores case, so "pause" and "Pause" both map to Pause.
			if (!Enum.TryParse<AB_JobCommand>(job.CurrentCommand, true, out var command))
				return false;

			var managedTask = this.JobManager.Tasks[job.JobID.Value];

			switch (command)
			{
				case AB_JobCommand.Pause:
					managedTask.Pause();
					this._ReportCompletedCommand(job, AB_JobStatus.Paused);
					break;
				case AB_JobCommand.Cancel:
					managedTask.Cancel();
					this._ReportCompletedCommand(job, AB_JobStatus.Cancelled);
					break;
				case AB_JobCommand.Resume:
					managedTask.Resume();
					this._ReportCompletedCommand(job, AB_JobStatus.Running);
					break;
				// MarkRunnable and MarkBlocked do not touch the running task. They only record the
				// new status and clear the command.
				case AB_JobCommand.MarkRunnable:
					this._ReportCompletedCommand(job, AB_JobStatus.Runnable);
					break;
				case AB_JobCommand.MarkBlocked:
					this._ReportCompletedCommand(job, AB_JobStatus.Blocked);
					break;
				default:
					break;
			}
			return false;
		}

		/// <summary>
		/// Writes a sparse update holding only JobID, Status and a cleared CurrentCommand, so the
		/// job's other columns are not sent.
		/// </summary>
		private AB_UpdateReturnArgs<JobsEntity> _ReportCompletedCommand(JobsEntity job, AB_JobStatus newStatus)
		{
			var update = new JobsEntity { JobID = job.JobID };
			// Accepting changes on the bare entity sets the baseline, so only the fields assigned
			// after this line are recorded as changed.
			update.am_AcceptChanges();
			update.CurrentCommand = null;
			update.Status = newStatus.ToString();
			update.am_RecordAllChangedProperties();
			// CurrentCommand is added to the changed set by name so the cleared command is written
			// along with Status.
			update.ap_PropertyNamesChangedOnClient.Add(JobsEntity.CurrentCommandProperty.ap_PropertyName, JobsEntity.CurrentCommandProperty.ap_PropertyName);
			InfoLogger.Log($"Attempting to report a completed job command. JobID: {job.JobID}, CurrentCommand: {job.CurrentCommand}, NewStatus: {newStatus.ToString()}", AB_LogLevel.Info);
			var vmIO = new JobsVM();
			var updateArgs = new AB_UpdateInputArgs<JobsEntity>(update)
			{
				ap_UserID = this.DatabaseUsername,
				ap_Password = this.DatabasePassword
			};
			var returnArgs = vmIO.am_Update(updateArgs);
			if (returnArgs.ap_IsSuccess)
				InfoLogger.Log($"Command reporting completed successfully.", AB_LogLevel.Debug);
			else
				InfoLogger.Log(returnArgs.ap_Messages.Collapse("\n"), AB_LogLevel.Error);
			return returnArgs as AB_UpdateReturnArgs<JobsEntity>;
		}

		/// <summary>
		/// Asks the server to assign the job to this monitor by passing the ID as the MONITORID
		/// parameter.
		/// </summary>
		private AB_ProcessRequestReturnArgs<JobsEntity> _ClaimFWJMJob(JobsEntity job, int monitorID)
		{
			var result = this._ProcessRequestOnJobsVM("CLAIMJOB", job, this._BuildParam("MONITORID", monitorID.ToString()));
			return result;
		}

		private AB_ProcessRequestReturnArgs<JobsEntity> _UpdateJobStatus(JobsEntity job, AB_JobStatus newStatus)
		{
			var result = this._ProcessRequestOnJobsVM("UPDATEJOBSTATUS", job, this._BuildParam("NEWSTATUS", newStatus.ToString()));
			return result;
		}
		#endregion

		#region Config Management
		/// <summary>
		/// Same start guard as the job listener, but with two handlers: the settings handler is
		/// added first and the cleanup handler second.
		/// </summary>
		public void StartConfigListener()
		{

			//Create a listener for incoming Monitor configurations from the Data Controller and assign event handlers to manage
			//the polling events that get triggered.
			if (this._ConfigListenerPauseTokenSource == null && this._ConfigListenerCancellationTokenSource == null)
			{
				var configListenerTask = this.ConfigListener.AsPausableTask(out this._ConfigListenerPauseTokenSource, out this._ConfigListenerCancellationTokenSource);
				// Both handlers are removed before they are added so that a restart leaves exactly
				// one subscription of each.
				this.ConfigListener.Update -= this._ConfigListenerUpdate;
				this.ConfigListener.Update -= this._ConfigListenerUpdateCleanup;
				this.ConfigListener.Update += this._ConfigListenerUpdate;
				this.ConfigListener.Update += this._ConfigListenerUpdateCleanup;
				configListenerTask.Start();
			}
		}

		public void RestartConfigListener()
		{
			if (this._ConfigListenerCancellationTokenSource != null && !this._ConfigListenerCancellationTokenSource.IsCancellationRequested)
				this._ConfigListenerCancellationTokenSource.Cancel();

			this._ConfigListenerCancellationTokenSource = null;
			this._ConfigListenerPauseTokenSource = null;

			this.StartConfigListener();
		}

		/// <summary>
		/// On every config poll, deletes monitors whose heartbeat has lapsed and frees their jobs.
		/// Errors are logged and not passed on.
		/// </summary>
		private void _ConfigListenerUpdateCleanup(object listener, AB_ListenerPollEventArgs<MonitorsEntity> eventArgs)
		{
			try
			{
				Helpers.LogMessage("Starting to Clean Up Monitors...");
				this._CleanupMonitors(eventArgs.Items);
				Helpers.LogMessage("Done Cleaning up Monitors");
			}
			catch (Exception ex)
			{
				Helpers.LogMessage(ex.ToString(), AB_LogLevel.Error);
			}

		}

		/// <summary>
		/// Merges this monitor's own row and its master's row from the poll into new staging
		/// copies, then commits them. It applies polling intervals and the current command, and
		/// then either sends its full state back ("echo") or just a heartbeat.
		/// </summary>
		private void _ConfigListenerUpdate(object listener, AB_ListenerPollEventArgs<MonitorsEntity> eventArgs)
		{
			try
			{
				Helpers.LogMessage($"Config Listener Update Received. ReturnCode: {eventArgs.ReturnCode.ToString()}, Monitors: {eventArgs.Items.Count()}, Message: {eventArgs.Messages.FirstOrDefault()}");
				var echo = false;

				// Staging copies are built so the current metadata is replaced in one assignment
				// only after all merging is done.
				var configurationStagingEntity = new MonitorsEntity();
				if (this.MonitorMetadata != null)
				{
					configurationStagingEntity.MonitorName = this.MonitorMetadata.MonitorName;
					configurationStagingEntity.InitializeWith(this.MonitorMetadata, copyMonitorID: true);
				}

				var masterConfigurationStagingEntity = new MonitorsEntity();
				if (this.MasterMonitorMetadata != null)
					masterConfigurationStagingEntity.InitializeWith(this.MasterMonitorMetadata, copyMonitorID: true, setMasterMonitorName: false);

				var personalEntity = default(MonitorsEntity);
				// The own row is used only when exactly one polled monitor has this MonitorID. On
				// the first poll there is no ID yet, so none is found.
				var personalSettingsEnumerable = eventArgs.Items.Where(m => m.MonitorID == configurationStagingEntity.MonitorID);
				if (personalSettingsEnumerable.Count() == 1)
				{
					personalEntity = personalSettingsEnumerable.First();
				}

				var masterEntity = default(MonitorsEntity);
				if (!string.IsNullOrWhiteSpace(configurationStagingEntity.MasterMonitorName))
				{
					// The master is found by name. If several monitors share that name, the one
					// with the last known master ID is used.
					var masterSettingsEnumerable = eventArgs.Items.Where(m => m.MonitorName == configurationStagingEntity.MasterMonitorName);
					if (masterSettingsEnumerable.Count() == 1)
					{
						masterEntity = masterSettingsEnumerable.First();
					}
					else if (masterSettingsEnumerable.Count() > 1 && masterSettingsEnumerable.Count(m => m.MonitorID == masterConfigurationStagingEntity.MonitorID) == 1)
					{
						masterEntity = masterSettingsEnumerable.First(m => m.MonitorID == masterConfigurationStagingEntity.MonitorID);
					}
				}

				// With both rows found, the own row wins. Master changes since the last snapshot
				// are merged in afterwards and then echoed back.
				if (personalEntity != null &&
					masterEntity != null)
				{
					if (!configurationStagingEntity.HasIdenticalSettingsAs(personalEntity, compareMasterMonitorName: true))
						configurationStagingEntity.CopySettingsFrom(personalEntity, setMasterMonitorName: true);

					if (string.IsNullOrWhiteSpace(configurationStagingEntity.MasterMonitorName))
					{
						masterConfigurationStagingEntity = null;
					}
					else if (!masterConfigurationStagingEntity.HasIdenticalSettingsAs(masterEntity))
					{
						// Only settings that changed between the old master snapshot and the new
						// master row are merged into this monitor's settings.
						configurationStagingEntity.MergeChangesBetween(masterConfigurationStagingEntity, masterEntity, compareMasterMonitorName: false);
						masterConfigurationStagingEntity.CopySettingsFrom(masterEntity);
						echo = true;
					}
				}
				else if (personalEntity != null)
				{
					if (!configurationStagingEntity.HasIdenticalSettingsAs(personalEntity, compareMasterMonitorName: true))
						configurationStagingEntity.CopySettingsFrom(personalEntity, setMasterMonitorName: true);
					masterConfigurationStagingEntity = null;
				}
				else if (masterEntity != null)
				{
					// With only the master row found, the monitor takes the master's settings and
					// echoes them, which creates or updates its own row.
					if (!configurationStagingEntity.HasIdenticalSettingsAs(masterEntity))
						configurationStagingEntity.CopySettingsFrom(masterEntity);
					if (!masterConfigurationStagingEntity.HasIdenticalSettingsAs(masterEntity))
						masterConfigurationStagingEntity.CopySettingsFrom(masterEntity);
					echo = true;
				}
				else
				{
					// With neither row found, for example on the first poll, the echo makes the
					// sync insert this monitor and store its new MonitorID.
					echo = true;
					masterConfigurationStagingEntity = null;
				}


				// Polling intervals are pushed to the listeners only when the settings really
				// changed. A missing interval becomes 0.
				var configChanges = !this.MonitorMetadata.HasIdenticalSettingsAs(configurationStagingEntity);
				this.MonitorMetadata = configurationStagingEntity;
				this.MasterMonitorMetadata = masterConfigurationStagingEntity;

				if (configChanges)
				{
					this.JobListener.PollingInterval = this.MonitorMetadata.JobPollingInterval ?? 0;
					this.ConfigListener.PollingInterval = this.MonitorMetadata.ConfigurationPollingInterval ?? 0;
				}

				// A command stored on the monitor row is run on every poll. The command clears
				// itself on the server through _ReportCompletedCommand.
				this.ProcessMonitorCommand(this.MonitorMetadata.CurrentCommand);

				// An echo sends the full state with a fresh heartbeat time. Otherwise only a
				// heartbeat is sent, which throws if there is no MonitorID; the catch below logs
				// that.
				if (echo)
				{
					this._SyncCurrentInformationWithFWJC(sendHeartbeat: true);
				}
				else
				{
					this._HeartbeatToFWJC();
				}

				if (configChanges)
				{
					Helpers.LogMessage($"Update with changes received. Commiting changes now and echoing current state back to the server.", AB_LogLevel.Info);
				}

				Helpers.LogMessage($"Ending Config Listener Update. Changes:{configChanges.ToString()} Master:{masterEntity != null}, Personal:{personalEntity != null}, Echoed:{echo.ToString()}");
			}
			catch (Exception ex)
			{
				Helpers.LogMessage(ex.ToString(), AB_LogLevel.Error);
			}
		}

		/// <summary>
		/// Every monitor in the poll whose heartbeat interval has passed is deleted, and its jobs
		/// are then released.
		/// </summary>
		private void _CleanupMonitors(IEnumerable<MonitorsEntity> monitors)
		{
			var deadMonitors = monitors.Where(m => m.HasHeartbeatIntervalElapsed());

			foreach (var monitor in deadMonitors)
			{
				Helpers.LogMessage("Attempting to remove a monitor during cleanup (Timed out). Name: " + monitor.MonitorName + ", ID: " + monitor.MonitorID, AB_LogLevel.Info);
				var result = this._CleanupMonitor(monitor);
				this._ReleaseJobs(monitor);
			}
		}

		/// <summary>
		/// Permanently deletes the monitor row with the stored credentials.
		/// </summary>
		private AB_PermDeleteReturnArgs _CleanupMonitor(MonitorsEntity monitor)
		{

			var deleteArgs = new AB_PermDeleteInputArgs<MonitorsEntity>(monitor)
			{
				ap_UserID = this.DatabaseUsername,
				ap_Password = this.DatabasePassword
			};
			var voidedDelete = new NORSAVAN.MonitorsViewModel.MonitorsVM().am_Delete(deleteArgs);

			return voidedDelete;
		}

		/// <summary>
		/// Frees the jobs of a deleted monitor so that other monitors can pick them up.
		/// </summary>
		private void _ReleaseJobs(MonitorsEntity monitor)
		{
			if (monitor?.MonitorID == null)
				return;

			// Asks for up to 9999 of the monitor's jobs, finished ones included.
			var jobResults = this._ProcessRequestOnJobsVM("GETJOBSWITHMONITORID",
																  null,
																  this._BuildParam("MONITORID", monitor.MonitorID.Value.ToString()),
																  this._BuildParam("MAXCOUNT", "9999"),
																  this._BuildParam("INCLUDECOMPLETED", bool.TrueString));

			if (!jobResults.ap_IsSuccess)
			{
				InfoLogger.Log("Failed to retrieve a list of Monitor's Jobs.\n" + jobResults.ap_Messages.Collapse("\n"), AB_LogLevel.Info);
				return;
			}

			var results = new List<AB_UpdateReturnArgs<JobsEntity>>();
			foreach (var job in jobResults.ap_EntityCollection)
			{
				// Running and Paused jobs become Cancelled. Jobs with any other status keep it,
				// and Runnable ones become claimable by any monitor.
				if (job.Status == AB_JobStatus.Paused.ToString() ||
					 job.Status == AB_JobStatus.Running.ToString())
					 job.Status = AB_JobStatus.Cancelled.ToString();

				// Clearing the owner lets a Runnable job pass the MonitorID check in
				// _GetClaimableJobs.
				job.MonitorID = null;

				var updateArgs = new AB_UpdateInputArgs<JobsEntity>(job)
				{
					ap_UserID = this.DatabaseUsername,
					ap_Password = this.DatabasePassword
				};
				results.Add(new JobsVM().am_Update(updateArgs) as AB_UpdateReturnArgs<JobsEntity>);
			}
		}

		/// <summary>
		/// Strings that do not parse as a command, null among them, are ignored.
		/// </summary>
		public void ProcessMonitorCommand(string monitorCommand)
		{
			if (Enum.TryParse<AB_MonitorCommand>(monitorCommand, true, out var command))
			{
				this.ProcessMonitorCommand(command);
			}
		}
		
		/// <summary>
		/// Does nothing until the monitor has a MonitorID. After the switch, both listener
		/// intervals are read with .Value, so both must be set on the metadata.
		/// </summary>
		public void ProcessMonitorCommand(AB_MonitorCommand monitorCommand)
		{
			if (this.MonitorMetadata == null || !this.MonitorMetadata.MonitorID.HasValue)
				return;

			switch (monitorCommand)
			{
				case AB_MonitorCommand.Start:
					var tasksToResume = this.JobManager.GetValuesFromTasksWhere(t => t.Status.IsRunningStatus());
					foreach (var job in tasksToResume)
					{
						job.Resume();
						this._ReportCompletedCommand(job.JobEntity, AB_JobStatus.Running);
					}
					this.JobListener.SuspendPolling = false;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Running);
					break;
				case AB_MonitorCommand.Pause:
					var tasksToPause = this.JobManager.GetValuesFromTasksWhere(t => t.Status.IsRunningStatus());
					foreach (var job in tasksToPause)
					{
						job.Pause();
						this._ReportCompletedCommand(job.JobEntity, AB_JobStatus.Paused);
					}
					this.JobListener.SuspendPolling = true;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Paused);
					break;
				// Stop only suspends job polling. Running tasks go on, and the monitor is reported
				// as Paused.
				case AB_MonitorCommand.Stop:
					this.JobListener.SuspendPolling = true;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Paused);
					break;
				// Restart suspends both listeners and reports Stopped, which leads to InnerStatus
				// Stopped once no tasks remain.
				case AB_MonitorCommand.Restart:
					this.JobListener.SuspendPolling = true;
					this.ConfigListener.SuspendPolling = true;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Stopped);
					break;
				case AB_MonitorCommand.Abort:
					var tasksToCancel = this.JobManager.GetValuesFromTasksWhere(t => !t.Status.IsFinishedStatus());
					foreach (var job in tasksToCancel)
					{
						job.Cancel();
						this._ReportCompletedCommand(job.JobEntity, AB_JobStatus.Cancelled);
					}
					this.JobListener.SuspendPolling = true;
					this.ConfigListener.SuspendPolling = true;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Aborted);
					break;
				// Kill drops all tasks from the manager without cancelling them, then suspends
				// both listeners.
				case AB_MonitorCommand.Kill:
					this.JobManager.Tasks.Clear();
					this.JobListener.SuspendPolling = true;
					this.ConfigListener.SuspendPolling = true;
					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Killed);
					break;
			}

			// The intervals are applied again after every command, whatever branch ran.
			this.JobListener.PollingInterval = this.MonitorMetadata.JobPollingInterval.Value;
			this.ConfigListener.PollingInterval = this.MonitorMetadata.ConfigurationPollingInterval.Value;
		}

		/// <summary>
		/// Monitor version of the sparse update: it sends only MonitorID, Status and a cleared
		/// CurrentCommand.
		/// </summary>
		private AB_UpdateReturnArgs<MonitorsEntity> _ReportCompletedCommand(MonitorsEntity monitor, AB_MonitorStatus newStatus)
		{
			var update = new MonitorsEntity { MonitorID = monitor.MonitorID };
			update.am_AcceptChanges();
			update.CurrentCommand = null;
			update.Status = newStatus.ToString();
			update.am_RecordAllChangedProperties();
			update.ap_PropertyNamesChangedOnClient.Add(MonitorsEntity.CurrentCommandProperty.ap_PropertyName, MonitorsEntity.CurrentCommandProperty.ap_PropertyName);
			var vmIO = new MonitorsVM();
			var updateArgs = new AB_UpdateInputArgs<MonitorsEntity>(update)
			{
				ap_UserID = this.DatabaseUsername,
				ap_Password = this.DatabasePassword
			};
			var returnArgs = vmIO.am_Update(updateArgs);
			return returnArgs as AB_UpdateReturnArgs<MonitorsEntity>;
		}

		/// <summary>
		/// Sends a HEARTBEATMONITOR request for this monitor's ID. It needs the ID that the first
		/// sync insert sets.
		/// </summary>
		private AB_ProcessRequestReturnArgs<MonitorsEntity> _HeartbeatToFWJC()
		{
			if (!this.MonitorMetadata.MonitorID.HasValue)
			{
				throw new Exception("You do not have a MonitorID to Heartbeat with.This is likely because this Monitor has not been inserted to FWJC.");
			}

			var result = this._ProcessRequestOnMonitorsVM("HEARTBEATMONITOR", null, this._BuildParam("MONITORID", this.MonitorMetadata.MonitorID.Value.ToString()));
			return result;
		}

		/// <summary>
		/// Inserts the monitor when it has no ID. When it has one, it updates the row if it can
		/// still be fetched and inserts it again if not, for example after another monitor's
		/// cleanup deleted it. A successful insert stores the new ID.
		/// </summary>
		private AB_ReturnArgsBase _SyncCurrentInformationWithFWJC(bool sendHeartbeat = false)
		{
			AB_ReturnArgsBase returnArgs;
			var vmIO = new MonitorsVM();
			var monitorEntity = new MonitorsEntity();

			if (sendHeartbeat)
				this.MonitorMetadata.LastHeartbeatReceived = DateTime.Now;

			if (!this.MonitorMetadata.MonitorID.HasValue)
			{
				var insertArgs = new AB_InsertInputArgs<MonitorsEntity>(this.MonitorMetadata)
				{
					ap_UserID = this.DatabaseUsername,
					ap_Password = this.DatabasePassword
				};
				returnArgs = vmIO.am_Insert(insertArgs);
				if (returnArgs.ap_IsSuccess)
				{
					this.MonitorMetadata.MonitorID = (returnArgs.ap_OutputEntity as MonitorsEntity).MonitorID;
				}
			}
			else
			{
				// The fetch checks whether the row still exists before updating it.
				var fetchArgs = new AB_FetchInputArgs<MonitorsEntity>(new MonitorsEntity { MonitorID = this.MonitorMetadata.MonitorID })
				{
					ap_UserID = this.DatabaseUsername,
					ap_Password = this.DatabasePassword
				};
				var fetchReturnArgs = vmIO.am_Fetch(fetchArgs);
				if (fetchReturnArgs.ap_IsSuccess)
				{
					var updateArgs = new AB_UpdateInputArgs<MonitorsEntity>(this.MonitorMetadata)
					{
						ap_UserID = this.DatabaseUsername,
						ap_Password = this.DatabasePassword
					};
					returnArgs = vmIO.am_Update(updateArgs);
				}
				else
				{
					// A failed insert is logged. MonitorID stays as it was, and the result is
					// returned to the caller.
					var insertArgs = new AB_InsertInputArgs<MonitorsEntity>(this.MonitorMetadata)
					{
						ap_UserID = this.DatabaseUsername,
						ap_Password = this.DatabasePassword
					};
					returnArgs = vmIO.am_Insert(insertArgs);
					if (returnArgs.ap_IsSuccess)
					{
						this.MonitorMetadata.MonitorID = (returnArgs.ap_OutputEntity as MonitorsEntity).MonitorID;
					}
					else
					{
						InfoLogger.Log(string.Join("\n", returnArgs.ap_Messages.Select(x => x.Text)), AB_LogLevel.Error);
					}
				}
			}

			return returnArgs;
		}
		#endregion

		/// <summary>
		/// The config listener starts first, and the five-second pause gives its first poll time to
		/// register the monitor and set MonitorID before job polls begin.
		/// </summary>
		public void Run(bool silent)
		{

			if (!silent)
				Helpers.LogMessage("\nStarting Config Listener...", AB_LogLevel.Info);

			this.StartConfigListener();
			Thread.Sleep(5000);

			if (!silent)
				Helpers.LogMessage("\nStarting Job Listener...", AB_LogLevel.Info);

			this.StartJobListener();
		}

		#region Input/Output
		private AB_ProcessRequestReturnArgs<JobsEntity> _ProcessRequestOnJobsVM(string commandID,
																								  JobsEntity dataContext,
																								  params KeyValuePair<string, string>[] miscParams)
		{
			var result = this._ProcessRequestOnVM<JobsEntity, JobsVM>(commandID, dataContext, miscParams);
			return result;
		}

		private AB_ProcessRequestReturnArgs<MonitorsEntity> _ProcessRequestOnMonitorsVM(string commandID,
																												  MonitorsEntity dataContext,
																												  params KeyValuePair<string, string>[] miscParams)
		{
			var result = this._ProcessRequestOnVM<MonitorsEntity, MonitorsVM>(commandID, dataContext, miscParams);
			return result;
		}


		/// <summary>
		/// Every call builds a new view model of type U, passes the credentials and command ID, and
		/// copies the extra parameters into a dictionary. A repeated key makes Dictionary.Add
		/// throw. If the result is of another type, the cast gives null.
		/// </summary>
		private AB_ProcessRequestReturnArgs<T> _ProcessRequestOnVM<T, U>(string commandID,
																				   T dataContext,
																				   params KeyValuePair<string, string>[] miscParams)
			where T : AB_BusinessObjectEntityBase
			where U : AB_ViewModel<T>, new()
		{
			var vmProxy = new U();
			var inputs = new AB_ProcessRequestInputArgs<T>(CommandID: commandID, UserID: this.DatabaseUsername, Password: this.DatabasePassword, EntityToProcess: dataContext);
			inputs.ap_MiscellaneousInputParameters = new Dictionary<string, string>();
			foreach (var param in miscParams)
				inputs.ap_MiscellaneousInputParameters.Add(param.Key, param.Value);
			var outputs = vmProxy.am_ProcessRequest(inputs);
			return outputs as AB_ProcessRequestReturnArgs<T>;
		}

		private KeyValuePair<string, string> _BuildParam(string key, string value)
		{
			return new KeyValuePair<string, string>(key, value);
		}
		#endregion

		#region Miscellaneous
		/// <summary>
		/// Cancels both listener tasks, cancels every managed task and reports Disposed, but the
		/// report happens only when a manager exists. Any exception is caught and ignored, so
		/// Dispose itself does not throw.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if (this._ConfigListenerCancellationTokenSource != null && !this._ConfigListenerCancellationTokenSource.IsCancellationRequested)
					this._ConfigListenerCancellationTokenSource.Cancel();

				if (this._JobListenerCancellationTokenSource != null && !this._JobListenerCancellationTokenSource.IsCancellationRequested)
					this._JobListenerCancellationTokenSource.Cancel();

				if (this.JobManager != null)
				{
					foreach (var job in this.JobManager.Tasks.Values)
						job.Cancel();

					this._ReportCompletedCommand(this.MonitorMetadata, AB_MonitorStatus.Disposed);
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
