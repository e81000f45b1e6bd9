/*
 * Sets up SQL data access for CF_CustomFieldValuesEntity records: the static constructor builds
 * one maps object and merges it into a static data map container, and each instance hands that
 * shared container to the base class when it sets parent properties. Database connection
 * parameters come unchanged from the base class.
 */
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataAccessLayer;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataMaps;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataAccessLayer
{
    /// <summary>
    /// Title:           CF_CustomFieldValuesDALForSQL 
    /// 
    /// Description:     Data Access Layer for CF_CustomFieldValues 
    /// 
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class CF_CustomFieldValuesDALForSQL : AB_BusinessObjectDALBaseForSQL<CF_CustomFieldValuesEntity>, ICF_CustomFieldValuesDALServiceContract
    {
        static CF_CustomFieldValuesDALForSQL()
        {
            // Must be assigned before RG_StaticInitialize, which reads it to build the merged
            // container.
            CF_CustomFieldValuesMaps = new CF_CustomFieldValuesMaps();
            RG_StaticInitialize();
        }
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(CF_CustomFieldValuesMaps, null);
        }

        public CF_CustomFieldValuesDALForSQL()
        {
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container, built once per type.
            ap_DataMapContainer = DataMapContainer;
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }


    }
}
