using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SecurityQuestionDataMaps;

namespace NORSAVAN.SecurityQuestionDataAccessLayer
{
    // The generated half of SecurityQuestionDALForSQL: the static maps that its static constructor fills.
    public partial class SecurityQuestionDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static SecurityQuestionMaps SecurityQuestionMaps;
    }
}
