namespace OBMERA.WF.NORSAVAN.ClientIntegration {

    // The interface a business object wears to be put on a work queue. The extensions in
    // WF_IWorkflowInstanceDataExtensions hang on it and read everything else from its [WF_WorkflowInstance] and
    // [WF_WorkflowField] attributes by reflection, so it declares no members.
    public interface WF_IWorkflowInstanceData {
    }
}
