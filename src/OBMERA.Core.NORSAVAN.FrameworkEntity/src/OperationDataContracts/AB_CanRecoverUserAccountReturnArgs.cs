/*
 * Reports whether a user account can be recovered and carries the user entity alongside the return
 * code and messages. The two constructors differ only in taking the return code as an
 * AB_ReturnCodes value, which is stored via ToString, or as a raw string.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UsersDataEntity = NORSAVAN.UsersDataEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_CanRecoverUserAccountReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public UsersDataEntity.UsersEntity ap_UserEntity { get; set; }

        [DataMember]
        public bool ap_IsRecoverable { get; set; }
        

        public AB_CanRecoverUserAccountReturnArgs() : base()
        {
        }

        /// <summary>
        /// Example: passing only returnCode yields an empty message list, a null ap_UserEntity and
        /// ap_IsRecoverable false.
        /// </summary>
        public AB_CanRecoverUserAccountReturnArgs(Base.AB_ReturnCodes returnCode, List<AB_Message> messages = null,
            UsersDataEntity.UsersEntity entity = null,
            bool isRecoverable = false) : base()
        {
            ap_ReturnCode = returnCode.ToString();
            // A null message list is replaced with an empty one, so ap_Messages can be enumerated
            // without a null check.
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserEntity = entity;
            ap_IsRecoverable = isRecoverable;
        }
        
        public AB_CanRecoverUserAccountReturnArgs(string returnCode, List<AB_Message> messages = null,
            UsersDataEntity.UsersEntity entity = null,
            bool isRecoverable = false) : base()
        {
            ap_ReturnCode = returnCode;
            ap_Messages = messages ?? new List<AB_Message>();
            ap_UserEntity = entity;
            ap_IsRecoverable = isRecoverable;
        }
    }
}
