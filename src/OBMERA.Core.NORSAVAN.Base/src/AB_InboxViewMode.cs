/*
 * Inbox filters: All, Sent and Received take 0 to 2, the upper-case and role names alias Sent or
 * Received, and INBOX to REFERENCE take 3 to 5.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_InboxViewMode
    {
        All,
        Sent,
        Received,

        RECEIVED = Received,
        Receiver = Received,
        SENT = Sent,
        Sender = Sent,
        INBOX = 3,
        MyItems = 4,
        REFERENCE = 5,
    }
}
