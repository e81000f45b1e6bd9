/*
 * Holds the command strings for jobs and monitors and the timing and task-limit defaults, all as
 * static members with no behaviour.
 */
namespace NORSAVAN.JobMonitorShared
{
	using OBMERA.Core.NORSAVAN.Base;

	public static class Statics
	{
		#region J O B   C O M M A N D S
		/// <summary>
		/// Server:  Put Job in "Ready" status
		/// </summary>
		public const string AB_JOBCOMMAND_READY = "STARTJOB";

		/// <summary>
		/// Server:  Put Job in "Waiting" status
		/// </summary>
		public const string AB_JOBCOMMAND_HOLD = "HOLDJOB";

		public const string AB_JOBCOMMAND_PAUSE = "PAUSEJOB";

		public const string AB_JOBCOMMAND_RESUME = "RESUMEJOB";

		public const string AB_JOBCOMMAND_CANCEL = "CANCELJOB";

		/// <summary>
		/// Server: One-time command, returns to Waiting
		/// </summary>
		public const string AB_JOBCOMMAND_RESET = "RESETJOB";

		public const string AB_JOBCOMMAND_CLAIM_JOB = "CLAIMJOB";

		/// <summary>
		/// The string differs from the constant name: START_JOB sends BEGINJOB, while READY above
		/// sends STARTJOB, so the two are easy to confuse.
		/// </summary>
		public const string AB_JOBCOMMAND_START_JOB = "BEGINJOB";

		public const string AB_JOBCOMMAND_FINISH_JOB = "FINISHJOB";

		public const string AB_JOBCOMMAND_GET_MONITORS_JOBS = "GETJOBSWITHMONITORID";

		public const string AB_JOBCOMMAND_UPDATE_STATUS = "UPDATEJOBSTATUS";

		public const string AB_JOBCOMMAND_CLEAR_COMMAND = "CLEARJOBCOMMAND";
		#endregion J O B   C O M M A N D S

		#region M O N I T O R   C O M M A N D S
		// N.B.  These should not be subtypes of a common enum type; otherwise, querying against Status and Command fails
		public const string AB_MONITORCOMMAND_PAUSE = "PAUSEMONITOR";

		public const string AB_MONITORCOMMAND_RESUME = "RESUMEMONITOR";

		public const string AB_MONITORCOMMAND_IDLE = "IDLEMONITOR";

		/// <summary>
		/// Server: One-time command, shuts down after done with current task
		/// </summary>
		public const string AB_MONITORCOMMAND_CLOSE = "CLOSEMONITOR";

		public const string AB_MONITORCOMMAND_CANCEL = "CANCELMONITOR";

		public const string AB_MONITORCOMMAND_KILL = "KILLMONITOR";

		public const string AB_MONITORCOMMAND_UPDATE_STATUS = "UPDATEMONITORSTATUS";

		public const string AB_MONITORCOMMAND_SET_COMMAND = "SETMONITORCOMMAND";

		public const string AB_MONITORCOMMAND_HEARTBEAT = "HEARTBEATMONITOR";

		#endregion M O N I T O R   C O M M A N D S

		/// <summary>
		/// Timing values are in milliseconds. As static readonly fields they are read at run time,
		/// whereas the const command strings are copied into calling assemblies at compile time, so
		/// changing a command string needs those assemblies rebuilt.
		/// </summary>
		public static readonly int AB_LISTENER_DEFAULT_POLLING_INTERVAL = 25000; // 25 seconds

		public static readonly int AB_JOB_MONITOR_UPDATE_RATE = 15000; // 15 seconds

		public static readonly int AB_JOB_MANAGER_TASK_LIMIT = 2;
	}
}
