/*
 * Provides the SQL Server data access for applicant reference entities by reusing the generic base
 * class. The static constructor builds one merged data map container, and each instance hands that
 * shared container to its base class when the base asks for parent properties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps;
using System.Collections.Generic;
using global::System.ServiceModel.Activation;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataAccessLayer
{
    /// <summary>
    /// A data access layer for Microsoft SQL Server 
    /// for the applicant reference entity.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_ApplicantReferenceDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_ApplicantReferenceEntity>, IJA_ApplicantReferenceDALServiceContract
    {
        private static void RG_StaticInitialize()
        {
            // Merges the applicant reference maps with a null second list, so the container comes
            // from this entity's maps alone.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_ApplicantReferenceMaps, (List<AB_DataMaps>)null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container rather than building its own.
            base.ap_DataMapContainer = DataMapContainer;
        }

        /// <summary>
        /// this is the static constructor 
        /// </summary>
        static JA_ApplicantReferenceDALForSQL()
        {
            // Must run before the merge, which reads this field.
            JA_ApplicantReferenceMaps = new JA_ApplicantReferenceMaps();
            RG_StaticInitialize();
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Passes the base connection settings through unchanged.
            AB_ConnectionParms parms = base.am_SetDatabaseParms();
            return parms;
        }

        public JA_ApplicantReferenceDALForSQL()
        {
        }
    }
}
