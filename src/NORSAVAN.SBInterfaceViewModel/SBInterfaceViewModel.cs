/*
 * View model for AB_StandardBaseInterfaceEntity records built on AB_ViewModel. It tells the base
 * class which business process to use: the SBInterfaceBP type for direct calls, or the generated
 * SBInterfaceBPServiceContractClient behind SBInterfaceBP.svc for remote calls. It also adds one
 * bindable flag, IsSBParentComboEnabled. The detail setup sets that flag from the record mode, and
 * selection is left to the base class.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.SBInterfaceBusinessProcess;
using NORSAVAN.SBInterfaceViewModel.ServiceProxy;
using System.Collections;
using System.Collections.Generic;

namespace NORSAVAN.SBInterfaceViewModel
{
    public  class SBInterfaceViewModel:AB_ViewModel<AB_StandardBaseInterfaceEntity>
    {

        #region Set Parent Properties
        private void RG_SetParentProperties()
        {
            // This string must match the namespace and name of the generated client class exactly,
            // because the compiler does not check it.
            ap_RemoteBPTypeFullName = "NORSAVAN.SBInterfaceViewModel.ServiceProxy.SBInterfaceBPServiceContractClient";
            ap_DirectBPType = typeof(SBInterfaceBP);
            ap_RemoteBPServiceName = "SBInterfaceBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // This is set after the shared properties, so it is added to the values
            // RG_SetParentProperties has already assigned.
            ap_BPServiceOverrideKey = "A4DNBP";
        }
        #endregion


        #region Child Specific Properties
        private bool _IsSBParentComboEnabled;
        public bool IsSBParentComboEnabled
        {
            get
            {
                return _IsSBParentComboEnabled;
            }
            set
            {
                // Change is raised on every assignment, even when the value is the same. The
                // string must match the property name, or bindings will not refresh.
                _IsSBParentComboEnabled = value;
                am_FirePropertyChanged("IsSBParentComboEnabled");
            }
        }
        #endregion



        #region Implement Abstract Properties and Methods

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_StandardBaseInterfaceEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.IsSelectedItemInContentEmpty:
                    break;
                case AB_SelectionState.IsParentRecordSelected:
                    break;
                case AB_SelectionState.IsSelectedRecordOutOfView:
                    break;
                default:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_StandardBaseInterfaceEntity CurrentDataContext)
        {
            // Delete and View lock the combo, while Edit and New unlock it. Any other mode keeps
            // the last value, so after View it stays false.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Delete:
                case AB_RecordMode.View:
                    IsSBParentComboEnabled = false;
                    break;
                case AB_RecordMode.Edit:
                    IsSBParentComboEnabled = true;
                    break;
                case AB_RecordMode.New:
                    IsSBParentComboEnabled = true;
                    break;
                default:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_StandardBaseInterfaceEntity CurrentEntity)
        {
        }

        #endregion


        #region Select
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }
        #endregion
    }
}
