using NORSAVAN.JobsDataEntity;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Defines a Task underlying a given job.
	/// </summary>
	public interface AB_IJobTask : AB_ICancellableAndPausableTask {
		/// <summary>
		/// Gets the JobEntity which defines what this job consists of.
		/// </summary>
		JobsEntity JobEntity { get; }
	}
}
