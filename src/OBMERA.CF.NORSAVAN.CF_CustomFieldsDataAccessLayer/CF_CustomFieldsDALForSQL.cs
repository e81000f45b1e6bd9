/*
 * Provides SQL data access for custom field entities on top of a generic business-object base. The
 * static constructor builds the custom field maps once per type and merges them into a shared
 * container. Each instance hands that container to the base when the base calls
 * am_SetParentProperties, and connection parameters come from the base unchanged.
 */
#region Using Directives
using System.Data.SqlClient;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using CommonCore = OBMERA.Core.NORSAVAN.Base;
using DalBase = OBMERA.Core.NORSAVAN.DALBaseForSQL;
using CustomFieldsDE = OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using CustomFieldsMaps = OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps;


#endregion

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataAccessLayer {
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class CF_CustomFieldsDALForSQL :
		DalBase.AB_BusinessObjectDALBaseForSQL<CustomFieldsDE.CF_CustomFieldsEntity>,
        ICF_CustomFieldsDALServiceContract {

        #region Constructors

        static CF_CustomFieldsDALForSQL()
        {
            CF_CustomFieldsMaps = new CustomFieldsMaps.CF_CustomFieldsMaps();
            // Must run after the maps are created, because the merge reads CF_CustomFieldsMaps;
            // swapping these two lines would merge an unset value.
            RG_StaticInitialize();
        }

        public CF_CustomFieldsDALForSQL()
        {
        }

        #endregion

        #region Initialization

        private static void RG_StaticInitialize()
        {
            // Merges only the custom field maps, with null passed as the second argument.
            DataMapContainer = CommonCore.AB_BusinessObjectDALBase.am_MergeMaps(CF_CustomFieldsMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container instead of building its own.
            base.ap_DataMapContainer = DataMapContainer;
        }

        #endregion

        #region Base Class Overrides

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override DalBase.AB_ConnectionParms am_SetDatabaseParms() {
			return base.am_SetDatabaseParms();
        }

        #endregion

    }
}
