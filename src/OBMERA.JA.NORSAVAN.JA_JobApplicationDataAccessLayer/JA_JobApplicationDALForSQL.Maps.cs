using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationDataAccessLayer
{
    // The generated half of JA_JobApplicationDALForSQL: the static maps that its static constructor fills.
    public partial class JA_JobApplicationDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_JobApplicationMaps JA_JobApplicationMaps;
    }
}
