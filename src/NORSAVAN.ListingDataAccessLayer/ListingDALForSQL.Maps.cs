using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ListingDataMaps;

namespace NORSAVAN.ListingDataAccessLayer
{
    // The generated half of ListingDALForSQL: the static maps that its static constructor fills.
    public partial class ListingDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static ListingMaps ListingMaps;
    }
}
