using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ExcludeSystemReferenceDataMaps;

namespace NORSAVAN.ExcludeSystemReferenceDataAccessLayer
{
    // The partial half that holds the static members the constructor half fills.
    public partial class ExcludeSystemReferenceDALForSQL
    {
        #region "Fields"
        protected static AB_DataMapContainer DataMapContainer;                          // data maps of this DAL, merged once
        protected static ExcludeSystemReferenceMaps ExcludeSystemReferenceMaps;         // DataMaps for this DAL
        #endregion "Fields"
    }
}
