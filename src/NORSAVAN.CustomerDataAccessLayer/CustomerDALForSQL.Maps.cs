using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CustomerDataMaps;

namespace NORSAVAN.CustomerDataAccessLayer
{
    // The generated half of CustomerDALForSQL: the static maps that its static constructor fills.
    public partial class CustomerDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static CustomerMaps CustomerMaps;
    }
}
