using NORSAVAN.JobsDataEntity;
using System.Threading;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Defines a non-pauseable AB_IJobRunner interface.
	/// </summary>
	public interface AB_IJobRunner : AB_IJobRunnerBase {
		/// <summary>
		/// JobRunner method: perform job specific functionality.
		/// </summary>
		/// <param name="job"> </param>
		/// <param name="cancellationToken"> a token to be watched to abort the task </param>
		/// <returns></returns>
		AB_TaskReturnArgs<string> Process(JobsEntity job, CancellationToken cancellationToken);
	}
}
