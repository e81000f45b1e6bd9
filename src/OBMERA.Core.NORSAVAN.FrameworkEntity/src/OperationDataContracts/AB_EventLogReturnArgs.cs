/*
 * Event-log result whose record set is typed as navigator item entities; it adds no members.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_EventLogReturnArgs: AB_FrameworkDalReturnArgsBase<AB_NavigatorItemEntity>
    {
        public AB_EventLogReturnArgs()
            : base()
        { }
    }
}
