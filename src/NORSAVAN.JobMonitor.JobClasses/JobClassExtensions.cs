using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.MonitorsDataEntity;
using System;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Contains extension methods for Job and Monitor(s).
	/// </summary>
	public static partial class JobClassExtensions {
		/// <summary>
		/// Wraps an AB_Listener.Poll into a Task
		/// </summary>
		/// <typeparam name="T"> the type of entity being handled </typeparam>
		/// <param name="listener"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns></returns>
		public static Task<AB_Listener<T>> AsPausableTask<T>(this AB_Listener<T> listener, out AB_PauseTokenSource pauseSource, out System.Threading.CancellationTokenSource cancellationSource) {
			return Helper.CreateCustomPauseableTask(
				listener
				, _ListenerAction
				, out pauseSource
				, out cancellationSource
			);
		}

		/// <summary>
		/// Wraps an AB_Listener.Poll into a Task
		/// </summary>
		/// <typeparam name="T"> the type of entity being handled </typeparam>
		/// <typeparam name="U"> the conversion entity </typeparam>
		/// <param name="listener"> </param>
		/// <param name="converter"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns></returns>
		public static Task<U> AsPausableTask<T, U>(this AB_Listener<T> listener,
				Func<AB_Listener<T>, AB_PauseToken, System.Threading.CancellationToken, U> converter
				, out AB_PauseTokenSource pauseSource, out System.Threading.CancellationTokenSource cancellationSource) {
			return Helper.CreateCustomPauseableTask(
				listener
				, _ListenerAction
				, converter
				, out pauseSource
				, out cancellationSource
			);
		}


		#region _ListenerAction

		private static void _ListenerAction<T>(AB_Listener<T> listener, AB_PauseToken pauseToken, System.Threading.CancellationToken cancellationToken) {
			Helpers.LogMessage("Listener: Started");
			while (!cancellationToken.IsCancellationRequested) {
				if (pauseToken.IsPaused) {
					Helpers.LogMessage("Listener: Paused");
					//this will freeze the task until the pauseToken is freed
					pauseToken.WaitWhilePaused();
					Helpers.LogMessage("Listener: Resumed");
				}
				//---------------------------------------------------------------------------------
				// start the next polling interval
				// -----------------------------------------------------
				if (listener.PollingInterval > 0) {
					var args = listener.Poll();
					if (args.ReturnCode != AB_ReturnCodes.NoErrorsOccured) {
						Helpers.LogMessage(string.Join("\n", args.Messages));
					}
					System.Threading.Thread.Sleep(listener.PollingInterval);
				} else {
					// if the polling interval is set to 0, we assume the service is being set for debug. Setting it 
					// to a default, we will not process constantly back-to-back. That would flood the log location.
					// The assumption of setting this variable to AB_LISTENER_DEFAULT_POLLING_INTERVAL is that the debug shall 
					// allow the user to watch the process as it operates.
					System.Threading.Thread.Sleep(Statics.AB_LISTENER_DEFAULT_POLLING_INTERVAL);
				}
			}
			//---------------------------------------------------------------------------------
			// cancellation was requested: exit task
			// -----------------------------------------------------
			Helpers.LogMessage("Listener: Stopped");
		}

		#endregion _ListenerAction
	}
}
