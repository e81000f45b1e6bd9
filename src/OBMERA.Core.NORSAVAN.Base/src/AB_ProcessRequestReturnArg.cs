using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// One named value returned by a process request (e.g. "SequenceNumber").
    /// </summary>
    [DataContract]
    public class AB_ProcessRequestReturnArg
    {
        public AB_ProcessRequestReturnArg(string Key, string Value)
        {
            this.ap_Key = Key;
            this.ap_Value = Value;
        }

        // Default constructor needed for serialization
        public AB_ProcessRequestReturnArg() { }

        [DataMember()]
        public string ap_Key { get; set; }

        [DataMember()]
        public string ap_Value { get; set; }
    }
}
