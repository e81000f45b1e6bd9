/*
 * Registers itself with the ASP.NET hosting environment so it is told when the application shuts
 * down. Work runs inside the same lock that Stop takes.
 */
using System;
using System.Web;
using System.Web.Hosting;

namespace OBMERA.Core.MVC.Shared.Infrastructure
{
    public class JobHost : IRegisteredObject
    {
        private readonly object _lock = new object();
        private bool _shuttingDown;

        public JobHost()
        {
            HostingEnvironment.RegisterObject(this);
        }

        public void Stop(bool immediate)
        {
            lock (_lock)
            {
                _shuttingDown = true;
            }

            HostingEnvironment.UnregisterObject(this);
        }

        public void DoWork(Action work)
        {
            lock (_lock)
            {
                if (_shuttingDown)
                {
                    return;
                }

                // Because work runs inside the lock, only one job runs at a time, and Stop waits
                // for a running job to finish.
                work();
            }
        }

        public TResult DoWork<TResult>(Func<TResult> work)
        {
            lock (_lock)
            {
                if (_shuttingDown)
                {
                    // After shutdown the work is skipped and the type's default is returned, such
                    // as null or 0.
                    return default(TResult);
                }

                return work();
            }
        }
    }
}
