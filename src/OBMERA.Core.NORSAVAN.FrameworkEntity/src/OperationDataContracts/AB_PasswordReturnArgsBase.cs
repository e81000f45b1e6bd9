/*
 * Base for password-related results that adds an unsigned password change hash to the return code
 * and messages. Its coded constructors accept the code as an enum, stored via ToString, or as a
 * string, and swap a null message list for an empty one.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UsersDataEntity = NORSAVAN.UsersDataEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_PasswordReturnArgsBase : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public uint ap_PasswordChangeHash { get; set; }

        /// <summary>
        /// Sets nothing itself, so ap_PasswordChangeHash stays 0.
        /// </summary>
        public AB_PasswordReturnArgsBase()
        {}
        
        /// <summary>
        /// The hash parameter comes before messages, so passing messages positionally also needs a
        /// hash. Example: (code, messages: null) yields an empty list and hash 0, since
        /// default(uint) is 0.
        /// </summary>
        public AB_PasswordReturnArgsBase(
            AB_ReturnCodes returnCode,
            uint sendPasswordChangeHash = default(uint),
            List<AB_Message> messages = null)
        {
            ap_ReturnCode = returnCode.ToString();
            ap_Messages = (messages == null) ? new List<AB_Message>() : messages;
            ap_PasswordChangeHash = sendPasswordChangeHash;
        }

        public AB_PasswordReturnArgsBase(
            string returnCode,
            uint sendPasswordChangeHash = default(uint),
            List<AB_Message> messages = null)
        {
            ap_ReturnCode = returnCode;
            ap_Messages =
                (messages == null) ?
                new List<AB_Message>() :
                messages;
            ap_PasswordChangeHash = sendPasswordChangeHash;
        }
    }
}
