/*
 * Log-off result that adds nothing to the base return arguments; its constructor only chains to
 * base.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_LogOffReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        public AB_LogOffReturnArgs()
            : base()
        { }
    }
}
