using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a batch update operation, with the updated entities.
    /// </summary>
    [DataContract]
    public class AB_BatchUpdateReturnArgs<T> : AB_BatchUpdateReturnArgs where T : AB_BusinessObjectEntityBase
    {
        public AB_BatchUpdateReturnArgs(string ReturnCode, List<AB_Message> Messages, ObservableCollection<T> UpdatedEntities)
            : base(ReturnCode, Messages)
        {
            this.ap_UpdatedEntities = UpdatedEntities;
        }

        public AB_BatchUpdateReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        // Default constructor needed for serialization
        public AB_BatchUpdateReturnArgs() : base() { }

        [DataMember()]
        public ObservableCollection<T> ap_UpdatedEntities
        {
            get { return ap_OutputRecords as ObservableCollection<T>; }
            set { ap_OutputRecords = value; }
        }

        public static AB_BatchUpdateReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_BatchUpdateReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), null);
        }
        public static AB_BatchUpdateReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_BatchUpdateReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }
}
