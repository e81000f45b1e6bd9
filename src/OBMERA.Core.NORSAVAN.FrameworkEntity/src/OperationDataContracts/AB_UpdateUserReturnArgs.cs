/*
 * Update-user result with only the base return code and messages. Both constructors store the code
 * as a string, via ToString for the enum form, and swap a null message list for an empty one.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using UsersDataEntity = NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_UpdateUserReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        public AB_UpdateUserReturnArgs(AB_ReturnCodes returnCode, List<AB_Message> messages = null)
        {
            ap_ReturnCode = returnCode.ToString();
            ap_Messages = messages ?? new List<AB_Message>();
        }

        public AB_UpdateUserReturnArgs(string returnCode, List<AB_Message> messages = null)
        {
            ap_ReturnCode = returnCode;
            ap_Messages = messages ?? new List<AB_Message>();
        }
    }
}
