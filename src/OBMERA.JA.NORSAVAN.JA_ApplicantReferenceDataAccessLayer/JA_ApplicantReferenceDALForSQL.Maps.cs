using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataAccessLayer
{
    // The generated half of JA_ApplicantReferenceDALForSQL: the static maps that its static constructor fills.
    public partial class JA_ApplicantReferenceDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_ApplicantReferenceMaps JA_ApplicantReferenceMaps;
    }
}
