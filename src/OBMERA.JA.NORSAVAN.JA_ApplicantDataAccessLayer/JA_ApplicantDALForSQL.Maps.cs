using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantDataAccessLayer
{
    // The generated half of JA_ApplicantDALForSQL: the static maps that its static constructor fills.
    public partial class JA_ApplicantDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_ApplicantMaps JA_ApplicantMaps;
    }
}
