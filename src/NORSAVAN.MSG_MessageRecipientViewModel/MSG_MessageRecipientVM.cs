/*
 * Configures how message-recipient entities reach their business process: by a direct type
 * reference, by the full type name of the service client proxy, or by a remote service name.
 * am_SetParentProperties fills these base-class properties through a shared helper and then adds
 * an override key. The visual-model and property-change hooks keep the base class behaviour, and
 * requests go straight to the base.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.MSG_MessageRecipientDataEntity;

namespace NORSAVAN.MSG_MessageRecipientViewModel
{
    public class MSG_MessageRecipientVM
        : AB_ViewModel<MSG_MessageRecipientEntity>
    {
        private void RG_SetParentProperties()
        {
            // Held as text, so the compiler does not check it; it must stay equal to the full name
            // of MessageRecipientBPServiceContractClient in the ServiceProxy namespace, or a
            // rename breaks the match.
            ap_RemoteBPTypeFullName =
                "NORSAVAN.MSG_MessageRecipientViewModel.ServiceProxy.MessageRecipientBPServiceContractClient";
            ap_DirectBPType =
                typeof(NORSAVAN.MSG_MessageRecipientBusinessProcess.MSG_MessageRecipientBP);
            // Names the remote service, paired with the proxy type name above.
            ap_RemoteBPServiceName = "MSG_MessageRecipientBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The helper leaves this key unset, so it is assigned only here.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(
            AB_VisualModelInitArgs inputArgs,
            System.Collections.IList currentSelectedItems,
            MSG_MessageRecipientEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoEntity:
                    {
                        break;
                    }
                case AB_SelectionState.SingleEntity:
                    {
                        break;
                    }
                case AB_SelectionState.MultipleEntity:
                    {
                        break;
                    }
            }
        }

        public override void am_SetUpVisualModelForDetail(
            AB_VisualModelInitArgs inputArgs,
            MSG_MessageRecipientEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.NotSet:
                    {
                        break;
                    }
                case AB_RecordMode.Insert:
                    {
                        break;
                    }
                case AB_RecordMode.Update:
                    {
                        break;
                    }
                case AB_RecordMode.Clone:
                    {
                        break;
                    }
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(
            AB_VisualModelInitArgs inputArgs,
            string propertyName,
            MSG_MessageRecipientEntity currentEntity)
        {
        }

        public override AB_ProcessRequestReturnArgs
            am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Passes the request to the base view model unchanged and returns its result.
            return base.am_ProcessRequest(InputArgs);
        }

    }
}
