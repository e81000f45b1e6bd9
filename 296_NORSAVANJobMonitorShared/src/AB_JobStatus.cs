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
	}
}
