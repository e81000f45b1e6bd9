using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataAccessLayer
{
    // The generated half of JA_EEOLogDALForSQL: the static maps that its static constructor fills.
    public partial class JA_EEOLogDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JA_EEOLogMaps JA_EEOLogMaps;
    }
}
