/*
 * Wraps the base request processing for folder favorites. The static constructor creates the
 * folder maps before the shared container is merged from them. Each request goes through the base
 * class first. For the FETCHFAV command with an OK result and at least one output record, the
 * first record's favorite folder ID is added to the return info under the key FavFolderID.
 */
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN;

using AB_IFrameworkDALServiceContract = OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.AB_IFrameworkDALServiceContract;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForWams;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    public partial class AB_FoldersDalForWams : AB_DalBaseForWams<AB_FoldersFavoritesEntity>
    {
        static AB_FoldersDalForWams()
        {
            _FoldersMaps = new global::NORSAVAN.FoldersDataMaps.FoldersMaps();
            RG_StaticInitialize();
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest( AB_ProcessRequestInputArgs InputArgs )
        {
            AB_ProcessRequestReturnArgs oRetVal = base.am_ProcessRequest( InputArgs );

            switch ( InputArgs.ap_CommandID )
            {
                case "FETCHFAV":
                // Any other case, including an empty or failed fetch, returns the base result
                // unchanged.
                if ( oRetVal.ap_ReturnCode == "OK" && oRetVal.ap_OutputRecords != null && oRetVal.ap_OutputRecords.Count > 0 )
                {
                    AB_FoldersFavoritesEntity oFoldFavoritesEnt = (AB_FoldersFavoritesEntity)oRetVal.ap_OutputRecords[0];

                    oRetVal.ap_ReturnInfo.Add( "FavFolderID", new AB_ProcessRequestReturnArg( "FavFolderID", oFoldFavoritesEnt.FetchFavFolderID.ToString() ) );

                    return oRetVal;
                }

                    break;
            }

            return oRetVal;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
