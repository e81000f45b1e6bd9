using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.QueryConditionDataMaps;

namespace NORSAVAN.QueryConditionDataAccessLayer
{
    // The generated half of QueryConditionDALForSQL: the static maps that its static constructor fills.
    public partial class QueryConditionDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static QueryConditionMaps QueryConditionMaps;
    }
}
