/*
 * Configures a view model for PropCodeTableEntity records by giving its base class the
 * business-process type to call directly, the service proxy type and service name to call
 * remotely, and an override key for that service. The visual-model and property-change hooks are
 * overrides the base class invokes with the current selection, record mode or changed property.
 */
using System;
using System.Collections;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.PropCodeTableBusinessProcess;
using NORSAVAN.PropCodeTableDataEntity;

namespace NORSAVAN.PropCodeTableViewModel
{
    public class PropCodeTableViewModel : AB_ViewModel<PropCodeTableEntity>
    {
        #region " --- RequiredGenerated --- "

        /// <summary>
        /// Sets the three values the base class uses to reach the business process: the proxy type
        /// is given as a full type name string, while the direct type is a compile-time typeof
        /// reference.
        /// </summary>
        private void RG_SetParentProperties()
        {
            base.ap_RemoteBPTypeFullName = "NORSAVAN.PropCodeTableViewModel.ServiceProxy.PropCodeTableBPServiceContractClient";
            base.ap_DirectBPType = typeof(PropCodeTableBP);
            base.ap_RemoteBPServiceName = "PropCodeTableBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Runs after the generated settings above, so one call to am_SetParentProperties
            // leaves the base with the remote, direct and override values together.
            base.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {

        }// am_OnBPObjectInitialized

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, PropCodeTableEntity FocusedItem)
        {
            // The branch comes from InputArgs.ap_SelectionState rather than from counting
            // CurrentSelectedItems.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NeitherSelected: break;
                case AB_SelectionState.SingleSelected: break;
                case AB_SelectionState.MultipleSelected: break;
            }
        }//am_SetUpVisualModelForContent

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, PropCodeTableEntity CurrentDataContext)
        {
            // The branch comes from the record mode in InputArgs: insert, view, edit or delete.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.I_Insert: break;
                case AB_RecordMode.V_View: break;
                case AB_RecordMode.U_Edit: break;
                case AB_RecordMode.D_Delete: break;
            }
        }//am_SetUpVisualModelForDetail

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, String PropertyName, PropCodeTableEntity CurrentEntity)
        {

        }// am_OnCurrentEntityPropertyChanged

        #endregion

        public PropCodeTableViewModel() : base() { }
    }
}
