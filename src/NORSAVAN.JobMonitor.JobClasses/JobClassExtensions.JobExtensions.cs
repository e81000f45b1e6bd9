using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using System;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses {
	public static partial class JobClassExtensions {
		/// <summary>
		/// Wraps the processing of a JobsEntity into a Task
		/// </summary>
		/// <param name="job"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns></returns>
		public static Task<AB_TaskReturnArgs<string>> AsPausableTask(this JobsEntity job, out AB_PauseTokenSource pauseSource, out System.Threading.CancellationTokenSource cancellationSource) {
			return Helper.CreateCustomPauseableTask(
				job
				, Helper.DoNothing
				, _JobAction
				, out pauseSource
				, out cancellationSource
			);
		}

		/// <summary>
		/// Wraps the processing of a JobsEntity into a Task
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="job"> </param>
		/// <param name="converter"> </param>
		/// <param name="pauseSource"> the pause token source for this task </param>
		/// <param name="cancellationSource"> the cancellation token source for this task </param>
		/// <returns></returns>
		public static Task<T> AsPausableTask<T>(this JobsEntity job,
				Func<JobsEntity, AB_PauseToken, System.Threading.CancellationToken, AB_TaskReturnArgs<string>, T> converter
				, out AB_PauseTokenSource pauseSource, out System.Threading.CancellationTokenSource cancellationSource) {
			return Helper.CreateCustomPauseableTask(
				job
				, _JobAction
				, converter
				, out pauseSource
				, out cancellationSource
			);
		}

		private static AB_TaskReturnArgs<string> _JobAction(JobsEntity job, AB_PauseToken pauseToken, System.Threading.CancellationToken cancellationToken) {
			AB_TaskReturnArgs<string> returnArgs = new AB_TaskReturnArgs<string>();
			try {
				AB_IJobRunnerBase instance = new AB_JobInterfaceActivator().CreateInstanceOfInterfaceFrom(job);
				if (instance == null) {
					string instanceClassName = (typeof(AB_IJobRunnerBase).FullName);
					throw new Exception("Was not able to turn the given AB_JobEntity object into an " + instanceClassName + " instance. The function executing Activator.CreateInstance() returned null (Meaning the system doesn't understand the type it was given).");
				}
				#region Logging
				Helpers.LogMessage(job.Name + " > Starting " + job.JobID + "(Group \"" + job.JobGroup + "\") with " + instance.JobRunnerName);
				#endregion Logging

				#region Run the job
				if(instance is AB_IPausableJobRunner) {
					returnArgs = (instance as AB_IPausableJobRunner).Process(job, pauseToken, cancellationToken);
				}
				else if(instance is AB_IJobRunner) {
					returnArgs = (instance as AB_IJobRunner).Process(job, cancellationToken);
				}
				else {
					returnArgs.ReturnValue = "This system does not have a case defined for the resolved type of " + instance.GetType().FullName + ". Execution cannot continue.";
					returnArgs.ReturnCode = AB_ReturnCodes.Error;
				}
				#endregion Run the job
			}
			catch(Exception e) {
				Helper.CollapseExceptions(e, returnArgs.Messages);
				returnArgs.ReturnCode = AB_ReturnCodes.Error;
			}
			return returnArgs;
		}
	}
}
