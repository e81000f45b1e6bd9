using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataAccessLayer
{
    // The generated half of WF_WorkflowDALForSQL: the static maps that its static constructor fills.
    public partial class WF_WorkflowDALForSQL
    {
        protected static AB_DataMapContainer DataMapContainer;

        protected static WF_WorkflowMaps WF_WorkflowMaps;
    }
}
