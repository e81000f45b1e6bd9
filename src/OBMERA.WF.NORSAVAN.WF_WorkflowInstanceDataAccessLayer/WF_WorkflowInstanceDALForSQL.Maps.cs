using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataMaps;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataAccessLayer
{
    // The generated half of WF_WorkflowInstanceDALForSQL: the static maps that its static constructor fills.
    public partial class WF_WorkflowInstanceDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static WF_WorkflowInstanceMaps WF_WorkflowInstanceMaps;
    }
}
