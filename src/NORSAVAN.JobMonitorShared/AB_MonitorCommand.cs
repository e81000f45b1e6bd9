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
		Close = FinishAndClose,

		// Names the job monitor core uses: start resumes, stop finishes then pauses, restart finishes then closes, abort cancels.
		Start = Resume,
		Stop = FinishAndPause,
		Restart = FinishAndClose,
		Abort = Cancel
	}
}
