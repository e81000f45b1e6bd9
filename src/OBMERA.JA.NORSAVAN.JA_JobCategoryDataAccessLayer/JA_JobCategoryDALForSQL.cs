/*
 * Sets up SQL data access for job-category entities. The static constructor builds the category
 * maps once and merges them into a static container shared by the class. Each instance then hands
 * that container to its base through the parent-properties override.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_JobCategoryDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_JobCategoryEntity>,IJA_JobCategoryDALServiceContract
    {
        #region Static Constructor

        static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_JobCategoryMaps);
        }

        static JA_JobCategoryDALForSQL()
        {
            // The maps are created first because RG_StaticInitialize reads them when it merges.
            JA_JobCategoryMaps = new JA_JobCategoryMaps();
            RG_StaticInitialize();
        }

        #endregion // Static Constructor

        #region Parents Notification

        void RG_SetParentProperties()
        {
            // Every instance receives the same static merged container.
            ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion // Parents Notification

        #region Public Properties

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing of its own and returns the base connection parameters unchanged.
            return base.am_SetDatabaseParms();
        }

        #endregion // Public Properties
    }
}
