using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ListingDataEntity;

namespace NORSAVAN.ListingBusinessProcess
{
    [ServiceContract]
    public interface IListingBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<ListingEntity>
    {
    }
}
