/*
 * Adds extension methods that sort task, job and monitor states into waiting, running and finished
 * groups, plus small conversions for framework message lists and return arguments. Each status
 * enum gets the same three predicates, and every value of each enum lands in exactly one group;
 * monitor states only ever land in running or finished.
 */
namespace NORSAVAN.JobMonitorShared
{
    using System.Collections.Generic;
	using System.Linq;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DataController;
	using System.Threading.Tasks;

	public static class Extensions
	{
		public static void Add (this List<AB_Message> messages, string newMessage)
		{
			messages.Add(new AB_Message(newMessage));
		}

		/// <summary>
		/// Joins the message texts in order. A null delimiter joins them with nothing, and an empty
		/// sequence gives an empty string, so messages "a" and "b" with ", " give "a, b".
		/// </summary>
		public static string Collapse (this IEnumerable<AB_Message> messages, string delimiter = null)
		{
			return string.Join(delimiter ?? string.Empty, messages.Select(m => m.Text));
		}
		/// <summary>
		/// Copies the return code, the messages and the updated entity into process-request form.
		/// </summary>
		public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T> (this AB_UpdateReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
		{
			return new AB_ProcessRequestReturnArgs<T> (args.ap_ReturnCode, args.ap_Messages, args.ap_UpdatedEntity);
		}
		/// <summary>
		/// Select results carry no single entity, so null fills the entity position and the record
		/// set follows it.
		/// </summary>
		public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T> (this AB_SelectReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
		{
			return new AB_ProcessRequestReturnArgs<T> (args.ap_ReturnCode, args.ap_Messages, null, args.ap_RecordSet);
		}

		#region T A S K   S T A T U S   R A N G E S
		/// <summary>
		/// default(TaskStatus) is Created, so a task that has not been started counts as waiting.
		/// </summary>
		public static bool IsWaitingStatus (this TaskStatus taskStatus)
		{
			return taskStatus == default(TaskStatus) || taskStatus == TaskStatus.WaitingForActivation ||
			       taskStatus == TaskStatus.WaitingForChildrenToComplete || taskStatus == TaskStatus.WaitingToRun;
		}
		public static bool IsRunningStatus(this TaskStatus taskStatus)
		{
			return taskStatus == TaskStatus.Running;
		}
		public static bool IsFinishedStatus (this TaskStatus taskStatus)
		{
			return taskStatus == TaskStatus.RanToCompletion || taskStatus == TaskStatus.Faulted ||
			       taskStatus == TaskStatus.Canceled;
		}
		#endregion T A S K   S T A T U S   R A N G E S

		#region J O B   S T A T U S   R A N G E S
		public static bool IsWaitingStatus (this AB_JobStatus jobStatus)
		{
			return jobStatus == AB_JobStatus.Ready || jobStatus == AB_JobStatus.Waiting || jobStatus == AB_JobStatus.Queued;
		}
		public static bool IsRunningStatus(this AB_JobStatus jobStatus)
		{
			return jobStatus == AB_JobStatus.Processing || jobStatus == AB_JobStatus.Paused ||
			       jobStatus == AB_JobStatus.Starting || jobStatus == AB_JobStatus.Executing || jobStatus == AB_JobStatus.Run || jobStatus == AB_JobStatus.Hold;
		}
		public static bool IsFinishedStatus (this AB_JobStatus jobStatus)
		{
			return jobStatus == AB_JobStatus.Completed || jobStatus == AB_JobStatus.Failed ||
			       jobStatus == AB_JobStatus.Cancelled || jobStatus == AB_JobStatus.Complete || jobStatus == AB_JobStatus.Canceled || jobStatus == AB_JobStatus.Error;
		}
		#endregion J O B   S T A T U S   R A N G E S

		#region M O N I T O R   S T A T U S   R A N G E S
		public static bool IsWaitingStatus (this AB_MonitorStatus monitorStatus)
		{
			return false; // we don't actual "use" Waiting, we "use" Active because the JobMonitor is actively listening
		}
		public static bool IsRunningStatus(this AB_MonitorStatus monitorStatus)
		{
			// default(AB_MonitorStatus) is Active, the first member, so an active listening
			// monitor counts as running.
			return monitorStatus == default(AB_MonitorStatus) || monitorStatus == AB_MonitorStatus.Processing || monitorStatus == AB_MonitorStatus.Paused;
		}
		public static bool IsFinishedStatus (this AB_MonitorStatus monitorStatus)
		{
			return monitorStatus == AB_MonitorStatus.Closed || monitorStatus == AB_MonitorStatus.Cancelling ||
			       monitorStatus == AB_MonitorStatus.Closing || monitorStatus == AB_MonitorStatus.Killing;
		}
		#endregion M O N I T O R   S T A T U S   R A N G E S
	}
}
