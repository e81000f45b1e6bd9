/*
 * Keeps one data map container per class, built once from the folder maps, and gives it to each
 * instance along with the service name, the main list name and a single collection map registered
 * under that list name.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;


namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
public partial class AB_FoldersDalForWams : AB_DalBaseForWams<AB_FoldersFavoritesEntity>
{
    ///<summary>
    ///This will hold the data map container for the data maps of this class.
    ///</summary>
    protected static global::NORSAVAN.FoldersDataMaps.FoldersMaps _FoldersMaps;
    protected static AB_DataMapContainer _DataMapContainer;

    private static void RG_StaticInitialize() {
        // Needs _FoldersMaps to be set already, so the static constructor assigns it before
        // calling here.
        _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps( _FoldersMaps, null );
    }

    private void RG_SetParentProperties() {
        ap_DataMapContainer = _DataMapContainer;
        ap_WamName = "FWFLWS1";
        ap_MainListName = "L_RECORDS";
        ap_CollectionMaps = new Dictionary<string, AB_CollectionMap>();
        ap_CollectionMaps.Add( ap_MainListName, new AB_CollectionMap( ap_MainListName, ap_TypeOfEntity, ap_TypeOfEntityCollection, ap_DataMaps ) );
    }
}
}
