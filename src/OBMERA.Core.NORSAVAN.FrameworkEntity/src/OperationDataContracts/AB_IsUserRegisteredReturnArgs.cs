/*
 * Answers whether a user is registered, with a flag and a match count besides the return code and
 * messages. Both constructors turn a null message list into an empty one and store the return code
 * as a string, either from the enum via ToString or as given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using UsersDataEntity = NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_IsUserRegisteredReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public bool ap_UserExists { get; set; }

        [DataMember]
        public int ap_MatchCount { get; set; }

        public AB_IsUserRegisteredReturnArgs() : base()
        {
        }

        /// <summary>
        /// Example: (code, null, true, 2) stores an empty message list, ap_UserExists true and
        /// ap_MatchCount 2; the flag and the count are stored independently.
        /// </summary>
        public AB_IsUserRegisteredReturnArgs(AB_ReturnCodes returnCode, List<DataController.AB_Message> messages = null,
            bool userExists = false,
            int matchCount = 0) : base()
        {
            ap_ReturnCode = returnCode.ToString();
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserExists = userExists;
            ap_MatchCount = matchCount;
        }
        
        public AB_IsUserRegisteredReturnArgs(string returnCode, List<DataController.AB_Message> messages = null,
            bool userExists = false,
            int matchCount = 0) : base()
        {
            ap_ReturnCode = returnCode;
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserExists = userExists;
            ap_MatchCount = matchCount;
        }
    }
}
