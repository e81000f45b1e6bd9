/*
 * View model for attachment entities, built on a framework base class. am_SetParentProperties
 * tells the base how to reach the attachment business process: by a remote client type name and
 * service file name, or by a direct in-process type, plus an override key. Insert, Select, Fetch
 * and Update pass straight to the base. Delete instead hands the entity to a new
 * AB_FrameworkViewModel's RemoveDocument. The visual-model and property-change hooks take no
 * action.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using BusinessProcess = NORSAVAN.AttachmentBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
namespace NORSAVAN.AttachmentViewModel
{
    public class AttachmentVM : AB_ViewModel<AB_AttachmentEntity>
    {
       
        #region Framework Hookups
        private void RG_SetParentProperties()
        {
            // This string is the full name of the generated client class in the ServiceProxy
            // namespace, so it must be kept in step with that class's namespace and name.
            ap_RemoteBPTypeFullName = "NORSAVAN.AttachmentViewModel.ServiceProxy.AttachmentBPServiceContractClient";
            ap_DirectBPType = typeof(BusinessProcess.AttachmentBP);
            ap_RemoteBPServiceName = "AttachmentBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // Sets the three business-process properties first, then adds the override key.
            this.RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
           
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_AttachmentEntity FocusedItem)
        {
            AB_SelectionState zl_SelectionState = InputArgs.ap_SelectionState;
            // Every case breaks with no action. Selection states outside these three fall through
            // the same way.
            switch (zl_SelectionState)
            {
                case AB_SelectionState.Unselect:
                    break;
                case AB_SelectionState.SingleSelect:
                    break;
                case AB_SelectionState.MultipleSelect:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_AttachmentEntity CurrentDataContext)
        {
            AB_RecordMode zl_Mode = InputArgs.ap_Mode;
            // As with selection state, each record mode is matched and no mode changes anything.
            switch (zl_Mode)
            {
                case AB_RecordMode.Edit:
                    break;
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.Add:
                    break;
                case AB_RecordMode.Copy:
                    break;
            }
        }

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

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            // If the input entity is not an AB_AttachmentEntity, the as cast yields null, and that
            // null is passed on to RemoveDocument.
            var zl_InputEntity = inputArgs.ap_InputEntity as AB_AttachmentEntity;

            // Delete does not call base.am_Delete and creates a fresh AB_FrameworkViewModel on
            // each call.
            AB_FrameworkViewModel zl_FrameworkViewModel = new AB_FrameworkViewModel();
            return zl_FrameworkViewModel.RemoveDocument(zl_InputEntity);
        }
        #endregion
    }

}
