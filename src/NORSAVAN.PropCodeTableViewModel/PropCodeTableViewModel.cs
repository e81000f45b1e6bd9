/*
 * Sets up the view model for PropCodeTableEntity records by supplying the base view model's
 * business-process settings: a local process type, the full type name of the generated proxy
 * client, a service file name and an override key. The other overrides are hooks for selection
 * state, record mode and entity property changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableBusinessProcess;

namespace NORSAVAN.PropCodeTableViewModel
{
    public class PropCodeTableViewModel : AB_ViewModel<PropCodeTableEntity>
    {
        private void RG_SetParentProperties()
        {
            // The proxy type is given as a string, so it must stay equal to the namespace and
            // class name of PropCodeTableBPServiceContractClient. Renaming either one breaks this
            // without a compile error.
            ap_RemoteBPTypeFullName = "NORSAVAN.PropCodeTableViewModel.ServiceProxy.PropCodeTableBPServiceContractClient"; 
            ap_DirectBPType = typeof(PropCodeTableBP);
            ap_RemoteBPServiceName = "PropCodeTableBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The shared settings are applied first, and then the override key is added.
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
            IList CurrentSelectedItems, PropCodeTableEntity FocusedItem)
        {
            // Branches on whether nothing, only the focused item, or several items are selected.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:

                    break;

                case AB_SelectionState.FocusedItemSelection:

                    break;

                case AB_SelectionState.MultiSelection:

                    break;
            }
        }
        
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
            PropCodeTableEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.QueryMode:

                    break;

                case AB_RecordMode.InsertMode:

                    break;

                case AB_RecordMode.UpdateMode:

                    break;

                case AB_RecordMode.EditMode:

                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, 
            String PropertyName, PropCodeTableEntity CurrentEntity)
        {

        }
    }
}
