/*
 * Holds the string names that callers and the data layer share for message requests. These are the
 * mark-as-read process request name with its message and recipient parameter names, plus the fetch
 * parameters. The fetch parameters read a message and mark it read, walk up its parent chain with
 * a depth limit and an optional root, or load its recipients. Each name is matched as exact text,
 * so a change must be made on both sides at once.
 */
using System;

namespace NORSAVAN.MSG_AcceleratorMessagesShared
{
    /// <summary>
    /// MarkAsReadProcessRequestName is a const, so its value is copied into the assemblies that use
    /// it at build time and a change needs them rebuilt; the static readonly fields are read at run
    /// time.
    /// </summary>
    public static class Statics
    {
        /// <summary>Contains the name of the process request name required to mark a message as read.</summary>
        public const String MarkAsReadProcessRequestName = "MESSAGE_MARKASREAD";
        /// <summary>Contains the command descriptions for a "Message Reply".</summary>
        public static readonly String MessageReplyCommandDescription = "MessageReply";

        // BO Fetch constants
        /// <summary>Database Connection Parameter for retrieving a Message and marking as read. Datatype: BOOLEAN.</summary>
        public static readonly String FetchMessageAndMarkAsRead_Param = "GETMESSAGEANDMARKASREAD";
        /// <summary>Database Connection Parameter for the Recipient Id of the Message and providing a Recipient Id. Datatype: INT32.</summary>
        public static readonly String FetchMessageAndMarkAsRead_Param_RecipientId = "GETMESSAGEANDMARKASREAD_RECIPIENT";
        /// <summary>Database Connection Parameter for retrieving a Message's parents. Datatype: INT32.</summary>
        public static readonly String GetMessageParents_Param = "GETMESSAGEPARENTS";
        /// <summary>Database Connection Parameter for the max depth of Messages to retrieve. Datatype: INT32.</summary>
        public static readonly String GetMessageParents_Param_MaxDepth = "GETMESSAGEPARENTS_MAXDEPTH";
        /// <summary>Database Connection Parameter for returning the root Message. Datatype: BOOLEAN.</summary>
        public static readonly String GetMessageParents_Param_ReturnRootMessage = "GETMESSAGEPARENTS_RETURNROOT";
        /// <summary>Database Connection Parameter for retrieving a Message's recipients. Datatype: INT32.</summary>
        public static readonly String GetMessageRecipients_Param = "GETMESSAGERECIPIENTS";

        // Process Request Constants
        /// <summary>Database Process Request Parameter in which a message id goes. Datatype: INT32.</summary>
        public static readonly String MarkAsReadMessageIdParam = "MESSAGEID";
        /// <summary>Database Process Request Parameter in which a recipient id goes. Datatype: INT32.</summary>
        public static readonly String MarkAsReadRecipientIdParam = "RECIPIENTID";
    }
}
