/*
 * Provides SQL data access for JobsEntity on top of the generic business-object DAL base,
 * supplying the jobs data maps. The static constructor creates JobsMaps and merges it into the
 * shared DataMapContainer. The base class then has each instance copy that container into
 * ap_DataMapContainer through am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.JobsDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JobsDALForSQL : AB_BusinessObjectDALBaseForSQL<JobsEntity>, NORSAVAN.JobsDataAccessLayer.IJobsDALServiceContract {

        #region Ctor
            /// <summary>
            /// Merges the maps again on each construction, overwriting the shared static
            /// DataMapContainer for every instance.
            /// </summary>
            public JobsDALForSQL() : base() {
                RG_StaticInitialize();
            }
        #endregion

        /// <summary>
        /// JobsMaps must be assigned before RG_StaticInitialize runs, because the merge reads it.
        /// </summary>
        static JobsDALForSQL() {
            JobsMaps = new JobsMaps();
            RG_StaticInitialize();
        }
        private static void RG_StaticInitialize(){
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JobsMaps, null);
        }

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }

        //----------------------------- Protected overrides -------------------------------
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds no connection settings of its own, so the base class's parameters are returned
            // unchanged.
            return (base.am_SetDatabaseParms());
        }

    }
}
