using System.ServiceModel;
using System.ServiceModel.Activation;
using System; //for primitives
using System.Collections; //for easy userprops
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Contracts; -- no such namespace, and nothing here uses it
// using OBMERA.Core.NORSAVAN.DALBase; -- no such namespace, and nothing here uses it
// using OBMERA.Core.NORSAVAN.Utilities; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
// using OBMERA.Core.NORSAVAN.ExceptionHandling; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps;
namespace OBMERA.JA.NORSAVAN.JA_JobApplicationDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_JobApplicationDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_JobApplicationEntity>, IJA_JobApplicationDALServiceContract
    {
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_JobApplicationMaps, null);
         }
        private void RG_SetParentProperties()
        {
            // RG_SetParentProperties
            ap_DataMapContainer = DataMapContainer;
            // /RG_SetParentProperties
        }
        static JA_JobApplicationDALForSQL()
        {
            // JA_JobApplicationDALForSQL
            JA_JobApplicationMaps = new global::OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps.JA_JobApplicationMaps();
            RG_StaticInitialize();
        }
        // /JA_JobApplicationDALForSQL
        public JA_JobApplicationDALForSQL()
        {
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        } //am_SetParentProperties
        
        #region Do not Modify - Regen Destroys
        
        #region JA_JobApplicationDALBase
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // JA_JobApplicationGetDatabaseParms
            return base.am_SetDatabaseParms();
        }//am_SetDatabaseParms
        // /JA_JobApplicationGetDatabaseParms
        #endregion ////JA_JobApplicationDALBase

        #endregion //// Do not Modify

        #region Modify as needed

        #endregion //// Modify as needed

    }
}
