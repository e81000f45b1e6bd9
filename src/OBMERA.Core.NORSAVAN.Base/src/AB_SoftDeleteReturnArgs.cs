using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a soft delete operation.
    /// </summary>
    [DataContract]
    public class AB_SoftDeleteReturnArgs : AB_ReturnArgsBase
    {
        public AB_SoftDeleteReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        public AB_SoftDeleteReturnArgs(string ReturnCode)
            : base(ReturnCode, null)
        {
        }

        // Default constructor needed for serialization
        public AB_SoftDeleteReturnArgs() : base() { }

        public static AB_SoftDeleteReturnArgs am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_SoftDeleteReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages));
        }
        public static AB_SoftDeleteReturnArgs am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_SoftDeleteReturnArgs am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }
}
