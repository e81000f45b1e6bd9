/*
 * Log-on result holding only what the base return arguments hold, with no members of its own.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_LogOnReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        public AB_LogOnReturnArgs()
            : base()
        { }
    }
}
