/*
 * Configures the view model for RemarkTypeEntity records by naming the business process it may
 * use: the RemarkTypeBP type directly, or a remote service proxy and service name.
 * am_SetParentProperties fills those three names and then an override key. The remaining overrides
 * switch on selection state or record mode but change nothing in any case.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeBusinessProcess;
using System.Collections;

namespace NORSAVAN.RemarkTypeViewModel
{
    public class RemarkTypeViewModel : AB_ViewModel<RemarkTypeEntity>
    {
        /// <summary>
        /// Groups the three business-process settings so am_SetParentProperties can apply them in
        /// one call.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.RemarkTypeViewModel.ServiceProxy.RemarkTypeBPServiceContractClient";
            this.ap_DirectBPType = typeof(NORSAVAN.RemarkTypeBusinessProcess.RemarkTypeBP);
            this.ap_RemoteBPServiceName = "RemarkTypeBP.svc";
        }




        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // Assigned after the shared names; the remark view model uses this same key value.
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        /// <summary>
        /// Left empty: nothing runs once the business-process object exists.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every case breaks without change, and states outside the three named skip the switch, so
        /// content setup is the same for any selection.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, RemarkTypeEntity FocusedItem)
        {

            //Nothing defaulted in at this point, but in general you can do view setup, activation, deactivation of buttons
            //base on this state.

            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.InitialEmptySelection:
                    break;
                case AB_SelectionState.SingleSelection:
                    break;
                case AB_SelectionState.MultiSelection:
                    break;
            }

        }
        /// <summary>
        /// Create, display, edit and permanent delete all leave this view model untouched, unlike
        /// the remark view model, which toggles panels here.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkTypeEntity CurrentDataContext)
        {

            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.CreateNewRecord:
                    break;
                case AB_RecordMode.DisplayRecord:
                    break;
                case AB_RecordMode.DisplayRecordForEdit:
                    break;
                case AB_RecordMode.PermDeleteRecord:
                    break;

            }
        }

        #region ViewModel Property Changed Overrides

        /// <summary>
        /// Entity property changes trigger nothing in this view model.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs,string PropertyName, RemarkTypeEntity CurrentEntity)
        {
        }
        #endregion

    }
}
