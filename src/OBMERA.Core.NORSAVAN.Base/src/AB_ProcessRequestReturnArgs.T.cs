using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a process request, with the entity or entities it returns.
    /// </summary>
    [DataContract]
    public class AB_ProcessRequestReturnArgs<T> : AB_ProcessRequestReturnArgs where T : AB_BusinessObjectEntityBase
    {
        public AB_ProcessRequestReturnArgs(string iv_ErrorMessage, List<AB_Message> iv_ErrorMessageSet,
            Dictionary<string, AB_ProcessRequestReturnArg> iv_OtherReturnArgs, ObservableCollection<T> iv_EntityCollection)
            : base(iv_ErrorMessage, iv_ErrorMessageSet, iv_OtherReturnArgs)
        {
            this.ap_EntityCollection = iv_EntityCollection;
        }

        public AB_ProcessRequestReturnArgs(string ReturnCode, List<AB_Message> Messages, T Entity)
            : base(ReturnCode, Messages)
        {
            this.ap_Entity = Entity;
        }

        public AB_ProcessRequestReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        public AB_ProcessRequestReturnArgs(string ReturnCode) : this(ReturnCode, new List<AB_Message>()) { }

        // Default constructor needed for serialization
        public AB_ProcessRequestReturnArgs() : base() { }

        [DataMember()]
        public T ap_Entity
        {
            get { return ap_OutputEntity as T; }
            set { ap_OutputEntity = value; }
        }

        [DataMember()]
        public ObservableCollection<T> ap_EntityCollection
        {
            get { return ap_OutputRecords as ObservableCollection<T>; }
            set { ap_OutputRecords = value; }
        }

        public static AB_ProcessRequestReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_ProcessRequestReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), null, null);
        }
        public static AB_ProcessRequestReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_ProcessRequestReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }
}
