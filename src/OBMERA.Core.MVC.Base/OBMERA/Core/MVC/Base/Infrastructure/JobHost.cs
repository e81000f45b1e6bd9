using System;
using System.Web.Hosting;

/// <summary>
/// Used for scheduled tasks
/// </summary>
namespace OBMERA.Core.MVC.Base.Infrastructure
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
            // Locking here will wait for the lock in Runner's Finally block.
            lock (_lock)
            {
                _shuttingDown = true;
            }

            HostingEnvironment.UnregisterObject(this);
        }

        public void DoWork(Action work)
        {
            // Locking here will prevent shutdown from happening while executing
            // background work.
            lock (_lock)
            {
                if (_shuttingDown)
                {
                    return;
                }

                work();
            }
        }

        public TResult DoWork<TResult>(Func<TResult> work)
        {
            // Locking here will prevent shutdown from happening while executing
            // background work.
            lock (_lock)
            {
                if (_shuttingDown)
                {
                    return default(TResult); // no work is done, so return default
                }

                return work();
            }
        }
    }
}
