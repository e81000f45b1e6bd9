/*
 * Serves a SQL-backed data access layer for AB_StaticWebContentEntity through two service contract
 * interfaces, with ASP.NET compatibility mode allowed. A static constructor builds one
 * StaticWebContentMaps and merges it into a static AB_DataMapContainer shared by every instance.
 * Each instance points its ap_DataMapContainer at that container in its am_SetParentProperties
 * override.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.StaticWebContentDataMaps;

namespace NORSAVAN.StaticWebContentDataAccessLayer
{
    //RFID-C3:ServiceContractStart
    [AspNetCompatibilityRequirements(
        RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class StaticWebContentDALForSQL : IStaticWebContentDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_StaticWebContentEntity>
    {
    }
    //RFID-C3:ServiceContractEnd

    public partial class StaticWebContentDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_StaticWebContentEntity>
    {
        //RFID-195:VariableInitializationStart
        protected static AB_DataMapContainer DataMapContainer;
        /// <summary>
        /// Assigned once in the static constructor and afterwards only read, by the merge that
        /// fills DataMapContainer.
        /// </summary>
        protected static StaticWebContentMaps StaticWebContentMaps;
        //RFID-195:VariableInitializationEnd

        //RFID-170:StaticInitializationStart
        private static void RG_StaticInitialize()
        {
            // Passes null as the second argument, so the container is built from this class's maps
            // alone. This relies on StaticWebContentMaps already being assigned; run earlier, it
            // would merge a null map set.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(StaticWebContentMaps, null);
        }
        //RFID-170:StaticInitializationEnd


        //RFID-190:SetParentPropertiesStart
        private void RG_SetParentProperties()
        {
            //Make sure the correct mapping dictionaries are used
            this.ap_DataMapContainer = DataMapContainer;
        }
        //RFID-190:SetParentPropertiesEnd
        static StaticWebContentDALForSQL()
        {
            // Assigned before RG_StaticInitialize runs so that the merge receives a constructed
            // map object.
            StaticWebContentMaps = new StaticWebContentMaps();
            //RFID-175:StaticInitializationStart
            RG_StaticInitialize();
            //RFID-175:StaticInitializationEnd

        }
        protected override void am_SetParentProperties()
        {
            // Every instance receives the same static container, so the maps are built once for
            // the type rather than once per instance.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The base connection parameters are returned unchanged, with no SQL-specific
            // adjustment made here.
            var sqlconnectionParms = base.am_SetDatabaseParms();
            return sqlconnectionParms;
        }
    }

}
