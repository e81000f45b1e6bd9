using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataAccessLayer
{
    // The generated half of JA_ApplicantExperienceDALForSQL: the static maps that its static constructor fills.
    public partial class JA_ApplicantExperienceDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_ApplicantExperienceMaps JA_ApplicantExperienceMaps;
    }
}
