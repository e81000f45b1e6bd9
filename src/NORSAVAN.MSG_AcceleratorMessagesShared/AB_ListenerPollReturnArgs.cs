/*
 * Holds the result of one poll pass, whose return code and messages the listener may still change
 * before returning it.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.MSG_AcceleratorMessagesShared
{
    public class AB_ListenerPollReturnArgs<T>
    {
        public Int32 RecordCount { get; set; }
        public IEnumerable<T> Items { get; set; }
        public AB_ReturnCodes ReturnCode { get; set; }
        public List<String> Messages { get; set; }

        /// <summary>
        /// Leaves Items null and takes the count as given.
        /// </summary>
        public AB_ListenerPollReturnArgs(int recordCount, AB_ReturnCodes returnCode = AB_ReturnCodes.Success, IEnumerable<String> messages = null)
        {
            this.RecordCount = recordCount;
            this.ReturnCode = returnCode;
            this.Messages = new List<string>();
            if (messages != null) { this.Messages.AddRange(messages); }
        }

        public AB_ListenerPollReturnArgs(IEnumerable<T> items = null, AB_ReturnCodes returnCode = AB_ReturnCodes.Success, IEnumerable<String> messages = null)
        {
            this.Items = items == null ? new List<T>() : items;
            // The count is taken once here, so later changes to Items do not update RecordCount.
            // Messages is always a new list copied from the argument.
            this.RecordCount = this.Items.Count();
            this.ReturnCode = returnCode;
            this.Messages = new List<string>();
            if (messages != null) { this.Messages.AddRange(messages); }
        }
    }
}
