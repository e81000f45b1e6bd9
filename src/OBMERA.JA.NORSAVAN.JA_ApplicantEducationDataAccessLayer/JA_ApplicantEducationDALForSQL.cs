/*
 * Provides SQL data access for applicant education entities on top of a generic base class. The
 * static constructor builds one maps object and merges it into a container shared by every
 * instance, and the am_SetParentProperties override then points each instance's
 * ap_DataMapContainer at that shared container. Connection parameters come unchanged from the base
 * class.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_ApplicantEducationDALForSQL :
        AB_BusinessObjectDALBaseForSQL<JA_ApplicantEducationEntity>, IJA_ApplicantEducationDALServiceContract
    {
        #region Class fields and properties
        #endregion

        #region Constructors

        public JA_ApplicantEducationDALForSQL()
        {
        }

        #endregion

        #region Class Methods

        private static void RG_StaticInitialize()
        {
            // Merge Maps
            DataMapContainer = am_MergeMaps(JA_ApplicantEducationMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Set access to map container
            ap_DataMapContainer = DataMapContainer;
        }
        #endregion

        #region Methods defined in base class

        /// <summary>
        /// Class static constructor
        /// </summary>
        static JA_ApplicantEducationDALForSQL()
        {
            // Must come before RG_StaticInitialize, which reads this maps object when merging.
            JA_ApplicantEducationMaps = new JA_ApplicantEducationMaps();

            // A static constructor runs once per type, so all instances reuse one merged
            // container.
            RG_StaticInitialize();


        }

        /// <summary>
        /// Set access to the shared data map container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Relies on the static constructor having already filled DataMapContainer.
            RG_SetParentProperties();


            return;
        }

        /// <summary>
        /// Set the database connection parameters.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds no connection settings of its own.
            return (base.am_SetDatabaseParms());
        }

        #endregion

    }
}
