/*
 * View model for RemarkNotesEntity built on AB_ViewModel. Its one active step names the remote
 * proxy type, the in-process business-process type and the service file name in three base-class
 * properties, through am_SetParentProperties. The visual-model hooks only branch on state with
 * empty cases, and the data operations pass their arguments to the base class unchanged.
 */
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkNotesDataEntity;

namespace NORSAVAN.RemarkNotesViewModel
{
    public class RemarkNotesVM : AB_ViewModel<RemarkNotesEntity>
    {
        void RG_SetParentProperties()
        {
            // Plain string that must match the full name of RemarkNotesBPServiceContractClient in
            // the ServiceProxy namespace; renaming that class or namespace is not caught by the
            // compiler.
            ap_RemoteBPTypeFullName = "NORSAVAN.RemarkNotesViewModel.ServiceProxy.RemarkNotesBPServiceContractClient";
            // Unlike the string above, typeof is checked at compile time, so a rename of
            // RemarkNotesBP breaks the build instead of failing later.
            ap_DirectBPType = typeof(NORSAVAN.RemarkNotesBusinessProcess.RemarkNotesBP);
            ap_RemoteBPServiceName = "RemarkNotesBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnBPObjectInitialized()
        {
           
        }

        /// <summary>
        /// Each selection-state case is empty, and any state not listed falls through the switch,
        /// so no state-specific setup happens here.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, RemarkNotesEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.New:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multiple:
                    break;
            }
            
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkNotesEntity CurrentDataContext)
        {
           
            // Same pattern for record mode: New, Edit, Copy and View each do nothing yet, and
            // other modes skip the switch.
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, RemarkNotesEntity CurrentEntity)
        {
            
        }

        /// <summary>
        /// This override and the ones below return the base result for the same input, leaving room
        /// for entity-specific handling before or after the call.
        /// </summary>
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

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
       
            return base.am_Delete(InputArgs);
        }

     
    }
}
