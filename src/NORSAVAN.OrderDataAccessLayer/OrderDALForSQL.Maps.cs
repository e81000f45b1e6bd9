using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OrderDataMaps;

namespace NORSAVAN.OrderDataAccessLayer
{
    // The generated half of OrderDALForSQL: the static maps that its static constructor fills.
    public partial class OrderDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static OrderMaps OrderMaps;
    }
}
