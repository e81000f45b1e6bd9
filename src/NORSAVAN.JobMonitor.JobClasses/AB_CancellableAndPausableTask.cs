/*
 * Wraps a task with a cancellation source and a pause source so callers can pause, resume or
 * cancel it. RunSynchronously blocks the caller while the task runs. OnStart may veto the run. The
 * task is then started and waited on, OnFinish may replace the result args, and Finished is raised
 * with them. The one-parameter form carries only metadata and reports a null result, while the
 * two-parameter form reports the task's U result. Task and both token sources must be assigned
 * before these members are used.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public abstract class AB_CancellableAndPausableTask<T> : AB_ICancellableAndPausableTask
    {
        public CancellationTokenSource CancellationTokenSource { get; set; }
        public AB_PauseTokenSource PauseTokenSource { get; set; }

        public void Pause()
        {
            PauseTokenSource.Pause();
        }
        public void Resume()
        {
            PauseTokenSource.Resume();
        }

        /// <summary>
        /// Pause and Resume only toggle the pause source, but this also sets the cancellation
        /// token, which the task body has to observe in order to stop.
        /// </summary>
        public void Cancel()
        {
            CancellationTokenSource.Cancel();
            PauseTokenSource.Resume(); // a task waiting while paused wakes to see the cancellation
        }

        public virtual Task Task { get; set; }

        public T TaskMetadata { get; set; }
        object AB_ICancellableAndPausableTask.TaskMetadata { get { return TaskMetadata; } }

        public event EventHandler<AB_TaskResultEventArgsBase> Finished;

        public void RunSynchronously()
        {
            // A false from OnStart leaves Task unstarted and raises no Finished event.
            if (!OnStart())
            {
                return;
            }

            Task.Start();
            // Wait rethrows a faulted or cancelled task's exception wrapped in an
            // AggregateException, so Finished is raised only after a normal completion.
            Task.Wait();

            // This form has no typed result, so the args always start with a null Result; an
            // OnFinish override may return different args.
            var e = new AB_TaskResultEventArgs<object>(null);
            var t = OnFinish(e);

            if(Finished != null)
            {
                Finished(this, t);
            }
        }

        protected virtual bool OnStart()
        {
            return true;
        }

        protected virtual AB_TaskResultEventArgsBase OnFinish(AB_TaskResultEventArgs<object> retArgs)
        {
            return retArgs;
        }
    }

    public abstract class AB_CancellableAndPausableTask<T, U> : AB_ICancellableAndPausableTask
    {
        public CancellationTokenSource CancellationTokenSource { get; set; }
        public AB_PauseTokenSource PauseTokenSource { get; set; }

        public void Pause()
        {
            PauseTokenSource.Pause();
        }
        public void Resume()
        {
            PauseTokenSource.Resume();
        }

        public void Cancel()
        {
            CancellationTokenSource.Cancel();
            PauseTokenSource.Resume(); // a task waiting while paused wakes to see the cancellation
        }

        public virtual Task<U> Task { get; set; }
        /// <summary>
        /// Task&lt;U&gt; derives from Task, so the interface's non-generic Task member returns the
        /// same instance.
        /// </summary>
        Task AB_ICancellableAndPausableTask.Task { get { return Task; } }

        public T TaskMetadata { get; set; }
        object AB_ICancellableAndPausableTask.TaskMetadata { get { return TaskMetadata; } }
        
        public event EventHandler<AB_TaskResultEventArgs<U>> Finished;

        public void RunSynchronously()
        {
            if (!OnStart())
            {
                return;
            }

            Task.Start();
            Task.Wait();

            // Task.Result is available without blocking here because Wait has already returned.
            var e = new AB_TaskResultEventArgs<U>(Task.Result);
            var t = OnFinish(e);

            if (Finished != null)
            {
                Finished(this, t);
            }
        }

        protected virtual bool OnStart()
        {
            return true;
        }

        protected virtual AB_TaskResultEventArgs<U> OnFinish(AB_TaskResultEventArgs<U> retArgs)
        {
            return retArgs;
        }
    }
}
