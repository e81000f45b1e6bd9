/*
 * Ties the NextIDNumberEntity screen to its business process. The base class gets the remote proxy
 * type name, the in-process BP type, the service file name and an override key. The selection and
 * record-mode hooks change nothing in any case, so the base class behaviour stands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.NextIDNumberDataEntity;

namespace NORSAVAN.NextIDNumberViewModel
{
    public class NextIDNumberViewModel : AB_ViewModel<NextIDNumberEntity>
    {
        private void RG_SetParentProperties()
        {
            // The proxy is named by a string, not by typeof, so renaming or moving the proxy class
            // compiles fine and is only noticed when this name is used.
            base.ap_RemoteBPTypeFullName = "NORSAVAN.NextIDNumberViewModel.ServiceProxy.NextIDNumberBPServiceContractClient";
            base.ap_DirectBPType = typeof(NextIDNumberBusinessProcess.NextIDNumberBP);
            base.ap_RemoteBPServiceName = "NextIDNumberBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // This is set after the shared settings, so it wins if RG_SetParentProperties ever
            // sets this key too.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, NextIDNumberEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.No:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multi:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, NextIDNumberEntity CurrentDataContext)
        {
            // Every listed mode breaks at once, and unlisted modes match no case, so the detail
            // view is left as the base class set it.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Add:
                    
                    break;
                case AB_RecordMode.CheckIfEntityPossibleToDelete:
                    break;
                case AB_RecordMode.CheckIfEntityPossibleToEdit:
                    break;
                case AB_RecordMode.QBE:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, NextIDNumberEntity CurrentEntity)
        {
        }
    }
}
