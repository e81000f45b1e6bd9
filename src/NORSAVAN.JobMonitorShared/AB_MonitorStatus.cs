/*
 * Active, value 0, is the default and counts as running.
 */
namespace NORSAVAN.JobMonitorShared
{
	public enum AB_MonitorStatus
	{
		Active,
		Processing,
		Paused,
		Closing,
		Cancelling,
		Killing,

		Closed,

		// Names the job monitor core reports after each command: running is active, stopped is closing, aborted is cancelling, killed is killing, disposed is closed.
		Running = Active,
		Stopped = Closing,
		Aborted = Cancelling,
		Killed = Killing,
		Disposed = Closed,
	}
}
