/*
 * Exposes job-record operations as a WCF-facing business process over JobsEntity, built on a
 * framework base class that it configures with its data-layer settings. am_ProcessRequest maps
 * each command ID to one of the public methods; it checks and parses the string parameters before
 * the call, so those methods receive typed arguments. Each write builds a fresh entity holding
 * only the JobID, marks that as the baseline, sets the target fields, records them as changed,
 * updates, and then re-fetches the row into the result. ClaimJob, StartJob, FinishJob and ResetJob
 * do a select-then-update inside one transaction that is committed only when the update succeeds.
 * am_Select narrows two named views to groups of statuses, and GetJobsWithMonitorID builds its own
 * status filter.
 */
using System;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataAccessLayer;
using NORSAVAN.JobsDataEntity;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.JobsBusinessProcess
{
	/// <summary>
	/// Under WCF this lets the service run in ASP.NET compatibility mode when the host turns it on,
	/// and also run without it.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class JobsBP : AB_FrameworkBusinessObjectProcessBase<JobsEntity>, IJobsBPServiceContract
	{
		#region Implementation Methods

		/// <summary>
		/// Gives the base class its data-access settings: the service client type by full name, the
		/// DAL type to use for direct access, and the service file name.
		/// </summary>
		private void RG_SetParentProperties()
		{
			ap_ServiceDalTypeFullName = "NORSAVAN.JobsBusinessProcess.ServiceProxy.JobsDALServiceContractClient";
			ap_DirectAccessDalType = typeof(JobsDALForSQL);
			ap_SvcName = "JobsDAL.svc";
		}

		/// <summary>
		/// Called by the base class. It applies the shared settings first and then sets the
		/// override key, which is passed on exactly as written.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_DALServiceOverrideKey = "A4DNDAL";
		}
		#endregion Implementation Methods

		// Template methods.
		#region Overrideable Methods

		protected override void am_OnDalObjectInitialized()
		{
		}
		#endregion Overrideable Methods

		/// <summary>
		/// Routes a request by ap_CommandID, which is matched case-sensitively. The input entity is
		/// cast with "as", so an entity of another type arrives as null. Any command not listed
		/// here goes to the base implementation.
		/// </summary>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
			string CommandID = inputArgs.ap_CommandID;
			switch (CommandID)
			{
				// STARTJOB and HOLDJOB only write the status. BEGINJOB is the call that checks for
				// Ready and moves the job to Starting, so a job put on hold must get STARTJOB
				// again before BEGINJOB will succeed.
				case "STARTJOB":
					return UpdateJobStatus(inputArgs.ap_InputEntity as JobsEntity, AB_JobStatus.Ready);
				case "HOLDJOB":
					return UpdateJobStatus(inputArgs.ap_InputEntity as JobsEntity, AB_JobStatus.Waiting);
				case "PAUSEJOB":
					return SetJobCommand(inputArgs.ap_InputEntity as JobsEntity, AB_JobCommand.Pause);
				case "RESUMEJOB":
					return SetJobCommand(inputArgs.ap_InputEntity as JobsEntity, AB_JobCommand.Resume);
				case "CANCELJOB":
					return SetJobCommand(inputArgs.ap_InputEntity as JobsEntity, AB_JobCommand.Cancel);
				case "CLEARJOBCOMMAND":
					// A null command passed to SetJobCommand becomes an empty string, because
					// ToString on an empty Nullable returns "", so this clears the stored command.
					return SetJobCommand(inputArgs.ap_InputEntity as JobsEntity, null);
				case "RESETJOB":
					return ResetJob(inputArgs.ap_InputEntity as JobsEntity);
				case "BEGINJOB":
					return StartJob(inputArgs.ap_InputEntity as JobsEntity);
				case "FINISHJOB":
					// Both keys must be present. They are checked together so that neither indexer
					// read below can fail on a missing key.
					if (inputArgs.ap_MiscellaneousInputParameters == null ||
					    !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("FINALSTATUS") ||
					    !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("FINALOUTPUT"))
					{
						return new AB_ProcessRequestReturnArgs<JobsEntity>(AB_ReturnCodes.FAIL.ToString(),
							new List<AB_Message>
							{
								new AB_Message(
									"No final Job Status or Job Output provided in Parameters when calling FinishJob. Values are either unset or invalid.")
							}, null);
					}

					AB_JobStatus finalStatus;
					// Enum.TryParse here is case-sensitive and also accepts numeric strings.
					// Whether the parsed value is allowed as a final status is decided afterwards
					// by FinishJob, not here.
					if (!Enum.TryParse(inputArgs.ap_MiscellaneousInputParameters["FINALSTATUS"], out finalStatus))
					{
						return new AB_ProcessRequestReturnArgs<JobsEntity>(AB_ReturnCodes.FAIL.ToString(),
							new List<AB_Message>
							{
								new AB_Message(
									$"Could not convert provided FINALSTATUS parameter to an instance of {nameof(AB_JobStatus)}. Operation cannot continue. FINALSTATUS Value: {inputArgs.ap_MiscellaneousInputParameters["FINALSTATUS"]}")
							}, null);
					}

					return FinishJob(inputArgs.ap_InputEntity as JobsEntity, finalStatus,
						inputArgs.ap_MiscellaneousInputParameters["FINALOUTPUT"]);
				// The NEWSTATUS text goes through as-is and is not checked against AB_JobStatus,
				// so any string is stored.
				case "UPDATEJOBSTATUS":
					if (inputArgs.ap_MiscellaneousInputParameters == null ||
					    !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("NEWSTATUS"))
					{
						return new AB_ProcessRequestReturnArgs<JobsEntity>(AB_ReturnCodes.FAIL.ToString(),
							new List<AB_Message>
							{
								new AB_Message(
									"No Status provided in Parameters when calling UpdateStatus. Value is either unset or invalid.")
							}, null);
					}

					return UpdateJobStatus(inputArgs.ap_InputEntity as JobsEntity,
						inputArgs.ap_MiscellaneousInputParameters["NEWSTATUS"]);
				case "GETJOBSWITHMONITORID":
					int monitorID;
					// A value that is missing, not numeric, or zero or below fails the request.
					// For example "0" or "abc" both return FAIL before any query runs.
					if (inputArgs.ap_MiscellaneousInputParameters == null ||
					    !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("MONITORID") ||
					    !int.TryParse(inputArgs.ap_MiscellaneousInputParameters["MONITORID"], out monitorID) || monitorID <= 0)
					{
						return new AB_ProcessRequestReturnArgs<JobsEntity>(AB_ReturnCodes.FAIL.ToString(),
							new List<AB_Message>
							{
								new AB_Message(
									"No Monitor ID provided in Parameters when calling GetJobsWithMonitorID. Value is either unset or invalid.")
							}, null);
					}

					int maxCount;
					// The null check above guarantees the dictionary exists here. A missing or
					// unparsable MAXCOUNT becomes 9999, which replaces the method's own default of
					// 25.
					if (!inputArgs.ap_MiscellaneousInputParameters.ContainsKey("MAXCOUNT") ||
					    !int.TryParse(inputArgs.ap_MiscellaneousInputParameters["MAXCOUNT"], out maxCount))
					{
						maxCount = 9999;
					}

					// The comparison ignores case, so "true", "True" and "TRUE" include finished
					// jobs. Any other value, or no value, leaves them out.
					var includeCompleted = inputArgs.ap_MiscellaneousInputParameters.ContainsKey("INCLUDECOMPLETED") &&
					                       string.Compare(inputArgs.ap_MiscellaneousInputParameters["INCLUDECOMPLETED"],
						                       bool.TrueString, true) == 0;
					return GetJobsWithMonitorID(monitorID, maxCount, includeCompleted);
				case "CLAIMJOB":
					int monitorId;
					// This uses the same MONITORID rule as GETJOBSWITHMONITORID: it must be
					// present, parse as an int, and be greater than zero.
					if (inputArgs.ap_MiscellaneousInputParameters == null ||
					    !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("MONITORID") ||
					    !int.TryParse(inputArgs.ap_MiscellaneousInputParameters["MONITORID"], out monitorId) || monitorId <= 0)
					{
						return new AB_ProcessRequestReturnArgs<JobsEntity>(AB_ReturnCodes.FAIL.ToString(),
							new List<AB_Message>
							{
								new AB_Message(
									"No MonitorID provided in Parameters when calling ClaimJob. Value is either unset or invalid.")
							}, null);
					}
					return ClaimJob(inputArgs.ap_InputEntity as JobsEntity, monitorId);

				default:
					return base.am_ProcessRequest(inputArgs);
			}
		}

		/// <summary>
		/// Every call goes through this override, including the internal selects in this class.
		/// Only the two named views add an OR group on Status; any other view runs the query
		/// unchanged.
		/// </summary>
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
		{
			if (inputArgs.ap_View == "FWJM_ACTIVE")
			{
				inputArgs.ap_Query.am_AddWhereGroup("OR", new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Ready.ToString()),
					new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Waiting.ToString()),
					new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Starting.ToString()),
					new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Executing.ToString()));
			}
			else if (inputArgs.ap_View == "FWJM_COMPLETE")
			{
				inputArgs.ap_Query.am_AddWhereGroup("OR", new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Completed.ToString()),
					new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Cancelled.ToString()),
					new AB_QueryWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", AB_JobStatus.Error.ToString()));
			}

			return base.am_Select(inputArgs);
		}

		#region Supplemental Methods

		/// <summary>
		/// Assigns a monitor to a job only if no monitor holds it yet. The read and the write share
		/// one transaction, and that transaction is committed only after the update succeeds.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> ClaimJob(JobsEntity job, int monitorID)
		{
			using (var transactionObject = am_BeginTransaction())
			{
				var returnArgs = new AB_UpdateReturnArgs<JobsEntity>();
				try
				{
					var selectArgs = new AB_SelectInputArgs<JobsEntity>(new JobsEntity {JobID = job.JobID});
					selectArgs.ap_TransactionObject = transactionObject;
					var selectReturn =
						am_Select(selectArgs) as AB_SelectReturnArgs<JobsEntity>;
					// An early return leaves the using block without a commit, so nothing is
					// written in the transaction.
					if (!selectReturn.ap_IsSuccess)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add("There was an error while trying to retrieve the JobEntity record from the Database.");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					if (selectReturn.ap_OutputRecords.Count == 0)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add(
							$"Could not retrieve record with the given ID from the Database. Record ID: {(job.JobID.HasValue ? job.JobID.Value.ToString() : string.Empty)}");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					// Any existing MonitorID blocks the claim, even one equal to monitorID. For
					// example, monitor 7 asking again for a job it already holds gets FAIL.
					if (selectReturn.ap_RecordSet.First().MonitorID.HasValue)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add("This job is already claimed by a different Monitor.");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					// Accepting changes right after JobID is set makes the key the baseline. Only
					// MonitorID, assigned after that, is recorded as changed and sent in the
					// update.
					var dataEntity = new JobsEntity { JobID = job.JobID };
					dataEntity.am_AcceptChanges();
					dataEntity.MonitorID = monitorID;
					dataEntity.am_RecordAllChangedProperties();

					var updateArg = new AB_UpdateInputArgs<JobsEntity>(dataEntity);
					updateArg.ap_TransactionObject = transactionObject;
					returnArgs = am_Update(updateArg) as AB_UpdateReturnArgs<JobsEntity>;
					if (returnArgs.ap_IsSuccess)
					{
						// The row is read again so the caller receives the stored values and not
						// just the partial entity that was sent.
						var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));
						returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;
						transactionObject.am_Commit();
					}
				}
				catch (Exception e)
				{
					// Exceptions become FAIL, and their messages are added to whatever is already
					// in the list.
					returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
					Helpers.CollapseExceptions(e, returnArgs.ap_Messages);
				}
				return returnArgs.AsProcessRequestReturnArgs();
			}
		}

		/// <summary>
		/// Passes the enum's name as the status text, so AB_JobStatus.Ready is stored as "Ready".
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> UpdateJobStatus(JobsEntity job, AB_JobStatus status)
		{
			return UpdateJobStatus(job, status.ToString());
		}

		/// <summary>
		/// Writes only Status. It uses no transaction and does no existence check. When the update
		/// fails, the result carries the update's messages and no re-fetched entity.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> UpdateJobStatus(JobsEntity job, string status)
		{
			var dataEntity = new JobsEntity {JobID = job.JobID};
			dataEntity.am_AcceptChanges();
			dataEntity.Status = status;
			dataEntity.am_RecordAllChangedProperties();
			var returnArgs = am_Update(new AB_UpdateInputArgs<JobsEntity>(dataEntity)) as AB_UpdateReturnArgs<JobsEntity>;
			if (returnArgs.ap_IsSuccess)
			{
				var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));
				returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;
			}
			return returnArgs.AsProcessRequestReturnArgs();
		}

		/// <summary>
		/// Writes only CurrentCommand, in the same update-then-fetch pattern as UpdateJobStatus.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> SetJobCommand(JobsEntity job, AB_JobCommand? command)
		{
			var dataEntity = new JobsEntity { JobID = job.JobID };
			dataEntity.am_AcceptChanges();
			dataEntity.CurrentCommand = command.ToString();
			dataEntity.am_RecordAllChangedProperties();
			var returnArgs = am_Update(new AB_UpdateInputArgs<JobsEntity>(dataEntity)) as AB_UpdateReturnArgs<JobsEntity>;
			if (returnArgs.ap_IsSuccess)
			{
				var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));
				returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;
			}
			return returnArgs.AsProcessRequestReturnArgs();
		}

		/// <summary>
		/// Moves a job from Ready to Starting. It stamps the start time and clears the end date,
		/// the command and the output, so a job that ran before starts with no leftover result.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> StartJob(JobsEntity job)
		{
			using (var transactionObject = am_BeginTransaction())
			{
				var returnArgs = new AB_UpdateReturnArgs<JobsEntity>();
				try
				{
					var selectArgs = new AB_SelectInputArgs<JobsEntity>(new JobsEntity {JobID = job.JobID});
					selectArgs.ap_TransactionObject = transactionObject;
					var selectReturn =
						am_Select(selectArgs) as AB_SelectReturnArgs<JobsEntity>;
					if (!selectReturn.ap_IsSuccess)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add("There was an error while trying to retrieve the JobEntity record from the Database.");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					if (selectReturn.ap_OutputRecords.Count == 0)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add(
							$"Could not retrieve JobEntity with the given ID from the Database. Job ID: {(job.JobID.HasValue ? job.JobID.Value.ToString() : string.Empty)}");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					var jobRecord = selectReturn.ap_OutputRecords[0] as JobsEntity;
					// The status is compared as exact text with "Ready". A job in Waiting or
					// Executing fails here, and the message quotes its current status.
					if (jobRecord.Status != AB_JobStatus.Ready.ToString())
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add(
							$"You cannot start a job that has a status other than \"Ready\". Job ID: {(jobRecord.JobID.HasValue ? jobRecord.JobID.Value.ToString() : string.Empty) }Status: {jobRecord.Status}");
						return returnArgs.AsProcessRequestReturnArgs();
					}

					
					var dataEntity = new JobsEntity { JobID = job.JobID };
					dataEntity.am_AcceptChanges();
					dataEntity.Status = AB_JobStatus.Starting.ToString();
					// DateTime.Now records the server's local time, not UTC.
					dataEntity.JobStartedDate = DateTime.Now;

					// Setting null on a fresh entity does not count as a change on its own.
					// JobEndedDate is therefore added by hand to the changed list after
					// am_RecordAllChangedProperties.
					dataEntity.JobEndedDate = null;
					dataEntity.CurrentCommand = string.Empty;
					dataEntity.SetJobOutput(string.Empty);
					dataEntity.am_RecordAllChangedProperties();
					
					// Once job is started we need to always clear the end date. 
					// To have it cleared we must either fake a client side change or explicitly set the value
					// to null allowing the sql code to clear the value.
					dataEntity.ap_PropertyNamesChangedOnClient.Add(JobsEntity.JobEndedDateProperty.ap_PropertyName, JobsEntity.JobEndedDateProperty.ap_PropertyName);

					var updateArg = new AB_UpdateInputArgs<JobsEntity>(dataEntity);
					updateArg.ap_TransactionObject = transactionObject;
					returnArgs = am_Update(updateArg) as AB_UpdateReturnArgs<JobsEntity>;					
					if (returnArgs.ap_IsSuccess)
					{						
						var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));						
						returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;						
						transactionObject.am_Commit();
					}
				}
				catch (Exception e)
				{
					returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
					// The message list is replaced first, so any messages gathered earlier are
					// dropped. The list then holds the full exception text followed by the
					// collapsed exception messages.
					returnArgs.ap_Messages = new List<AB_Message>
					{
						new AB_Message(
							"There was an exception! " + e.ToString())
					};
					Helpers.CollapseExceptions(e, returnArgs.ap_Messages);
				}
				return returnArgs.AsProcessRequestReturnArgs();
			}
		}

		/// <summary>
		/// Marks a job finished with a final status, an end time and its output. It checks that the
		/// job exists but does not check the job's current status, so a job in any state can be
		/// finished.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> FinishJob(JobsEntity job, AB_JobStatus finalStatus,
			string jobOutput)
		{
			using (var transactionObject = am_BeginTransaction())
			{
				var returnArgs = new AB_UpdateReturnArgs<JobsEntity>();
				// This check runs before any database work. A status that IsFinishedStatus
				// rejects, such as one passed from UPDATEJOBSTATUS-style values, returns FAIL and
				// the opened transaction is left uncommitted.
				if (!finalStatus.IsFinishedStatus())
				{
					returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
					returnArgs.ap_Messages.Add(
						"The final status of a job must be either Cancelled, Failed, or Completed.");
					return returnArgs.AsProcessRequestReturnArgs();
				}
				try
				{
					var selectArgs = new AB_SelectInputArgs<JobsEntity>(new JobsEntity {JobID = job.JobID});
					selectArgs.ap_TransactionObject = transactionObject;
					var selectReturn =
						am_Select(selectArgs) as AB_SelectReturnArgs<JobsEntity>;
					if (!selectReturn.ap_IsSuccess)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add("There was an error while trying to retrieve the JobEntity record from the Database.");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					if (selectReturn.ap_OutputRecords.Count == 0)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add(
							$"Could not retrieve JobEntity with the given ID from the Database. Job ID: {(job.JobID.HasValue ? job.JobID.Value.ToString() : string.Empty)}");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					var dataEntity = new JobsEntity { JobID = job.JobID };
					dataEntity.am_AcceptChanges();
					dataEntity.Status = finalStatus.ToString();
					// JobEndedDate gets a real value here, so the automatic change recording picks
					// it up and it does not need to be added by hand.
					dataEntity.JobEndedDate = DateTime.Now;
					dataEntity.SetJobOutput(jobOutput);
					dataEntity.am_RecordAllChangedProperties();

					var updateArg = new AB_UpdateInputArgs<JobsEntity>(dataEntity);
					updateArg.ap_TransactionObject = transactionObject;
					returnArgs = am_Update(updateArg) as AB_UpdateReturnArgs<JobsEntity>;
					if (returnArgs.ap_IsSuccess)
					{
						var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));
						returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;
						transactionObject.am_Commit();
					}
				}
				catch (Exception e)
				{
					returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
					Helpers.CollapseExceptions(e, returnArgs.ap_Messages);
				}
				return returnArgs.AsProcessRequestReturnArgs();
			}
		}

		/// <summary>
		/// Returns a job to a clean Ready state. It releases the monitor claim, so ClaimJob can
		/// succeed on the job again, and clears dates, command and output.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> ResetJob(JobsEntity job)
		{
			using (var transactionObject = am_BeginTransaction())
			{
				var returnArgs = new AB_UpdateReturnArgs<JobsEntity>();
				try
				{
					// The existence check runs inside the same transaction as the update. A
					// missing JobID returns FAIL instead of updating nothing.
					var selectArgs = new AB_SelectInputArgs<JobsEntity>(new JobsEntity {JobID = job.JobID});
					selectArgs.ap_TransactionObject = transactionObject;
					var selectReturn =
						am_Select(selectArgs) as AB_SelectReturnArgs<JobsEntity>;
					if (!selectReturn.ap_IsSuccess)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add("There was an error while trying to retrieve the JobEntity record from the Database.");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					if (selectReturn.ap_OutputRecords.Count == 0)
					{
						returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
						returnArgs.ap_Messages.Add(
							$"Could not retrieve JobEntity with the given ID from the Database. Job ID: {(job.JobID.HasValue ? job.JobID.Value.ToString() : string.Empty)}");
						returnArgs.ap_Messages.AddRange(selectReturn.ap_Messages);
						return returnArgs.AsProcessRequestReturnArgs();
					}

					var dataEntity = new JobsEntity { JobID = job.JobID };
					dataEntity.am_AcceptChanges();
					dataEntity.MonitorID = null;
					dataEntity.JobStartedDate = null;
					dataEntity.JobEndedDate = null;
					dataEntity.CurrentCommand = string.Empty;
					dataEntity.SetJobOutput(string.Empty);
					dataEntity.Status = AB_JobStatus.Ready.ToString();
					
					dataEntity.am_RecordAllChangedProperties();
					// Many of these property values can be set to null so automatically
					// the gross change check will fail in the framework so we need to force
					// them into the dirty list manually
					dataEntity.ap_PropertyNamesChangedOnClient.Add(JobsEntity.MonitorIDProperty.ap_PropertyName, JobsEntity.MonitorIDProperty.ap_PropertyName);
					// The two date fields are added the same way as MonitorID, because they are
					// also being set to null.
					dataEntity.ap_PropertyNamesChangedOnClient.Add(JobsEntity.JobStartedDateProperty.ap_PropertyName,
						JobsEntity.JobStartedDateProperty.ap_PropertyName);
					dataEntity.ap_PropertyNamesChangedOnClient.Add(JobsEntity.JobEndedDateProperty.ap_PropertyName,
						JobsEntity.JobEndedDateProperty.ap_PropertyName);

					var updateArg = new AB_UpdateInputArgs<JobsEntity>(dataEntity);
					updateArg.ap_TransactionObject = transactionObject;
					returnArgs = am_Update(updateArg) as AB_UpdateReturnArgs<JobsEntity>;
					if (returnArgs.ap_IsSuccess)
					{
						var fetchReturn = am_Fetch(new AB_FetchInputArgs<JobsEntity>(dataEntity));
						returnArgs.ap_UpdatedEntity = fetchReturn.ap_OutputEntity as JobsEntity;
						transactionObject.am_Commit();
					}
				}
				catch (Exception e)
				{
					returnArgs.ap_ReturnCode = AB_ReturnCodes.FAIL.ToString();
					Helpers.CollapseExceptions(e, returnArgs.ap_Messages);
				}
				return returnArgs.AsProcessRequestReturnArgs();
			}
		}

		/// <summary>
		/// Selects jobs by using an example entity that holds only MonitorID. Accepting changes
		/// makes that value the filter baseline. The defaults apply only to direct callers, because
		/// am_ProcessRequest always passes maxCount explicitly.
		/// </summary>
		public AB_ProcessRequestReturnArgs<JobsEntity> GetJobsWithMonitorID(int monitorID, int maxCount = 25,
			bool includeCompletedJobs = false)
		{
			var dataEntity = new JobsEntity { MonitorID = monitorID };
			dataEntity.am_AcceptChanges();

			AB_SelectInputArgs<JobsEntity> selectInput = new AB_SelectInputArgs<JobsEntity>(dataEntity)
			{
				ap_MaxCount = maxCount
			};
			if (!includeCompletedJobs)
			{
				// Keeps every AB_JobStatus value that IsFinishedStatus rejects, so only jobs that
				// are still open are returned.
				var values = Helpers.GetAllEnumValuesFor<AB_JobStatus>(status => !status.IsFinishedStatus());
			  // A new query is created here, so the Status filter is the only where clause added
			  // in this method.
			  selectInput.ap_Query = new AB_Query();
			  // Builds a quoted SQL IN list from the enum names. For example, if the kept values
			  // were Ready and Waiting, the clause value would be ('Ready','Waiting').
			  selectInput.ap_Query.am_AddWhereClause(JobsEntity.StatusProperty, "IN", $"({string.Join(",", values.Select(@enum => "'" + @enum.ToString()  + "'"))})", true);
			}

			// The base select's result is converted into the process-request result type that
			// am_ProcessRequest returns.
			return (this.am_Select(selectInput) as AB_SelectReturnArgs<JobsEntity>).AsProcessRequestReturnArgs();
		}

		#endregion	
	}
}
