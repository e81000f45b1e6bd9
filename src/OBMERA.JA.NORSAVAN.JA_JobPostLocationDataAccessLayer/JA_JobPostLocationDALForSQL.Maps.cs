using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataAccessLayer
{
    // The generated half of JA_JobPostLocationDALForSQL: the static maps that its static constructor fills.
    public partial class JA_JobPostLocationDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_JobPostLocationMaps JA_JobPostLocationMaps;
    }
}
