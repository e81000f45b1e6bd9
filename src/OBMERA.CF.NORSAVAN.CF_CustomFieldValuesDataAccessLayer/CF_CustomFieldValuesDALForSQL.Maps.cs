using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataMaps;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataAccessLayer
{
    // The generated half of CF_CustomFieldValuesDALForSQL: the static maps that its static constructor fills.
    public partial class CF_CustomFieldValuesDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static CF_CustomFieldValuesMaps CF_CustomFieldValuesMaps;
    }
}
