using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.QueryViewFieldDataMaps;

namespace NORSAVAN.QueryViewFieldDataAccessLayer
{
    // The generated half of QueryViewFieldDALForSQL: the static maps that its static constructor fills.
    public partial class QueryViewFieldDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static QueryViewFieldMaps QueryViewFieldMaps;
    }
}
