using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MonitorsDataMaps;

namespace NORSAVAN.MonitorsDataAccessLayer
{
    // The generated half of MonitorsDALForSQL: the static maps that its static constructor fills.
    public partial class MonitorsDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static MonitorsMaps MonitorsMaps;
    }
}
