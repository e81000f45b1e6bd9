/*
 * Result for recent navigator items: a record set of navigator item entities through the generic
 * base, and nothing more.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_NavigatorRecentReturnArgs: AB_FrameworkDalReturnArgsBase<AB_NavigatorItemEntity>
    {
        public AB_NavigatorRecentReturnArgs()
            : base()
        { }
    }
}
