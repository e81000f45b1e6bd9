/*
 * Configures the AB_ViewModel base for MExtEntity records. It names the MExtBP business process by
 * local type, remote proxy client name and service endpoint. Unlike the other view models here, it
 * sets no override key. Its one active rule is in detail setup: ReferenceType and ReferenceKey are
 * made read-only in every record mode, so the reference link of an entry cannot be edited through
 * the detail view.
 */
using NORSAVAN.MExtDataEntity;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.MExtViewModel
{
    public class MExtViewModel : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<NORSAVAN.MExtDataEntity.MExtEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.MExtViewModel.ServiceProxy.MExtBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.MExtBusinessProcess.MExtBP);
            ap_RemoteBPServiceName = "MExtBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // No ap_BPServiceOverrideKey is assigned, so the base keeps whatever value it holds
            // for that key.
            RG_SetParentProperties();
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// All three selection cases only break, so the content view keeps the base's setup.
        /// </summary>
        public override void am_SetUpVisualModelForContent(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, NORSAVAN.MExtDataEntity.MExtEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.NoItemSelected:
                    break;
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.SingleItemSelected:
                    break;
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.MultipleItemsSelected:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, NORSAVAN.MExtDataEntity.MExtEntity CurrentDataContext)
        {
            // These lines run before the switch, so they apply to New, Edit, Copy, View and any
            // other mode. Each lookup relies on the dictionary holding an entry under that
            // property's ap_PropertyName.
            InputArgs.ap_PropertyModelDictionary[MExtEntity.ReferenceTypeProperty.ap_PropertyName].ap_IsReadOnly = true;
            InputArgs.ap_PropertyModelDictionary[MExtEntity.ReferenceKeyProperty.ap_PropertyName].ap_IsReadOnly = true;

            // Every mode ends in a bare break. The read-only settings above are the only changes
            // this method makes.
            switch (InputArgs.ap_Mode)
            {
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.New:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Edit:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Copy:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.View:
                    break;
            }
        }

        /// <summary>
        /// Property changes on the current entity trigger no extra handling here.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, string PropertyName, NORSAVAN.MExtDataEntity.MExtEntity CurrentEntity)
        {
        }
    }
}
