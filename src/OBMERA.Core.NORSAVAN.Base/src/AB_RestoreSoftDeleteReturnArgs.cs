using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a restore soft delete operation.
    /// </summary>
    [DataContract]
    public class AB_RestoreSoftDeleteReturnArgs : AB_ReturnArgsBase
    {
        public AB_RestoreSoftDeleteReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        public AB_RestoreSoftDeleteReturnArgs(string ReturnCode)
            : base(ReturnCode, null)
        {
        }

        // Default constructor needed for serialization
        public AB_RestoreSoftDeleteReturnArgs() : base() { }

        public static AB_RestoreSoftDeleteReturnArgs am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_RestoreSoftDeleteReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages));
        }
        public static AB_RestoreSoftDeleteReturnArgs am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_RestoreSoftDeleteReturnArgs am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }
}
