/*
 * Data contract with no members; unlike its siblings, it derives from no return-args base.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_AddSystemUserGroupReturnArgs
    {
        public AB_AddSystemUserGroupReturnArgs()
            : base()
        { }
    }
}
