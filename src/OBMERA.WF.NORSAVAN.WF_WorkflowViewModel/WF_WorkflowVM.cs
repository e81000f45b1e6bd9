using System;
using System.Collections;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowViewModel
{
    // The view model of workflow definitions that the WF_Workflow screens (OBMERA.WF.WPF.WF_Workflow) create as a
    // resource and WF_IWorkflowInstanceDataExtensions selects through; laid out as its sibling WF_WorkflowInstanceVM.
    public class WF_WorkflowVM : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<WF_WorkflowEntity>
    {
        #region Custom methods
        void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.WF.NORSAVAN.WF_WorkflowViewModel.ServiceProxy.WF_WorkflowBPServiceContractClient";

            this.ap_DirectBPType = typeof(OBMERA.WF.NORSAVAN.WF_WorkflowBusinessProcess.WF_WorkflowBP);

            this.ap_RemoteBPServiceName = "WF_WorkflowBP.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }
        #endregion

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs,
            IList currentSelectedItems, WF_WorkflowEntity focusedItem)
        {
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs,
                                          WF_WorkflowEntity currentDataContext)
        {
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs,
                                      string propertyName, WF_WorkflowEntity currentEntity)
        {
        }

        #region Constructors

        public WF_WorkflowVM()
            : base()
        { }

        #endregion
    }
}
