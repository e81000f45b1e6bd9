using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataAccessLayer
{
    // The generated half of JA_JobCategoryDALForSQL: the static maps that its static constructor fills.
    public partial class JA_JobCategoryDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_JobCategoryMaps JA_JobCategoryMaps;
    }
}
