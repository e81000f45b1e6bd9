/*
 * Template for a periodic source of items. Poll runs BeforePollAction, the subclass's
 * PollingAction and AfterPollAction in that order, then raises Update with the polled items. A
 * stop before Update (suspension, a false hook or a failed poll) returns args with ReturnCode
 * EXCEPTION and a message instead of throwing. A thrown exception is also caught and reported in
 * the returned args. The credentials are stored here for subclasses to read.
 */
using NORSAVAN.JobMonitorShared;
using System;
using System.Linq;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public abstract class AB_Listener<T>
    {
        public string DatabaseUsername { get; protected set; }
        public string DatabasePassword { get; protected set; }

        protected abstract AB_ListenerPollReturnArgs<T> PollingAction();

        public int PollingInterval { get { return this._PollingInterval; } set { this._PollingInterval = value; } }
        private int _PollingInterval = Statics.AB_LISTENER_DEFAULT_POLLING_INTERVAL;
        public bool FireUpdateEventIfNoItemsFound { get; set; }
        public bool SuspendPolling { get; set; }

        public event EventHandler<AB_ListenerPollEventArgs<T>> Update;
        protected virtual void FireBaseEvent_Update(AB_ListenerPollEventArgs<T> updateArgs)
        {
            if (Update != null) { Update(this, updateArgs); }
        }

        public void SetCredentials(string username, string password)
        {
            DatabaseUsername = username;
            DatabasePassword = password;
        }

        public virtual AB_ListenerPollReturnArgs<T> Poll()
        {
            var retArgs = new AB_ListenerPollReturnArgs<T>(null);

            // This is checked before any hook runs, so a suspended listener does no work.
            if(SuspendPolling)
            {
                retArgs.ReturnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION;
                retArgs.Messages.Add("Polling is currently suspended (SuspendPolling is set to true).");

                return retArgs;
            }

            try
            {
                if (!BeforePollAction())
                {
                    retArgs.Messages.Add("False was returned by BeforePollAction(). Cancelling the operation.");
                    retArgs.ReturnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION;
                    return retArgs;
                }

                retArgs = PollingAction();

                // A failed PollingAction goes to OnPollFailure and skips both AfterPollAction and
                // Update.
                if(retArgs.ReturnCode == OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION)
                {
                    OnPollFailure(retArgs);
                    return retArgs;
                }

                if (!AfterPollAction(retArgs))
                {
                    retArgs.Messages.Add("False was returned by AfterPollAction(). Cancelling the operation.");
                    retArgs.ReturnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION;
                    return retArgs;
                }

                // With the flag off, a poll with zero items returns without raising Update.
                // Count() enumerates Items, so a lazy sequence from PollingAction may be evaluated
                // again by handlers.
                if (this.FireUpdateEventIfNoItemsFound || retArgs.Items.Count() > 0)
                {
                    this.FireBaseEvent_Update(new AB_ListenerPollEventArgs<T>(retArgs.Items, retArgs.ReturnCode, retArgs.Messages));
                }
                
                return retArgs;
            }
            catch(Exception ex)
            {
                // By this point retArgs may already be the PollingAction result, for example when
                // AfterPollAction or an Update handler throws, so the exception text is appended
                // to its messages.
                retArgs.Messages.Add(ex.ToString());
                retArgs.ReturnCode = OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION;
            }

            return retArgs;
        }

        protected virtual bool BeforePollAction()
        {
            return true;
        }

        protected virtual bool AfterPollAction(AB_ListenerPollReturnArgs<T> pollingOutcome)
        {
            return true;
        }

        protected virtual void OnPollFailure(AB_ListenerPollReturnArgs<T> failedPollingOutcome)
        {

        }
    }
}
