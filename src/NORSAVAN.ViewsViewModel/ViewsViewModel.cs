/*
 * Sets up the view model for AB_ModuleExplorerViewEntity records against the ViewsBP business
 * process and keeps two inheritance fields in step while the user edits. The selection and
 * record-mode hooks change nothing; the only rule applied is in am_OnCurrentEntityPropertyChanged,
 * which reacts to InheritViewFlag edits.
 */
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Windows;

namespace NORSAVAN.ViewsViewModel
{
    public class ViewsViewModel : AB_ViewModel<AB_ModuleExplorerViewEntity>
    {

        #region Setup ViewModel Parent Items
        void RG_SetParentProperties()
        {
            // The same three settings as the view-references view model, naming the Views proxy,
            // business process type and service file instead.
            base.ap_RemoteBPTypeFullName = "NORSAVAN.ViewsViewModel.ServiceProxy.ViewsBPServiceContractClient";  
            base.ap_DirectBPType = typeof(NORSAVAN.ViewsBusinessProcess.ViewsBP);
            base.ap_RemoteBPServiceName = "ViewsBP.svc";
        }
        #endregion

        #region Initialization
        protected override void am_SetParentProperties()
        {
            // Follows the same order as ViewReferencesViewModel: the business process names first,
            // then the shared override key.
            this.RG_SetParentProperties();

            base.ap_BPServiceOverrideKey = "A4DNBP";

        }
        protected override void am_OnBPObjectInitialized()
        {

        }

        #endregion

        #region Display Visual Model
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ModuleExplorerViewEntity FocusedItem)
        {        
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ap_NothingSelected:
                    break;
                case AB_SelectionState.ap_AtLeasOneSelected:
                    break;
                case AB_SelectionState.ap_AllSelected: //"Select All" was executed
                    break;
            }
        }
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerViewEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ap_AddNew:
                    break;
                case AB_RecordMode.ap_Duplicate:
                    break;
                case AB_RecordMode.ap_Modify:
                    break;
                case AB_RecordMode.ap_ViewOnly:
                    break;
            }
        }
        #endregion

        #region Handle Business Process Messages & Events -- Client Side

        #region Handle View Entity Property Changed
        /// <summary>
        /// Handles only InheritViewFlag edits, matched through the property's ap_PropertyName
        /// rather than a literal. InheritColumnFlag copies the new InheritViewFlag value, and
        /// switching the flag off also clears InheritViewName. So true leaves both flags true with
        /// the name kept, and false leaves both flags false with no name.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ModuleExplorerViewEntity CurrentEntity)
        {
            if (PropertyName == AB_ModuleExplorerViewEntity.InheritViewFlagProperty.ap_PropertyName)
            {
                CurrentEntity.InheritColumnFlag = CurrentEntity.InheritViewFlag;
                if (!CurrentEntity.InheritViewFlag)
                {
                    CurrentEntity.InheritViewName = null;
                    return;
                }
            }
        }
        #endregion


        #endregion
    }
}
