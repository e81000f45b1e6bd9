using NORSAVAN.HistoryDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    public class AB_HistoryDalForWams : AB_DalBaseForWams<AB_HistoryEntity>
    {
        #region  Static Initialization
        protected static HistoryMaps _FoldersMaps;
        protected static AB_DataMapContainer _DataMapContainer;
        static AB_HistoryDalForWams()
        {
            _FoldersMaps = new HistoryMaps();
            RG_StaticInitialize();
        }
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_FoldersMaps);
        }
        #endregion



        private void RG_SetParentProperties()
        {
            // Initializes the instance data that the base class 
            // needs, such as a reference to the specific instance 
            // of the data container.
            ap_DataMapContainer = _DataMapContainer;

            // Defines the logical names to use for 
            // collection that the class manages.
            ap_WamName = "FWHSWS1";

            // Identifies the expected collections 
            // that the data class manages. 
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
