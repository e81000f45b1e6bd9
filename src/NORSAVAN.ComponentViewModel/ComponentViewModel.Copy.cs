/*
 * Configures the AB_ViewModel base for ComponentEntity records. It names ComponentBP by local
 * type, remote proxy client name and service endpoint, then sets an override key once those are in
 * place. The selection and record-mode hooks branch but do no work. am_Select and am_BatchInsert
 * are overridden only to call the base, so reads and batch inserts behave as in AB_ViewModel while
 * giving a place to add component-specific handling.
 */
using NORSAVAN.ComponentDataEntity;
using System.Collections;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ComponentBusinessProcess;
using System.Collections.Generic;

namespace NORSAVAN.ComponentViewModel
{
    public class ComponentViewModel : AB_ViewModel<ComponentEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.ComponentViewModel.ServiceProxy.ComponentBPServiceContractClient";
            ap_DirectBPType = typeof(ComponentBP);
            ap_RemoteBPServiceName = "ComponentBP.svc";
        }

        /// <summary>
        /// The override key is set after the shared settings, in the same order as the other view
        /// models that set one.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Each selection case only breaks, so the content view keeps the base's setup.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, ComponentEntity FocusedItem)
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

        /// <summary>
        /// New, Edit, Copy and View all fall through to a bare break, leaving detail setup to the
        /// base.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, ComponentEntity CurrentDataContext)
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, ComponentEntity CurrentEntity)
        {
        }
        /// <summary>
        /// This passes InputArgs straight to the base and returns its result unchanged.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }
        /// <summary>
        /// Batch inserts are handed to the base as they are, so any validation or grouping happens
        /// there.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            return base.am_BatchInsert(InputArgs);
        }
    }
}
