/*
 * Builds the listing data maps once for the type and passes them to each instance through the base
 * class's parent-property hook; database connection parameters come unchanged from the base.
 */
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ListingDataMaps;

namespace NORSAVAN.ListingDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class ListingDALForSQL : AB_BusinessObjectDALBaseForSQL<ListingEntity>, IListingDALServiceContract

    {
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(ListingMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance gets the same static container that was built in the static
            // constructor.
            ap_DataMapContainer = DataMapContainer;
        }

        //static constructor to establish default data maps
        static ListingDALForSQL()
        {
            // ListingMaps must be assigned before RG_StaticInitialize runs, because that step
            // passes it to am_MergeMaps.
            ListingMaps = new ListingMaps();
            RG_StaticInitialize();
        }

        public ListingDALForSQL()
        {
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
          return base.am_SetDatabaseParms();
        }

    }
}
