/*
 * Sets up the SQL data access layer for job post entities by building one data map container from
 * the job post maps. The static constructor creates the maps and merges them once, before any
 * instance exists. Each instance copies that shared container into its inherited container
 * property when am_SetParentProperties runs. Connection parameters come from the base class
 * unchanged.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using System.ServiceModel.Activation;
using OBMERA.JA.NORSAVAN.JA_JobPostDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobPostDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_JobPostDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_JobPostEntity>, IJA_JobPostDALServiceContract
    {
        #region use data maps relevant for DAL to set up Maps and DataMapContainers

        #region common code - do not modify

        #region default c'tors

        static JA_JobPostDALForSQL()
        {
            // The maps must be created first because RG_StaticInitialize reads JA_JobPostMaps when
            // it merges.
            JA_JobPostMaps = new JA_JobPostMaps();

            #region setup Data Map Container

            RG_StaticInitialize();

            #endregion setup Data Map Container
        }

        public JA_JobPostDALForSQL()
        {
        }

        #endregion default c'tors

        #endregion common code - do not modify

        #region abstract implementations

        private static void RG_StaticInitialize()
        {
            // Merges the job post maps with null as the second argument. The static result is
            // shared by every instance.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_JobPostMaps, null);
        }

        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Passes the base connection parameters through unchanged.
            return base.am_SetDatabaseParms();
        }
        #endregion abstract implementations

        #endregion use data maps relevant for DAL to set up Maps and DataMapContainers
    }
}
