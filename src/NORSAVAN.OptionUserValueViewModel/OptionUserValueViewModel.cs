using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionUserValueViewModel.ServiceProxy;
using NORSAVAN.OptionUserValueBusinessProcess;
namespace NORSAVAN.OptionUserValueViewModel
{
    public class OptionUserValueViewModel : AB_ViewModel<AB_OptionUserValueEntity>
    {
        #region " Business Process Initialization Methods "

        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionUserValueViewModel.ServiceProxy.OptionUserValueBPServiceContractClient";
            ap_DirectBPType = typeof(OptionUserValueBP);
            ap_RemoteBPServiceName = "OptionUserValueBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // Call individual ViewModel's method //
            RG_SetParentProperties();
            // Call individual ViewModel's method //

            // Other Initializations //
            // Use this properties if one BP is used with multiple ViewModel.This is unique(can be anything) key that is used to identify BPWCF service container for the viewmodel.
            ap_BPServiceOverrideKey = "A4DNBP";
            // Use this properties if one BP is used with multiple ViewModel.This is unique(can be anything) key that is used to identify BPWCF service container for the viewmodel.
        }

        protected override void am_OnBPObjectInitialized()
        {

        }

        #endregion

        #region " Implement Standard ViewModel " 

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionUserValueEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Unselected:
                    {
                        break;
                    }
                case AB_SelectionState.SingleSelection:
                    {
                        break;
                    }
                case AB_SelectionState.MultipleSelection:
                    {
                        break;
                    }
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionUserValueEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.AddNew:
                    {
                        break;
                    }
                case AB_RecordMode.Edit:
                    {
                        break;
                    }
                case AB_RecordMode.View:
                    {
                        break;
                    }
                case AB_RecordMode.Copy:
                    {
                        break;
                    }
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionUserValueEntity CurrentEntity)
        {
        }

        #endregion
    }
}
