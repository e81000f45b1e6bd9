/*
 * Configures a view model for user job log entities by giving its base class three ways to reach
 * the business process: the generated service client named as a string, the business process type
 * given directly, and a service file name. The set-up and change hooks it overrides take no action
 * for any selection state, record mode or property change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.UserJobLogBusinessProcess;

namespace NORSAVAN.UserJobLogViewModel
{
    public class UserJobLogViewModel : AB_ViewModel<AB_UserJobLogEntity>
    {
        // Remote-mode Properties
        private void RG_SetParentProperties()
        {
            // Set Logical Name for Remote BP Service Contract Type
            this.ap_RemoteBPTypeFullName = "NORSAVAN.UserJobLogViewModel.ServiceProxy.UserJobLogBPServiceContractClient";

            // Set Actual System Type corresponding to the BP being used in this entity's ViewModel
            this.ap_DirectBPType = typeof(NORSAVAN.UserJobLogBusinessProcess.UserJobLogBP);
            // The client type above is named only as a string, so the compiler will not flag
            // renaming or moving the generated client class, unlike the direct type given with
            // typeof.
            this.ap_RemoteBPServiceName = "UserJobLogBP.svc";
        }

        // Base-overridden Methods
        protected override void am_SetParentProperties()
        {
            // Set Common Properties for Context:
            // Local, Remote or WCF Direct
            RG_SetParentProperties();

            // Set Key to Use from web.config's: appSettings 
            //                             and serviceMap(s)
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }
        /// <summary>
        /// The empty body means nothing runs here when the base class reports that the business
        /// process object is initialized.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        // View Model Set-up
        public override void am_SetUpVisualModelForContent(
            AB_VisualModelInitArgs InputArgs,
            System.Collections.IList CurrentSelectedItems,
            AB_UserJobLogEntity FocusedItem)
        {
            // Every branch breaks at once, so the selected items and the focused item go unused
            // whatever the selection state.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ae_NoSelect:
                    break;
                case AB_SelectionState.ae_SingleSelect:

                    break;
                case AB_SelectionState.ae_MultiSelect:
                    break;
            }

        }
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
            AB_UserJobLogEntity CurrentDataContext)
        {
            // All four record modes break at once, leaving the data context unchanged in each.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ae_Insert:
                    break;
                case AB_RecordMode.ae_EditDraft:
                    break;
                case AB_RecordMode.ae_CopyDraft:
                    break;
                case AB_RecordMode.ae_Display:
                    break;
            }
        }

        /// <summary>
        /// Property changes on the current entity get no reaction here.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs,
            string PropertyName,
            AB_UserJobLogEntity CurrentEntity)
        {
        }
    }
}
