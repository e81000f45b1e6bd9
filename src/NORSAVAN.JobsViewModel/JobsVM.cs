/*
 * Configures a view model for job records: it names the business process the base class uses,
 * either the in-process JobsBP type or a remote service reached through a proxy class given by
 * full type name, and it sets which job commands apply to the current selection. Command flags are
 * worked out from each selected record's Status string. A single selection judges only its first
 * record. A multi-selection gives a command true only when every record qualifies. The detail form
 * makes state and timing fields read-only in every mode and also hides them when a record is being
 * added.
 */
using System.Collections;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsBusinessProcess;
using NORSAVAN.JobMonitorShared;

namespace NORSAVAN.JobsViewModel
{
	public class JobsVM : AB_ViewModel<JobsEntity>
	{
		private void RG_SetParentProperties()
		{
			
			// This is a string, not a type reference, so it must stay equal to the proxy class's
			// namespace-qualified name; a rename of that class will not be caught when compiling.
			ap_RemoteBPTypeFullName = "NORSAVAN.JobsViewModel.ServiceProxy.JobsBPServiceContractClient";
			ap_DirectBPType = typeof(JobsBP);
			ap_RemoteBPServiceName = "JobsBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			// Set after the shared values, so this override key is present along with the three
			// values above.
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		/// <summary>
		/// Left empty: no extra work runs once the business process object is ready.
		/// </summary>
		protected override void am_OnBPObjectInitialized()
		{
			
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JobsEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				// An empty selection sets no command state here.
				case AB_SelectionState.Empty:
				
					break;
				case AB_SelectionState.SingleSelected:
					// Cast throws if any item is not a JobsEntity. FirstOrDefault gives null on an
					// empty list, and then no command state is set.
					var selectedRecord = currentSelectedItems.Cast<JobsEntity>().FirstOrDefault();
					if(selectedRecord != null)
					{
						// Status is compared as a string against the enum member's name, so the
						// match is exact and case-sensitive: "Waiting" makes STARTJOB true, while
						// "waiting" leaves it false. Example: a Ready job gives true for HOLDJOB,
						// CANCELJOB and PERMDELETE, and false for the rest unless CurrentCommand
						// is non-blank.
						am_SetCommandState(new AB_CommandState("CLEARJOBCOMMAND", true, null, !string.IsNullOrWhiteSpace(selectedRecord.CurrentCommand)));
						am_SetCommandState(new AB_CommandState("STARTJOB", true, null, selectedRecord.Status == AB_JobStatus.Waiting.ToString()));
						am_SetCommandState(new AB_CommandState("HOLDJOB", true, null, selectedRecord.Status == AB_JobStatus.Ready.ToString()));
						am_SetCommandState(new AB_CommandState("PAUSEJOB", true, null, selectedRecord.Status == AB_JobStatus.Running.ToString()));
						am_SetCommandState(new AB_CommandState("RESUMEJOB", true, null, selectedRecord.Status == AB_JobStatus.Paused.ToString()));
						am_SetCommandState(new AB_CommandState("CANCELJOB", true, null, selectedRecord.Status == AB_JobStatus.Ready.ToString() || selectedRecord.Status == AB_JobStatus.Waiting.ToString() || selectedRecord.Status == AB_JobStatus.Running.ToString() ||  selectedRecord.Status == AB_JobStatus.Paused.ToString()));
						// Running and Paused are left out, so a job that is under way or paused
						// gets false here. Ready and Waiting appear both here and in CANCELJOB.
						am_SetCommandState(new AB_CommandState("PERMDELETE", true, null, selectedRecord.Status == AB_JobStatus.Completed.ToString() || selectedRecord.Status == AB_JobStatus.Cancelled.ToString() || selectedRecord.Status == AB_JobStatus.Error.ToString() || selectedRecord.Status == AB_JobStatus.Ready.ToString() ||  selectedRecord.Status == AB_JobStatus.Waiting.ToString()));
						am_SetCommandState(new AB_CommandState("RESETJOB", true, null, selectedRecord.Status == AB_JobStatus.Completed.ToString() || selectedRecord.Status == AB_JobStatus.Cancelled.ToString() ||  selectedRecord.Status == AB_JobStatus.Error.ToString()));
					}
					break;
				case AB_SelectionState.MultiSelected:
					var selectedRecords = currentSelectedItems.Cast<JobsEntity>();
					// The count check matters because All returns true on an empty sequence, which
					// would make every command true.
					if(selectedRecords != null && selectedRecords.Count() > 0)
					{
						// Example: one Waiting and one Running record make STARTJOB and PAUSEJOB
						// false, but CANCELJOB true, since both statuses are in its list.
						am_SetCommandState(new AB_CommandState("CLEARJOBCOMMAND", true, null, selectedRecords.All(item => !string.IsNullOrWhiteSpace(item.CurrentCommand))));
						am_SetCommandState(new AB_CommandState("STARTJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Waiting.ToString())));
						am_SetCommandState(new AB_CommandState("HOLDJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Ready.ToString())));
						am_SetCommandState(new AB_CommandState("PAUSEJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Running.ToString())));
						am_SetCommandState(new AB_CommandState("RESUMEJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Paused.ToString())));
						am_SetCommandState(new AB_CommandState("CANCELJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Waiting.ToString() || item.Status == AB_JobStatus.Ready.ToString() || item.Status == AB_JobStatus.Running.ToString() ||  item.Status == AB_JobStatus.Paused.ToString())));
						am_SetCommandState(new AB_CommandState("PERMDELETE", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Completed.ToString() || item.Status == AB_JobStatus.Cancelled.ToString() || item.Status == AB_JobStatus.Error.ToString() || item.Status == AB_JobStatus.Ready.ToString() ||  item.Status == AB_JobStatus.Waiting.ToString())));
						am_SetCommandState(new AB_CommandState("RESETJOB", true, null, selectedRecords.All(item => item.Status == AB_JobStatus.Completed.ToString() || item.Status == AB_JobStatus.Cancelled.ToString() ||  item.Status == AB_JobStatus.Error.ToString())));
					}
					break;
			}
		}

		/// <summary>
		/// The read-only flags apply to every mode, and they are set before the mode switch.
		/// </summary>
		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JobsEntity currentDataContext)
		{
			// Make read-only fields as such
			inputArgs.ap_PropertyModelDictionary[JobsEntity.StatusProperty.ap_PropertyName].ap_IsReadOnly = true; // This property is read-only
			inputArgs.ap_PropertyModelDictionary[JobsEntity.CurrentCommandProperty.ap_PropertyName].ap_IsReadOnly = true; // This property is read-only
			inputArgs.ap_PropertyModelDictionary[JobsEntity.JobStartedDateProperty.ap_PropertyName].ap_IsReadOnly = true; // This property is read-only
			inputArgs.ap_PropertyModelDictionary[JobsEntity.JobEndedDateProperty.ap_PropertyName].ap_IsReadOnly = true; // This property is read-only
			inputArgs.ap_PropertyModelDictionary[JobsEntity.JobOutputProperty.ap_PropertyName].ap_IsReadOnly = true; // This property is read-only

			switch (inputArgs.ap_Mode)
			{
				
				// Only Add also hides fields. Edit, View and Copy keep the read-only flags set
				// above and change no visibility.
				case AB_RecordMode.Add:
					// Hide properties that will be auto generated or not have values upon adding a record
					inputArgs.ap_PropertyModelDictionary[JobsEntity.MonitorIDProperty.ap_PropertyName].ap_IsVisible = false;
					inputArgs.ap_PropertyModelDictionary[JobsEntity.StatusProperty.ap_PropertyName].ap_IsVisible = false;
					inputArgs.ap_PropertyModelDictionary[JobsEntity.CurrentCommandProperty.ap_PropertyName].ap_IsVisible = false;
					inputArgs.ap_PropertyModelDictionary[JobsEntity.JobStartedDateProperty.ap_PropertyName].ap_IsVisible = false;
					inputArgs.ap_PropertyModelDictionary[JobsEntity.JobEndedDateProperty.ap_PropertyName].ap_IsVisible = false;
					inputArgs.ap_PropertyModelDictionary[JobsEntity.JobOutputProperty.ap_PropertyName].ap_IsVisible = false;
					break;
				case AB_RecordMode.Edit:
					break;
				case AB_RecordMode.View:
				case AB_RecordMode.Copy:
					break;

			}
		}

		/// <summary>
		/// Left empty: property changes on the current entity trigger nothing here.
		/// </summary>
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JobsEntity currentEntity)
		{
		}
	}
}
