using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobDataAccessLayer
{
    // The generated half of JA_JobDALForSQL: the static maps that its static constructor fills.
    public partial class JA_JobDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_JobMaps JA_JobMaps;
    }
}
