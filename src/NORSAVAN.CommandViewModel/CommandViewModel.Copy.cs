/*
 * Configures the AB_ViewModel base for AB_CommandEntity records. It gives the base three ways to
 * reach the CommandBP business process: the local type, the full name of the remote proxy client,
 * and the service endpoint name. It also sets an override key. am_SetParentProperties runs the
 * shared setter first and assigns the key afterwards. The visual-model hooks branch on selection
 * state or record mode, but no branch does any work, so the base behaviour stands.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CommandBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.CommandViewModel
{
    public class CommandViewModel : AB_ViewModel<AB_CommandEntity>
    {
        /// <summary>
        /// The remote client is named by a string rather than a type, so the compiler does not
        /// catch a rename of that proxy class.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.CommandViewModel.ServiceProxy.CommandBPServiceContractClient";
            ap_DirectBPType = typeof(CommandBP);
            ap_RemoteBPServiceName = "CommandBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The key is assigned after the three business-process settings and is passed to the
            // base unchanged.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every selection case ends in a bare break, so this method leaves the visual model as the
        /// base set it.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_CommandEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoItemSelected:
                    break;
                case AB_SelectionState.SingleItemSelected:
                    break;
                case AB_SelectionState.MultipleItemsSelected:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_CommandEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.New:
                    break;
                case AB_RecordMode.Edit:
                    break;
                case AB_RecordMode.Copy:
                    break;
                case AB_RecordMode.View:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_CommandEntity CurrentEntity)
        {
        }

    }
}
