using System.Threading;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Defines an underlying Task object
	/// </summary>
	public interface AB_ICancellableAndPausableTask {
		/// <summary>
		/// Gets or sets the token source for the PauseToken.<br />
		/// This is essentially an accessor after the task is designated as running
		/// </summary>
		AB_PauseTokenSource PauseTokenSource { get; set; }

		/// <summary>
		/// Pause the underlying task
		/// </summary>
		void Pause();

		/// <summary>
		/// Resume the underlying task
		/// </summary>
		void Resume();

		/// <summary>
		/// Gets or sets the token source for the CancelationToken.<br />
		/// This is essentially an accessor after the task is designated as running
		/// </summary>
		CancellationTokenSource CancellationTokenSource { get; set; }

		/// <summary>
		/// Cancels the underlying task
		/// </summary>
		void Cancel();

		/// <summary>
		/// Gets a reference to the underlying task
		/// </summary>
		Task Task { get; }

		/// <summary>
		/// Gets the meta-data of the underlying task
		/// </summary>
		object TaskMetadata { get; }

		/// <summary>
		/// Perform a RunSynchronously using the underlying task
		/// </summary>
		void RunSynchronously();
	}
}
