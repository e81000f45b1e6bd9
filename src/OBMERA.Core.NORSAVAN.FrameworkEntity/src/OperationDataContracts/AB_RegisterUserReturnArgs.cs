/*
 * Result of registering a user: an optional new user ID and the users entity, besides the return
 * code and messages.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using UsersDataEntity = NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_RegisterUserReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public int? ap_UserIDID { get; set; }
        [DataMember]
        public UsersDataEntity.UsersEntity ap_UsersEntity { get; set; }

        /// <summary>
        /// Sets only the ID; this constructor does not set the return code or messages.
        /// </summary>
        public AB_RegisterUserReturnArgs(int? userIDID = null) : base()
        {
            ap_UserIDID = userIDID;
        }

        /// <summary>
        /// Neither coded constructor sets ap_UsersEntity, so it stays null unless assigned
        /// afterwards; null messages become an empty list.
        /// </summary>
        public AB_RegisterUserReturnArgs(AB_ReturnCodes returnCode, List<AB_Message> messages = null, int? userIDID = null)
        {
            ap_ReturnCode = returnCode.ToString();
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserIDID = userIDID;
        }

        public AB_RegisterUserReturnArgs(string returnCode, List<AB_Message> messages = null, int? userIDID = null)
        {
            ap_ReturnCode = returnCode;
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserIDID = userIDID;
        }
    }
}
