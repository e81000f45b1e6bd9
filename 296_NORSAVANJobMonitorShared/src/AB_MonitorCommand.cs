/*
 * Lists monitor commands, implicitly numbered from zero with Pause first.
 */
namespace NORSAVAN.JobMonitorShared
{
	public enum AB_MonitorCommand
	{
		Pause,
		Resume,
		FinishAndPause,
		FinishAndClose,
		Cancel,
		Kill
	}
}
