/*
 * Sets up SQL Server data access for applicant entities on top of a generic business-object base
 * class. The static constructor builds the applicant maps once and merges them into a container
 * shared by the class. The am_SetParentProperties override points each instance's inherited
 * ap_DataMapContainer at that shared container. Connection parameters come unchanged from the base
 * class.
 */
namespace OBMERA.JA.NORSAVAN.JA_ApplicantDataAccessLayer {
    using System.ServiceModel;
    using System.ServiceModel.Activation;

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
    using OBMERA.JA.NORSAVAN.JA_ApplicantDataMaps;
    /// <summary>Data access tier in sql server, for use when all tiers are on one or two servers</summary>
    [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)] 
    public partial class JA_ApplicantDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_ApplicantEntity>, IJA_ApplicantDALServiceContract {
        private static void RG_StaticInitialize() {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps) JA_ApplicantMaps, null);
        }

        private void RG_SetParentProperties() {
            ap_DataMapContainer = DataMapContainer;
        }

        /// <summary>Constructor</summary>
        static JA_ApplicantDALForSQL() {
            // The maps must be assigned before RG_StaticInitialize runs, because the merge reads
            // them.
            JA_ApplicantMaps = new JA_ApplicantMaps();
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties() {
            // Shares the one static container rather than building maps per instance.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms() {
            return base.am_SetDatabaseParms();
        }

        public JA_ApplicantDALForSQL() {
        }

        #region PLACEHOLDER_FOR_SERVICE_METHODS
        #endregion // PLACEHOLDER_FOR_SERVICE_METHODS
    }
}
