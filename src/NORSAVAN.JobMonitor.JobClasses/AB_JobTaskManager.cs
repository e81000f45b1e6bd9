/*
 * Keeps job tasks in a dictionary keyed by JobID and runs them. Add builds a pausable, cancellable
 * wrapper from a JobsEntity and stores it, using either the default string-args result or a
 * converter that produces T. RunJob runs that wrapper's RunSynchronously on a thread-pool task, so
 * AddAndStart returns once the job is queued, not when it finishes. CancelJob and RemoveJob act on
 * entries by the same key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public class AB_JobTaskManager : AB_TaskManager<int, AB_IJobTask>
    {
        /// <summary>
        /// The base class's task views, such as WaitingTasks and GetTasks, read each wrapper's
        /// inner Task through this.
        /// </summary>
        protected override Task GetTaskPropertyFromU(AB_IJobTask objectToGetTaskFrom)
        {
            return objectToGetTaskFrom.Task;
        }

        public KeyValuePair<int, AB_JobTask<AB_TaskReturnArgs<string>>> Add(NORSAVAN.JobsDataEntity.JobsEntity jobEntity)
        {
            // A job with no JobID, or with one already in Tasks, is rejected before any task is
            // built, so each key maps to exactly one wrapper.
            if (!jobEntity.JobID.HasValue)
            {
                throw new Exception("This method overload requires AB_Job to have a JobID value that is set.");
            }
            else if (Tasks.ContainsKey(jobEntity.JobID.Value))
            {
                throw new Exception("This method overload requires AB_Job to have a JobID value that is not in use.");
            }

            CancellationTokenSource cancellationTokenSource;
            AB_PauseTokenSource pauseTokenSource;

            // AsPausableTask hands back its pause and cancellation sources through out parameters.
            // The wrapper's Pause, Resume and Cancel therefore act on the sources produced
            // alongside this task.
            var newTask = new AB_JobTask<AB_TaskReturnArgs<string>>()
            {
                Task = jobEntity.AsPausableTask(out pauseTokenSource, out cancellationTokenSource),
                TaskMetadata = jobEntity,
                CancellationTokenSource = cancellationTokenSource,
                PauseTokenSource = pauseTokenSource
            };

            var kvp = new KeyValuePair<int, AB_JobTask<AB_TaskReturnArgs<string>>>(newTask.TaskMetadata.JobID.Value, newTask);

            // This calls the base Add, which throws on a duplicate key; the check above reports
            // that case first with its own message.
            Add(kvp.Key, kvp.Value);

            return kvp;
        }
        /// <summary>
        /// Runs the same checks and storage as the overload above, but passes the converter to
        /// AsPausableTask so the task yields a T instead of string args.
        /// </summary>
        public KeyValuePair<int, AB_JobTask<T>> Add<T>(NORSAVAN.JobsDataEntity.JobsEntity jobEntity, Func<NORSAVAN.JobsDataEntity.JobsEntity, AB_PauseToken, CancellationToken, AB_TaskReturnArgs<string>, T> converter)
        {
            if (!jobEntity.JobID.HasValue)
            {
                throw new Exception("This method overload requires AB_Job to have a JobID value that is set.");
            }
            else if (Tasks.ContainsKey(jobEntity.JobID.Value))
            {
                throw new Exception("This method overload requires AB_Job to have a JobID value that is not in use.");
            }

            CancellationTokenSource cancellationTokenSource;
            AB_PauseTokenSource pauseTokenSource;

            var newTask = new AB_JobTask<T>()
            {
                Task = jobEntity.AsPausableTask<T>(converter, out pauseTokenSource, out cancellationTokenSource),
                TaskMetadata = jobEntity,
                CancellationTokenSource = cancellationTokenSource,
                PauseTokenSource = pauseTokenSource
            };

            var kvp = new KeyValuePair<int, AB_JobTask<T>>(newTask.TaskMetadata.JobID.Value, newTask);

            Add(kvp.Key, kvp.Value);

            return kvp;
        }
        public AB_JobTask<AB_TaskReturnArgs<string>> AddAndStart(NORSAVAN.JobsDataEntity.JobsEntity job)
        {
            var newTask = Add(job);

            RunJob(newTask.Key);

            return newTask.Value;
        }
        public AB_JobTask<T> AddAndStart<T>(NORSAVAN.JobsDataEntity.JobsEntity job, Func<NORSAVAN.JobsDataEntity.JobsEntity, AB_PauseToken, CancellationToken, AB_TaskReturnArgs<string>, T> converter)
        {
            var newTask = Add<T>(job, converter);

            RunJob(newTask.Key);

            return newTask.Value;
        }
        public void RunJob(int key)
        {
            // RunSynchronously starts the wrapped Task itself, so the entry must not have been
            // started already, for example through the base StartTask. A missing key throws
            // KeyNotFoundException here on the caller's thread.
            Task.Factory.StartNew(obj => { (obj as AB_IJobTask).RunSynchronously(); }, Tasks[key]);
        }
        public void CancelJob(int key)
        {
            // This only sets the cancellation token; unlike the wrapper's Cancel, it does not
            // resume a paused job.
            Tasks[key].CancellationTokenSource.Cancel();
        }
        public void RemoveJob(AB_JobTask<AB_TaskReturnArgs<string>> task)
        {
            // A null JobID maps to -1, which matches an entry only if a job was stored under -1.
            // Removal drops the entry but does not cancel the job.
            int trueKey = task.TaskMetadata.JobID ?? -1;

            if (Tasks.ContainsKey(trueKey))
            {
                Tasks.Remove(trueKey);
            }
        }
    }
}
