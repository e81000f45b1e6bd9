/*
 * Runs a task-returning function inside another AppDomain and returns a task in the calling domain
 * that mirrors its outcome. Marshal creates a RemoteWorker in the target domain and a completion
 * source in the caller's domain. Both derive from MarshalByRefObject, so the worker holds a proxy
 * to the source and its Set calls cross back into the caller's domain. Run only attaches a
 * continuation, so Marshal returns before the remote task ends.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public static class CrossDomainTaskMarshaler
    {
        [Serializable]
        private class RemoteWorker<T> : MarshalByRefObject
        {
            /// <summary>
            /// This executes in the target domain, so function must be able to cross the domain
            /// boundary as an argument.
            /// </summary>
            public void Run(Func<Task<T>> function, MarshalableCompletionSource<T> marshaler)
            {
                
                function().ContinueWith(t => 
                    {
                        if (t.IsFaulted)
                        {
                            // The inner exceptions are passed on instead of the AggregateException
                            // itself, so the caller's task faults with the same set.
                            marshaler.SetException(t.Exception.InnerExceptions.ToArray());
                            
                        }
                        else if (t.IsCanceled)
                        {
                            marshaler.SetCanceled();
                            
                        }
                        else
                        {
                            try
                            {
                                // The result is serialized when this call crosses back to the
                                // caller's domain, so a non-serializable T throws here and is
                                // reported as a fault.
                                marshaler.SetResult(t.Result);

                            }
                            catch (SerializationException serEx)
                            {
                                marshaler.SetException(new[] { new Exception("You are trying to send information across an AppDomain using an object that is not Serializable. Type: " + typeof(T).FullName, serEx) });
                                
                            }
                            catch (Exception ex)
                            {
                                marshaler.SetException(new[] { ex });
                                
                            }
                        }
                    }
                );
            }
        }

        [Serializable]
        private class MarshalableCompletionSource<T> : MarshalByRefObject
        {
            public Task<T> Task { get { return m_tcs.Task; } }

            public void SetResult(T result) { m_tcs.SetResult(result); }
            public void SetException(Exception[] exception) { m_tcs.SetException(exception); }
            public void SetCanceled() { m_tcs.SetCanceled(); }

            /// <summary>
            /// This lives in the caller's domain and remote calls reach it through the proxy, so
            /// the Task the caller holds is the one that gets completed.
            /// </summary>
            private readonly TaskCompletionSource<T> m_tcs = new TaskCompletionSource<T>();
        }

        public static Task<T> Marshal<T>(AppDomain appDomain, Func<Task<T>> function)
        {
            var mcs = new MarshalableCompletionSource<T>();
            var workerType = typeof(RemoteWorker<T>);
            // RemoteWorker derives from MarshalByRefObject, so the unwrapped object is a proxy and
            // Run executes in appDomain. The type's assembly must be loadable there.
            var worker = appDomain.CreateInstanceAndUnwrap(workerType.Assembly.FullName, workerType.FullName) as RemoteWorker<T>;
            worker.Run(function, mcs);
            return mcs.Task;
        }
    }
}
