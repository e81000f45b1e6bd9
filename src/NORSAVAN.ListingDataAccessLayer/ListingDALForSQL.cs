/*
 * Gives the listing entity its SQL data access on top of the shared base class. The static
 * constructor builds the listing maps once and merges them into a static container. Each instance
 * copies that container reference into its parent when the base calls am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace NORSAVAN.ListingDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class ListingDALForSQL : AB_BusinessObjectDALBaseForSQL<NORSAVAN.ListingDataEntity.ListingEntity>, IListingDALServiceContract
    {
        #region Constructors

        static ListingDALForSQL()
        {
            ListingMaps = new NORSAVAN.ListingDataMaps.ListingMaps();
            // Must run after ListingMaps is assigned, because the merge reads ListingMaps.
            RG_StaticInitialize();
        }

        public ListingDALForSQL()
        {
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion Constructors

        #region Generated Code
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(ListingMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance shares the one container built in the static constructor.
            ap_DataMapContainer = DataMapContainer;
        }
        #endregion Generated Code

        /// <summary>
        /// Passes the base connection parameters through unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms lc_Parms = base.am_SetDatabaseParms();
            return lc_Parms;
        }
    }
}
