/*
 * Gives query view field entities SQL data access by building one shared data map container per
 * type in the static constructor. Each instance then gets that container through the base class
 * hook.
 */
namespace NORSAVAN.QueryViewFieldDataAccessLayer
{
    using System.Data.SqlClient;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using NORSAVAN.QueryViewFieldDataMaps;
    using System.ServiceModel.Activation;
    // using OBMERA.Core.NORSAVAN.FrameworkEntity.COMMON; -- no file declares this namespace and nothing here uses it

    /// <summary>
    /// Query View Data Access Layer
    /// </summary>
    [AspNetCompatibilityRequirements(
        RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class QueryViewFieldDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_QueryViewFieldEntity>, IQueryViewFieldDALServiceContract
    {
        static QueryViewFieldDALForSQL()
        {
            // Must run before the merge below, which reads this map set.
            QueryViewFieldMaps = new QueryViewFieldMaps();
            RG_StaticInitialize();
        }

        public QueryViewFieldDALForSQL()
        {
        }

        private static void RG_StaticInitialize()
        {
            // Runs once per type, so every instance shares this one merged container.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(QueryViewFieldMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Copies the shared static container into the base class property, so each instance
            // reads the same maps.
            base.ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing to the base connection settings.
            return base.am_SetDatabaseParms();
        }
    }
}
