/*
 * Result for navigator favorites, typed over navigator item entities through the generic base,
 * with no members of its own.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_NavigatorFavoritesReturnArgs: AB_FrameworkDalReturnArgsBase<AB_NavigatorItemEntity>
    {
        public AB_NavigatorFavoritesReturnArgs()
            : base()
        { }
    }
}
