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
	}
}
