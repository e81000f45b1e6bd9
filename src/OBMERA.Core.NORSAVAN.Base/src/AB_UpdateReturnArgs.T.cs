using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of an update operation, with the updated entity.
    /// </summary>
    [DataContract]
    public class AB_UpdateReturnArgs<T> : AB_UpdateReturnArgs where T : AB_BusinessObjectEntityBase
    {
        public AB_UpdateReturnArgs(string ReturnCode, List<AB_Message> Messages, T UpdatedEntity)
            : base(ReturnCode, Messages)
        {
            this.ap_UpdatedEntity = UpdatedEntity;
        }

        public AB_UpdateReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        // Default constructor needed for serialization
        public AB_UpdateReturnArgs() : base() { }

        [DataMember()]
        public T ap_UpdatedEntity
        {
            get { return ap_OutputEntity as T; }
            set { ap_OutputEntity = value; }
        }

        public static AB_UpdateReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_UpdateReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), default(T));
        }
        public static AB_UpdateReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_UpdateReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }
}
