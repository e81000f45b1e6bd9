/*
 * Base request contract for framework data access calls: XML input, system number, credentials,
 * culture name, client type and security token.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public string ap_XmlInput { get; set; }
        [DataMember]
        public int ap_SystemNumber { get; set; }
        [DataMember]
        public string ap_UserID { get; set; }
        [DataMember]
        public string ap_Password { get; set; }

        [DataMember]
        public string ap_CultureInfoName { get; set; }
        [DataMember]
        public string ap_ClientType { get; set; }

        [DataMember]
        public string ap_SecurityToken { get; set; }

        /// <summary>
        /// Has no DataMember, so it is not serialized and stays on the caller's side.
        /// </summary>
        public object ap_UserState { get; set; }
        public AB_FrameworkDalInputArgsBase(int SystemNumber)
        {
            ap_SystemNumber = SystemNumber;
        }

        /// <summary>
        /// Leaves ap_SystemNumber at 0.
        /// </summary>
        public AB_FrameworkDalInputArgsBase()
        {
        }
    }
}
