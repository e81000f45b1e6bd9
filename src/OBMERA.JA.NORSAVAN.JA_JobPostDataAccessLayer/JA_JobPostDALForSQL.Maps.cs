using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobPostDataAccessLayer
{
    // The generated half of JA_JobPostDALForSQL: the static maps that its static constructor fills.
    public partial class JA_JobPostDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_JobPostMaps JA_JobPostMaps;
    }
}
