using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataAccessLayer
{
    // The generated half of JA_ApplicantEducationDALForSQL: the static maps that its static constructor fills.
    public partial class JA_ApplicantEducationDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_ApplicantEducationMaps JA_ApplicantEducationMaps;
    }
}
