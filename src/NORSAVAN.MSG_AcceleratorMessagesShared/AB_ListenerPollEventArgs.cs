/*
 * Carries a poll's items, return code and messages to Update subscribers, read-only from outside
 * the class.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.MSG_AcceleratorMessagesShared
{
    public class AB_ListenerPollEventArgs<T> : EventArgs
    {
        public IEnumerable<T> Items { get; protected set; }
        public AB_ReturnCodes ReturnCode { get; protected set; }
        public IEnumerable<String> Messages { get; protected set; }

        public AB_ListenerPollEventArgs(IEnumerable<T> items, AB_ReturnCodes returnCode = AB_ReturnCodes.Success, IEnumerable<String> messages = null)
        {
            this.Items = items;
            this.ReturnCode = returnCode;
            // A null messages argument becomes an empty sequence so handlers can enumerate it
            // directly; Items is kept exactly as passed.
            this.Messages = messages == null ? Enumerable.Empty<String>() : messages;
        }
    }
}
