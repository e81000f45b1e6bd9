using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.QueryDataMaps;

namespace NORSAVAN.QueryDataAccessLayer
{
    // The generated half of QueryDALForSQL: the static maps that its static constructor fills.
    public partial class QueryDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static QueryMaps QueryMaps;
    }
}
