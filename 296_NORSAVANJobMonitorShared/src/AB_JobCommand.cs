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
	}
}
