/*
 * Runs one polling pass for a background listener of T items and reports the outcome both as a
 * return value and through the Update event. Poll checks SuspendPolling, then calls
 * BeforePollAction, the subclass's PollingAction, then OnPollFailure or AfterPollAction, and
 * finally raises Update. A hook returning false ends the pass with Failure and a message.
 * Exceptions become Failure carrying the exception text, so Poll reports problems in its result
 * instead of throwing.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Linq;

namespace NORSAVAN.MSG_AcceleratorMessagesShared
{
    public abstract class AB_Listener<T>
    {
        private Int32 _PollingInterval = 1;
        /// <summary>
        /// When true, Update is raised even for a pass that found no items; otherwise an empty pass
        /// raises nothing.
        /// </summary>
        public Boolean FireUpdateEventIfNoItemsFound { get; set; }
        public Boolean SuspendPolling { get; set; }
        public String DatabaseUsername { get; protected set; }
        public String DatabasePassword { get; protected set; }
        public int PollingInterval
        {
            get { return this._PollingInterval; }
            set { this._PollingInterval = value; }
        }

        public event EventHandler<AB_ListenerPollEventArgs<T>> Update;

        protected virtual void FireBaseEvent_Update(AB_ListenerPollEventArgs<T> updateArgs)
        {
            if (this.Update != null) { this.Update(this, updateArgs); }
        }

        public void SetCredentials(String username, String password)
        {
            this.DatabaseUsername = username;
            this.DatabasePassword = password;
        }

        public virtual AB_ListenerPollReturnArgs<T> Poll()
        {
            // Passing null selects the items constructor, so the starting result has an empty item
            // list, a record count of 0 and Success.
            AB_ListenerPollReturnArgs<T> pollingOutcome = new AB_ListenerPollReturnArgs<T>(null);
            if (this.SuspendPolling) { pollingOutcome.ReturnCode = AB_ReturnCodes.Failure; pollingOutcome.Messages.Add("Polling is currently suspended (SuspendPolling is set to true)."); return pollingOutcome; }
            try
            {
                if (!this.BeforePollAction()) { pollingOutcome.Messages.Add("False was returned by BeforePollAction(). Cancelling the operation."); pollingOutcome.ReturnCode = AB_ReturnCodes.Failure; return pollingOutcome; }
                pollingOutcome = this.PollingAction();
                if (pollingOutcome.ReturnCode == AB_ReturnCodes.Failure) { this.OnPollFailure(pollingOutcome); return pollingOutcome; }
                if (!this.AfterPollAction(pollingOutcome)) { pollingOutcome.Messages.Add("False was returned by AfterPollAction(). Cancelling the operation."); pollingOutcome.ReturnCode = AB_ReturnCodes.Failure; return pollingOutcome; }
                // Exceptions thrown by Update handlers land in the catch below and turn the
                // returned result into Failure.
                if (FireUpdateEventIfNoItemsFound || pollingOutcome.Items.Count() > 0) { this.FireBaseEvent_Update(new AB_ListenerPollEventArgs<T>(pollingOutcome.Items, pollingOutcome.ReturnCode, pollingOutcome.Messages)); }
                return pollingOutcome;
            }
            catch (Exception ex)
            {
                pollingOutcome.Messages.Add(ex.ToString());
                pollingOutcome.ReturnCode = AB_ReturnCodes.Failure;
            }
            return pollingOutcome;
        }

        protected virtual Boolean BeforePollAction() { return true; }
        protected virtual Boolean AfterPollAction(AB_ListenerPollReturnArgs<T> pollingOutcome) { return true; }

        /// <summary>
        /// Its ReturnCode decides whether OnPollFailure or AfterPollAction runs next.
        /// </summary>
        protected abstract AB_ListenerPollReturnArgs<T> PollingAction();

        protected virtual void OnPollFailure(AB_ListenerPollReturnArgs<T> failedPollingOutcome) { }
    }
}
