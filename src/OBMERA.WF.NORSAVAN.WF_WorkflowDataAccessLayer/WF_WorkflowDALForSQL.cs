/*
 * Binds the workflow entity's data maps to the SQL data-access base class: the static constructor
 * builds the maps once and merges them into a shared container, and each instance hands that
 * container to the base when it asks for parent properties.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.BusinessRule; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using System.Web;
using System.ServiceModel.Dispatcher;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class WF_WorkflowDALForSQL : OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL<WF_WorkflowEntity>, IWF_WorkflowDALServiceContract
    {
        private static void RG_StaticInitialize()
        {
            // Runs once per type, from the static constructor, so every instance shares this
            // merged container.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(WF_WorkflowMaps, null);
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }

        static WF_WorkflowDALForSQL()
        {
            // Must be assigned before RG_StaticInitialize, which reads WF_WorkflowMaps; reversing
            // these calls would merge an unset map.
            WF_WorkflowMaps = new OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps.WF_WorkflowMaps();
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public WF_WorkflowDALForSQL()
        {
        }
    }
}
