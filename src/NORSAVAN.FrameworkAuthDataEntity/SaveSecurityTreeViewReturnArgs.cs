/*
 * Carries only a return code and message list back from saving a security tree view, with no data
 * members of its own.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.FrameworkAuthDataEntity
{
    [DataContract]
    public class SaveSecurityTreeViewReturnArgs : AB_ReturnArgsBase
    {
        public SaveSecurityTreeViewReturnArgs(string returnCode, List<AB_Message> messages)
        {
            this.ap_Messages = messages;
            this.ap_ReturnCode = returnCode;
        }
    }
}
