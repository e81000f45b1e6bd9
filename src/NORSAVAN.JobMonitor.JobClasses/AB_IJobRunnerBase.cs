namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Defines the base properties for AB_IJobRunner instances.
	/// </summary>
	public interface AB_IJobRunnerBase {
		/// <summary>
		/// Gets the name of this JobRunner.
		/// </summary>
		string JobRunnerName { get; }
	}
}
