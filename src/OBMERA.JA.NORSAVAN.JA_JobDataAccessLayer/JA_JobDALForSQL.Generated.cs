/*
 * Builds the job entity's data maps once per type in the static constructor and merges them into a
 * shared static container. Each instance receives that container when the base class asks for
 * parent properties. Connection settings pass through unchanged from the base.
 */
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using OBMERA.JA.NORSAVAN.JA_JobDataMaps;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobDataAccessLayer;

namespace OBMERA.JA.NORSAVAN.JA_JobDataAccessLayer
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_JobDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_JobEntity>, IJA_JobDALServiceContract
    {
        static JA_JobDALForSQL()
        {
            // The maps must be created before RG_StaticInitialize runs, because the merge reads
            // JA_JobMaps.
            JA_JobMaps = new JA_JobMaps();

            RG_StaticInitialize();
        }

        public JA_JobDALForSQL()
        {
        }

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_JobMaps, null);  // Adds business entity DataMaps, if any, to the map container
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container, so the maps built once per type
            // are shared.
            ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()        // If you want to override or change the connection parameter, do it here when needed.
        {
            return base.am_SetDatabaseParms();
        }
    }
}
