/*
 * Gives the screen for AB_OptionUserValueEntity records its business-process wiring and leaves its
 * visual model as it is. am_SetParentProperties fills the inherited ap_ settings: a remote proxy
 * type name and service file, a direct OptionUserValueBP type, and a service override key. The
 * selection, record-mode and property-change hooks take no action for any case.
 */
using NORSAVAN.OptionUserValueBusinessProcess;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;

namespace NORSAVAN.OptionUserValueViewModel {
    public class OptionUserValueViewModel : AB_ViewModel<AB_OptionUserValueEntity> {

        /// <summary>
        /// Sets the three values that name the business process: the proxy client's full type name
        /// as a string, the OptionUserValueBP type for the direct route, and the .svc file name for
        /// the remote route.
        /// </summary>
        void RG_SetParentProperties() {
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionUserValueViewModel.ServiceProxy.OptionUserValueBPServiceContractClient";
            ap_DirectBPType = typeof(OptionUserValueBP);
            ap_RemoteBPServiceName = "OptionUserValueBP.svc";
        }

        /// <summary>
        /// Fills in the three business-process values first, then adds the override key.
        /// </summary>
        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        /// <summary>
        /// Empty, so nothing extra is prepared once the business-process object is set up.
        /// </summary>
        protected override void am_OnBPObjectInitialized() {
        }

        /// <summary>
        /// Every selection state, whether none, one or several records, breaks at once, so the
        /// visual model is left unchanged.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionUserValueEntity FocusedItem) {
            switch (InputArgs.ap_SelectionState) {
                case AB_SelectionState.NothingSelected:
                    break;
                case AB_SelectionState.FirstRecordSelected:
                    break;
                case AB_SelectionState.MoreThanOneRecordSelected:
                    break;
            }
        }

        /// <summary>
        /// Normal, Add, Change and Copy modes each break at once with nothing set.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionUserValueEntity CurrentDataContext) {
            switch (InputArgs.ap_Mode) {
                case AB_RecordMode.Normal:
                    break;
                case AB_RecordMode.Add:
                    break;
                case AB_RecordMode.Change:
                    break;
                case AB_RecordMode.Copy:
                    break;
            }
        }

        /// <summary>
        /// A change to a property of the current entity does nothing here.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionUserValueEntity CurrentEntity) {

        }
    }
}
