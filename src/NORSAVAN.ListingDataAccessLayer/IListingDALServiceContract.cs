using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ListingDataEntity;

namespace NORSAVAN.ListingDataAccessLayer
{
    /// <summary>
    /// Service Contract inheriting IBusinessObjectDALBaseServiceContract
    /// </summary>
    [ServiceContract]
    public interface IListingDALServiceContract : AB_IBusinessObjectDALBaseServiceContract<ListingEntity>
    {
    }
}
