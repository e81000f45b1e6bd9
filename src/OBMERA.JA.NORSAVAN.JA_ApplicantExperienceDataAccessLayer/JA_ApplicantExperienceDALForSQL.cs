//===================================================================================================================
// Date Code Gen'd : 10/2/2018
// Purpose         : The DAL class is the data-base access layer representation of this Data Entity Class.  There should be
//                   one (1) DAL class associated with each matching Data Entity and DAL Server Contract Interface which
//                   defines the 'entry-point' methods to be exposed and consumed by the Business Entity layer through a
//                   WCF service endpoint.
// AMD File Ver.   : 3.3.2 - Generated on 2/8/2019 9:36:35 AM for class OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity
//                   Base Obj: AB_DataEntityBase.cs
//                   DAL Obj : AB_BusinessObjectDALBaseForSQL
//===================================================================================================================

#region Using Directives

// AMD - Generated Class uses the following imported system/custom libraries
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataMaps;

#endregion
namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class JA_ApplicantExperienceDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_ApplicantExperienceEntity>, IJA_ApplicantExperienceDALServiceContract
    {
        static JA_ApplicantExperienceDALForSQL()
        {
            JA_ApplicantExperienceMaps = new JA_ApplicantExperienceMaps();
            RG_StaticInitialize();
        }

        public JA_ApplicantExperienceDALForSQL()
        {
        }

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_ApplicantExperienceMaps, null);
        }

        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }
    }
}
