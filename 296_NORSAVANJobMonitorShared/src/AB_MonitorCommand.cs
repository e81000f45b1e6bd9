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
		Kill,

		// Names the monitors BP uses (IDLEMONITOR, CLOSEMONITOR) for the finish-then-pause and finish-then-close commands.
		Idle = FinishAndPause,
		Close = FinishAndClose
	}
}
