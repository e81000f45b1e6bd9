using NORSAVAN.HotListDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    public class AB_HotListDalForWams : AB_DalBaseForWams<AB_HotListEntity>
    {
        #region  Static Initialization
        protected static HotListMaps _HotListMaps;
        protected static AB_DataMapContainer _DataMapContainer;
        static AB_HotListDalForWams()
        {
            _HotListMaps = new HotListMaps();
            RG_StaticInitialize();
        }
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_HotListMaps);
        }
        #endregion

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;

            // the hot list WAM, named like its siblings FWFLWS1 (folders) and FWHSWS1 (history)
            ap_WamName = "FWHLWS1";

            ap_MainListName = "L_RECORDS";

            ap_CollectionMaps = new Dictionary<string, AB_CollectionMap>();
            ap_CollectionMaps.Add(ap_MainListName, new AB_CollectionMap(ap_MainListName, ap_TypeOfEntity,
                ap_TypeOfEntityCollection, ap_DataMaps));
        }

        #region BASE IMPLEMENTATION
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion
    }
}
