/*
 * Configures a view model for AB_ModuleExplorerViewEntity records. It names a business-process
 * type for direct use, and a generated service client with its service name for remote use. It
 * also keeps the entity's inherit flags in step when InheritViewFlag changes.
 * am_SetParentProperties gathers these settings, and the visual-model hooks do nothing in any
 * selection state or record mode.
 */
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ViewsBusinessProcess;

namespace NORSAVAN.ViewsViewModel
{
    public class ViewsViewModel : AB_ViewModel<AB_ModuleExplorerViewEntity>
    {
        private void RG_SetParentProperties()
        {
            // This string must exactly match the full name of the generated proxy class, because
            // renaming that class will not update the string.
            ap_RemoteBPTypeFullName = "NORSAVAN.ViewsViewModel.ServiceProxy.ViewsBPServiceContractClient";
            ap_DirectBPType = typeof(ViewsBP);
            ap_RemoteBPServiceName = "ViewsBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // Applies the shared settings first, then adds the service override key.
            RG_SetParentProperties();

            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }
        
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ModuleExplorerViewEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState) {
                case AB_SelectionState.NoRecordSelected:
                    break;

                case AB_SelectionState.SingleRecordSelected:
                    break;

                case AB_SelectionState.MultiRecordSelected:
                    break;
            }
        }
        
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerViewEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode) {
                case AB_RecordMode.NoRecordMode:
                    break;

                case AB_RecordMode.AddMode:
                    break;

                case AB_RecordMode.EditMode:
                    break;

                case AB_RecordMode.DuplicateMode:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ModuleExplorerViewEntity CurrentEntity)
        {
            if (PropertyName == AB_ModuleExplorerViewEntity.InheritViewFlagProperty.ap_PropertyName) {
                // Column inheritance follows view inheritance. For example, setting
                // InheritViewFlag to false sets InheritColumnFlag to false and also clears
                // InheritViewName.
                CurrentEntity.InheritColumnFlag = CurrentEntity.InheritViewFlag;

                if (!CurrentEntity.InheritViewFlag) {
                    CurrentEntity.InheritViewName = null;
                }
            }
        }
    }
}
