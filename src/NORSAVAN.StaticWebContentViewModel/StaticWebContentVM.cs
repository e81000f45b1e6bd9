using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using NORSAVAN.StaticWebContentViewModel.ServiceProxy;
using NORSAVAN.StaticWebContentBusinessProcess;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using System.Diagnostics;

namespace NORSAVAN.StaticWebContentViewModel
{
    public class StaticWebContentVM : AB_ViewModel<AB_StaticWebContentEntity>
    {
        private void RG_SetParentProperties()
        {
            //Same for both the BP directly or 'locally' instantiated in the VM and for Remote BP called through the remoting channel via a service
            ap_RemoteBPTypeFullName = typeof(StaticWebContentBPServiceContractClient).FullName;

            //S_Used for Direct BP (Out of Process) Method Calls via WCF Remoting
            ap_DirectBPType = typeof(StaticWebContentBP);

            //S_Used for Proxy type BP Methods calls via WCF Remoting - this could be different for each BP Call as it's defined in the AB_RemoteBPCallRequestEntity Params
            ap_RemoteBPServiceName = "StaticWebContentBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            //Set the default Properties of the VM - values can be over-ridden in a constructor that calles the constructor for the parent class
            RG_SetParentProperties();

            //S_This value does not have to be specified. If it is, it means the Service/BP calls will be routed to the BP implementation in the WCF services wrapper.
            //S_If ommitted, the BP will be instantiated by code in this class, i.e. the Service/BP code will run in the same process as the VM
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }


        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_StaticWebContentEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.SelectedItemRootCurrent:
                    break;
                case AB_SelectionState.SelectedItemRelatedCurrent:
                    break;
                case AB_SelectionState.OtherSelectedItemsAvailableOtherNoSelected:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_StaticWebContentEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.CreateMode:
                    break;
                case AB_RecordMode.CreateModelMode:
                    break;
                case AB_RecordMode.ReadWriteMode:
                    break;
                case AB_RecordMode.ReadOnlyMode:
                    break;
                default:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, String propertyName, AB_StaticWebContentEntity currentEntity)
        {
        }
    }
}
