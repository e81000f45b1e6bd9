/*
 * Sets which of the "LockSystem" and "UnlockSystem" commands are enabled for system entities,
 * based on what is selected in the list and on the record mode of the detail form.
 * am_SetParentProperties points the base view model at the SystemMBP business process. The two
 * set-up overrides then choose a state for each command through am_SetCommandState. In the list,
 * only a single focused entity's LockoutTime decides which command gets the true first flag.
 * Multiple selection is handled the same way as an empty selection.
 */
using OBMERA.Core.NORSAVAN.ActionProcessors;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Controls;
using NORSAVAN.SystemMBusinessProcess;
using System.Collections;
using System.Collections.Generic;

namespace NORSAVAN.SystemMViewModel
{
    public class SystemMViewModel: AB_ViewModel<AB_SystemEntity>
    {
        #region RemoteProperties
        /// <summary>
        /// Groups the three settings that point the base view model at SystemMBP, either directly
        /// by type or through the named proxy type and .svc service.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.SystemMViewModel.ServiceProxy.SystemMBPServiceContractClient";
            this.ap_DirectBPType = typeof(SystemMBP);
            this.ap_RemoteBPServiceName = "SystemMBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is assigned after the shared settings from RG_SetParentProperties
            // have been applied.
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }
        #endregion

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_SystemEntity FocusedItem)
        {
            // Each listed branch sets both commands, so neither keeps a state left over from an
            // earlier selection. An unlisted selection state sets nothing.
            switch (InputArgs.ap_SelectionState)
            {
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.NoContent:
                     this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                     this.am_SetCommandState(new AB_CommandState("UnlockSystem", false, false, false));
                    break;
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.SingleContent:
                    // A single-selection state with no focused item falls back to the same states
                    // as an empty selection.
                    if (FocusedItem == null)
                    {
                        this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                        this.am_SetCommandState(new AB_CommandState("UnlockSystem", false, false, false));
                    }
                    else
                    {
                        // A null LockoutTime sets LockSystem to (true, false, true) and
                        // UnlockSystem to all false. A present LockoutTime swaps them, giving
                        // LockSystem (false, false, false) and UnlockSystem (true, false, true).
                        if (FocusedItem.LockoutTime == null)
                        {
                            this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, true));
                            this.am_SetCommandState(new AB_CommandState("UnlockSystem", false, false, false));
                        }
                        else
                        {
                            this.am_SetCommandState(new AB_CommandState("LockSystem", false, false, false));
                            this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, true));
                        }

                    }
                    break;
                // Multiple selection gets the empty-selection states, because the lockout check
                // only runs for one focused entity.
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.MultipleContent:
                     this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                     this.am_SetCommandState(new AB_CommandState("UnlockSystem", false, false, false));
                    break;
            }
        }
 
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_SystemEntity CurrentDataContext)
        {
            // In View and Edit mode both commands get (true, false, false) whatever LockoutTime
            // holds. Only New mode raises the third flag, on one command, depending on
            // LockoutTime.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.View:
                    this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                    this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, false));
                    break;
                case AB_RecordMode.Edit:
                    // CurrentDataContext is read here and in the New branch without a null check,
                    // so callers must supply an entity in these modes.
                    if (CurrentDataContext.LockoutTime == null)
                    {
                        this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                        this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, false));
                    }
                    else
                    {
                        this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                        this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, false)); 
                    }
                    break;
                case AB_RecordMode.New:
                    if (CurrentDataContext.LockoutTime == null)
                    {
                        this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, true));
                        this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, false));
                    }
                    else
                    {
                        this.am_SetCommandState(new AB_CommandState("LockSystem", true, false, false));
                        this.am_SetCommandState(new AB_CommandState("UnlockSystem", true, false, true)); ;
                    }
                    break;
                // Clone mode sets no command state.
                case AB_RecordMode.Clone:
                    break;

            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_SystemEntity CurrentEntity)
        {
        }
    }
}
