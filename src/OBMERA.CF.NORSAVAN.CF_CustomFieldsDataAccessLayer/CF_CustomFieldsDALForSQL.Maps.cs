using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataAccessLayer
{
    // The generated half of CF_CustomFieldsDALForSQL: the static maps that its static constructor fills.
    public partial class CF_CustomFieldsDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static CF_CustomFieldsMaps CF_CustomFieldsMaps;
    }
}
