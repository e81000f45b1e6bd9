using System;
using System.Threading;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses
{
    /// <summary>
    /// Token which lets an operation observe pause and resume requests
    /// made through its pause token source.
    /// </summary>
    public struct AB_PauseToken
    {
        private readonly AB_PauseTokenSource m_source;

        internal AB_PauseToken(AB_PauseTokenSource source)
        {
            m_source = source;
        }

        /// <summary>
        /// Returns value which indicates whether a pause has been requested for this token. 
        /// </summary>
        public Boolean IsPaused
        {
            get { return m_source != null && m_source.IsPaused; }
        }

        public void WaitWhilePaused()
        {
            if (IsPaused) WaitWhilePausedAsync().Wait();
        }

        public Task WaitWhilePausedAsync()
        {
            if (!IsPaused) return AB_PauseTokenSource.TASK_RETURNING_TRUE;

            return m_source.WaitWhilePausedAsync();
        }
    }

    /// <summary>
    /// Source of pause tokens which provides ability to pause and resume
    /// operations by pause tokens.
    /// </summary>
    public sealed class AB_PauseTokenSource
    {
        internal static readonly Task TASK_RETURNING_TRUE = Task.FromResult(true);

        private volatile TaskCompletionSource<bool> _paused;

        public bool IsPaused
        {
            get { return _paused != null; }
            set
            {
                if (value)
                    Interlocked.CompareExchange(ref _paused, new TaskCompletionSource<Boolean>(), null);
                else
                {
                    while (true)
                    {
                        var tcs = _paused;
                        if (tcs == null) return;
                        if (Interlocked.CompareExchange(ref _paused, null, tcs) == tcs)
                        {
                            tcs.SetResult(true);
                            break;
                        }
                    }
                }
            }
        }

        public AB_PauseToken Token { get { return new AB_PauseToken(this); } }

        internal Task WaitWhilePausedAsync()
        {
            var cur = _paused;
            return cur != null ? cur.Task : TASK_RETURNING_TRUE;
        }

        public void Pause()
        {
            this.IsPaused = true;
        }
        public void Resume()
        {
            this.IsPaused = false;
        }
    }
}
