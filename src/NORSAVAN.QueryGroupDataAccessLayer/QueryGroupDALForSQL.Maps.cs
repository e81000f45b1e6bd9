using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.QueryGroupDataMaps;

namespace NORSAVAN.QueryGroupDataAccessLayer
{
    // The generated half of QueryGroupDALForSQL: the static maps that its static constructor fills.
    public partial class QueryGroupDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static QueryGroupMaps QueryGroupMaps;
    }
}
