/*
 * Carries one poll's items, return code and messages to Update handlers.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public class AB_ListenerPollEventArgs<T> : EventArgs
    {
        // Properties
        public IEnumerable<T> Items { get; protected set; }
        public AB_ReturnCodes ReturnCode { get; protected set; }
        public IEnumerable<string> Messages { get; protected set; }

        // Constructors
        public AB_ListenerPollEventArgs(IEnumerable<T> items, AB_ReturnCodes returnCode = AB_ReturnCodes.SUCCESS, IEnumerable<string> messages = null)
        {
            this.Items = items;
            this.ReturnCode = returnCode;
            // A null messages argument becomes an empty sequence, so handlers can enumerate
            // Messages without a null check; Items is stored as given.
            this.Messages = messages ?? Enumerable.Empty<string>();
        }
    }
}
