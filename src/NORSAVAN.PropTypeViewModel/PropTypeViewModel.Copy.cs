/*
 * Configures a view model for PropTypeEntity records by filling base-class fields that name the
 * business-process type for direct calls and the generated service client and service file for
 * remote calls. The base class reads these fields when it calls am_SetParentProperties. The
 * content and detail hooks branch on selection state and record mode, but no branch changes
 * anything, so the base-class behaviour applies.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.PropTypeBusinessProcess;
using NORSAVAN.PropTypeViewModel.ServiceProxy;
using NORSAVAN.PropTypeDataEntity;
using System;
using System.Collections;

namespace NORSAVAN.PropTypeViewModel
{
    public class PropTypeViewModel : AB_ViewModel<PropTypeEntity>
    {
        /// <summary>
        /// Sets the two routes the base class can use: a local PropTypeBP type, and the
        /// PropTypeBPServiceContractClient proxy for remote calls.
        /// </summary>
        private void RG_SetParentProperties()
        {
            //To change service to secure service, update this variable with secure service contract type
            ap_RemoteBPTypeFullName = typeof(PropTypeBPServiceContractClient).FullName;

            // Setting up BP Type
            ap_DirectBPType = typeof(PropTypeBP);
            // Concatenation gives "PropTypeBP.svc".
            ap_RemoteBPServiceName = "PropTypeBP" + ".svc";
        }

        protected override void am_SetParentProperties()
        {
            // The shared fields are filled first, and the override key is set afterwards on top of
            // them.
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every selection-state case, including unexpected values, leaves the visual model
        /// unchanged.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, PropTypeEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.aa_Any_RecordSelected:
                    break;
                case AB_SelectionState.ab_None_RecordSelected:
                    break;
                case AB_SelectionState.ac_Multiple_RecordSelected:
                    break;
                default:
                    // error condition
                    break;
            }
        }

        /// <summary>
        /// Every record mode, including unknown ones, leaves the detail model unchanged.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, PropTypeEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.aa_InsertMode:
                    break;
                case AB_RecordMode.ab_UpdateMode:
                    break;
                case AB_RecordMode.ac_DetailDialogMode:
                    break;
                case AB_RecordMode.ad_DisplayMode:
                    break;
                default:
                    // error condition
                    break;
            };
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, PropTypeEntity CurrentEntity)
        {
        }
    }
}
