using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsDataMaps;

namespace NORSAVAN.JobsDataAccessLayer
{
    // The generated half of JobsDALForSQL: the static maps that its static constructor fills.
    public partial class JobsDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static JobsMaps JobsMaps;
    }
}
