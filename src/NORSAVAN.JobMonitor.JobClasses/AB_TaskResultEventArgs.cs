/*
 * Event args for a finished task. The base exposes the result as object so handlers can read it
 * without knowing T, and the generic form stores it typed.
 */
using System;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public abstract class AB_TaskResultEventArgsBase : EventArgs
    {
        public abstract object GetResult();
    }

    public class AB_TaskResultEventArgs<T> : AB_TaskResultEventArgsBase
    {
        public T Result { get; protected set; }

        public override object GetResult()
        {
            return Result;
        }

        public AB_TaskResultEventArgs(T result)
        {
            this.Result = result;
        }
    }

}
