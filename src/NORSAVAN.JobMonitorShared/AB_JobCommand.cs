/*
 * Lists job commands, implicitly numbered from zero with Wait first.
 */
namespace NORSAVAN.JobMonitorShared
{
	public enum AB_JobCommand
	{
		Wait,
		Start,
		Pause,
		Resume,
		Cancel, // from Monitor

		// Names the job monitor uses for the commands that mark a job runnable (start) or blocked (wait).
		MarkRunnable = Start,
		MarkBlocked = Wait,
	}
}
