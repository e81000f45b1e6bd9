/*
 * Sets up SQL data access for query condition entities on top of a generic base class. The static
 * constructor builds one merged data map container, shared by every instance. The
 * am_SetParentProperties override then hands that container to the base.
 */
namespace NORSAVAN.QueryConditionDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class QueryConditionDALForSQL : OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryConditionEntity>, NORSAVAN.QueryConditionDataAccessLayer.IQueryConditionDALServiceContract
    {
        static QueryConditionDALForSQL()
        {
            // Must come before RG_StaticInitialize, which reads QueryConditionMaps for the merge;
            // reversing the order would merge an unset map.
            QueryConditionMaps = new NORSAVAN.QueryConditionDataMaps.QueryConditionMaps();
            RG_StaticInitialize();
        }

        public QueryConditionDALForSQL()
        {
        }

        private static void RG_StaticInitialize()
        {
            // The second argument is null, so no further map list is supplied for the merge.
            DataMapContainer = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase.am_MergeMaps(QueryConditionMaps, (System.Collections.Generic.List<OBMERA.Core.NORSAVAN.Base.AB_DataMaps>)null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance points the base at the same static container instead of building its
            // own.
            base.ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            return base.am_SetDatabaseParms();
        }
    }
}
