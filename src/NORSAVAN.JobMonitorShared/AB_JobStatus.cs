/*
 * Waiting, value 0, is the default; Extensions groups these into phases.
 */
namespace NORSAVAN.JobMonitorShared
{
	public enum AB_JobStatus
	{
		Waiting,
		Ready,
		Processing,
		Paused,

		Completed,
		Failed,
		Cancelled,

		// Names the job BP and the jobs view model use for the same phases.
		Queued,
		Starting,
		Executing,
		Run,
		Hold,
		Complete,
		Canceled,
		Error,

		// Names the job monitor uses: runnable is the server's Ready, running its Executing, blocked its Waiting (held).
		Runnable = Ready,
		Running = Executing,
		Blocked = Waiting,
	}
}
