/*
 * Configures a view model for AB_UserRecordLockEntity records by giving its base class the names
 * of a remote service client, a direct business process type and a service file. The visual-model
 * and property-change hooks it overrides take no action for any selection state, record mode or
 * property.
 */
namespace NORSAVAN.UserRecordLockViewModel {
    using System.Collections;
    using NORSAVAN.UserRecordLockViewModel.ServiceProxy;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.UserRecordLockBusinessProcess;

    public class UserRecordLockViewModel : AB_ViewModel<AB_UserRecordLockEntity> {
        /// <summary>
        /// The remote client is named by a string rather than a type, so the compiler will not
        /// catch a rename or move of the ServiceProxy client class.
        /// </summary>
        private void RG_SetParentProperties() {
            ap_RemoteBPTypeFullName = "NORSAVAN.UserRecordLockViewModel.ServiceProxy.UserRecordLockBPServiceContractClient";
            ap_DirectBPType = typeof(UserRecordLockBP);
            ap_RemoteBPServiceName = "UserRecordLockBP.svc";
        }

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
            // Set after the shared names, as a literal passed on unchanged.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized() {
            return;
        }

        /// <summary>
        /// Each listed selection state breaks without action, and other states match no case, so
        /// nothing changes.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_UserRecordLockEntity FocusedItem) {
            switch (InputArgs.ap_SelectionState) {
                case AB_SelectionState.ExactlyOnce:
                    break;
                
                case AB_SelectionState.AnyCount:
                    break;
                
                case AB_SelectionState.AtLeastOnce:
                    break;
                
            }
        }
        
        /// <summary>
        /// All four record modes break immediately, leaving CurrentDataContext untouched.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_UserRecordLockEntity CurrentDataContext) {
            switch (InputArgs.ap_Mode) {
                case AB_RecordMode.Create:
                    break;
                
                case AB_RecordMode.Update:
                    break;
                
                case AB_RecordMode.Display:
                    break;
                
                case AB_RecordMode.Delete:
                    break;
                
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_UserRecordLockEntity CurrentEntity) {
        }
    }
}
