/*
 * Routed event args for AB_NotificationHelper's submit-messages event, carrying a message list, a
 * flag to clear existing messages first and an optional message type. Every constructor chains to
 * the four-argument list constructor. The overloads without a type leave ap_MessageType null.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SubmitMessagesEventArgs : RoutedEventArgs
    {
        public IList<AB_Message> ap_Messages { get; set; }
        public bool ap_ClearExistingMessages { get; set; }
        public AB_MessageType? ap_MessageType { get; set; }

        public AB_SubmitMessagesEventArgs(IList<AB_Message> Messages, bool ClearExistingMessages, object Source)
            : this(Messages, ClearExistingMessages, Source, null)
        {
        }

        public AB_SubmitMessagesEventArgs(IList<AB_Message> Messages, bool ClearExistingMessages, object Source, AB_MessageType? messageType)
            : base(AB_NotificationHelper.ae_SubmitMessagesEvent, Source)
        {
            ap_Messages = Messages;
            ap_ClearExistingMessages = ClearExistingMessages;
            ap_MessageType = messageType;
        }

        /// <summary>
        /// The single message is wrapped in a new list of one, so handlers always get a list.
        /// </summary>
        public AB_SubmitMessagesEventArgs(AB_Message Message, bool ClearExistingMessages, object Source)
            : this(new List<AB_Message> { Message }, ClearExistingMessages, Source, null)
        {
        }

        public AB_SubmitMessagesEventArgs(AB_Message Message, bool ClearExistingMessages, object Source, AB_MessageType messageType)
            : this(new List<AB_Message> { Message }, ClearExistingMessages, Source, messageType)
        {
        }
    }
}
