/*
 * Builds one shared data map container for monitor entities when the type first loads, and copies
 * it into each instance's ap_DataMapContainer whenever am_SetParentProperties is called.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.MonitorsDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class MonitorsDALForSQL : OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL<NORSAVAN.MonitorsDataEntity.MonitorsEntity>, IMonitorsDALServiceContract
    {
        private static void RG_StaticInitialize() 
        { 
            DataMapContainer = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase.am_MergeMaps(MonitorsMaps, null); 
        }

        private void RG_SetParentProperties() { ap_DataMapContainer = DataMapContainer; }
        protected override void am_SetParentProperties() { RG_SetParentProperties(); }

        static MonitorsDALForSQL() 
        {
            // MonitorsMaps must be assigned before RG_StaticInitialize runs, because that method
            // reads it to build DataMapContainer.
            MonitorsMaps = new NORSAVAN.MonitorsDataMaps.MonitorsMaps();
            RG_StaticInitialize();
        }

        /// <summary>
        /// Adds no settings of its own and returns the base class's connection parameters
        /// unchanged.
        /// </summary>
        protected override OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public MonitorsDALForSQL()
        {
        }
    }
}
