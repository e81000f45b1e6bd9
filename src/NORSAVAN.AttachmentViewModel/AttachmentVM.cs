/*
 * Attachment view model that tells the base view model how to reach its business process:
 * remotely, through a service client named by full type name and a .svc endpoint, or directly,
 * through the business process type, with an override key added afterwards. Insert, select, fetch
 * and update pass straight to the base implementation. Delete does not go through the base; it
 * hands the entity to a framework view model's document removal. The visual-model setup hooks
 * switch on selection state and record mode but take no action in any case.
 */
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace NORSAVAN.AttachmentViewModel
{
    public class AttachmentVM: AB_ViewModel<AB_AttachmentEntity>
    {
        #region Properties
        #endregion
        #region Methods
        #region Initialization-related
        private void RG_SetParentProperties()
        {

            // The remote client is named only by its full type name as a string, while the direct
            // process is given as a Type, so renaming the proxy class needs this string changed by
            // hand.
            ap_RemoteBPTypeFullName = "NORSAVAN.AttachmentViewModel.ServiceProxy.AttachmentBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.AttachmentBusinessProcess.AttachmentBP);
            ap_RemoteBPServiceName = "AttachmentBP.svc";
        }
        /// <summary>
        /// Shared business-process settings are applied first, then the override key, so the key is
        /// set after the shared settings.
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
        /// Every selection state is matched but each case is empty, so the visual model is left as
        /// the base set it up.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_AttachmentEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NONE_SELECTED:
                    break;
                case AB_SelectionState.SINGLE_SELECTED:
                    break;
                case AB_SelectionState.MULTIPLE_SELECTED:
                    break;
            }
        }

        /// <summary>
        /// All four record modes are matched with empty cases, so the detail visual model keeps its
        /// base setup.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_AttachmentEntity CurrentDataContext)
        {
            switch(InputArgs.ap_Mode)
            {
                case AB_RecordMode.MODE_INSERT:
                    break;
                case AB_RecordMode.MODE_UPDATE:
                    break;
                case AB_RecordMode.MODE_VIEW:
                    break;
                case AB_RecordMode.MODE_FIND:
                    break;
            }
        }
        #endregion
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_AttachmentEntity CurrentEntity)
        {
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            return base.am_Fetch(InputArgs);
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        /// <summary>
        /// Deletion bypasses the base and uses a new framework view model created for this call;
        /// the input entity is cast with as, so an entity that is not an attachment reaches
        /// RemoveDocument as null.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            return new AB_FrameworkViewModel().RemoveDocument(inputArgs.ap_InputEntity as AB_AttachmentEntity);
        }
        #endregion

    }
}
