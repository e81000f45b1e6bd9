/*
 * Provides SQL data access for workflow instance entities by supplying the base class with a
 * type-wide data map container. The static constructor builds the map set once and merges it into
 * that container, and the base later gets it through the am_SetParentProperties override.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataMaps;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using System.ServiceModel.Activation;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class WF_WorkflowInstanceDALForSQL : AB_BusinessObjectDALBaseForSQL<WF_WorkflowInstanceEntity>, IWF_WorkflowInstanceDALServiceContract
    {
        //---------------------------------------------------------------------------
        private void RG_SetParentProperties()
        {
            // Every instance hands over the same static container, so the maps are built once for
            // the type.
            base.ap_DataMapContainer = DataMapContainer;
        }

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(WF_WorkflowInstanceMaps, null);
        }

        static WF_WorkflowInstanceDALForSQL()
        {
            // The maps must exist before RG_StaticInitialize runs, because the merge reads them.
            WF_WorkflowInstanceMaps = new WF_WorkflowInstanceMaps();

            RG_StaticInitialize();
        }

        public WF_WorkflowInstanceDALForSQL()
        {
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        //...........................................................
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }
    }
}
