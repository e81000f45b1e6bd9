/*
 * Request for reading a user's option value, found by option tag and module number.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_GetOptionUserValueInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public string ap_OptionTag { get; set; }
        [DataMember]
        public int ap_ModuleNumber { get; set; }

        public AB_GetOptionUserValueInputArgs() { }
    }
}
