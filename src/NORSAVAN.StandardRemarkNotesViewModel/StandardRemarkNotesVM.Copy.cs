/*
 * Configures the view model for StandardRemarkNotesEntity records by naming the
 * StandardRemarkNotesBP business process, both as a direct type and as a remote proxy with a .svc
 * service. am_SetParentProperties sets only those names and no override key. The setup and
 * property-change overrides do nothing for any selection state or record mode. The data operations
 * in the BO Interface region each pass their input to the base implementation and return its
 * result unchanged.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesBusinessProcess;
using System.Collections;

namespace NORSAVAN.StandardRemarkNotesViewModel
{
    public class StandardRemarkNotesVM : AB_ViewModel<StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>
    {
        /// <summary>
        /// Names the proxy type, direct BP type and service file together so they are set in one
        /// step.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.StandardRemarkNotesBPServiceContractClient";
            this.ap_DirectBPType = typeof(NORSAVAN.StandardRemarkNotesBusinessProcess.StandardRemarkNotesBP);
            this.ap_RemoteBPServiceName = "StandardRemarkNotesBP.svc";
        }




        /// <summary>
        /// Unlike the two remark view models, ap_BPServiceOverrideKey is not assigned here.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        /// <summary>
        /// Nothing runs after the business-process object is set up.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every selection case breaks without change.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, StandardRemarkNotesEntity FocusedItem)
        {

            //Nothing defaulted in at this point, but in general you can do view setup, activation, deactivation of buttons
            //base on this state.

            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.InitialEmptySelection:
                    break;
                case AB_SelectionState.SingleSelection:
                    break;
                case AB_SelectionState.MultiSelection:
                    break;
            }

        }
        /// <summary>
        /// No record mode changes this view model.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, StandardRemarkNotesEntity CurrentDataContext)
        {

            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.CreateNewRecord:
                    break;
                case AB_RecordMode.DisplayRecord:
                    break;
                case AB_RecordMode.DisplayRecordForEdit:
                    break;
                case AB_RecordMode.PermDeleteRecord:
                    break;

            }
        }

        #region ViewModel Property Changed Overrides

        /// <summary>
        /// Entity property changes trigger nothing here.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs,string PropertyName, StandardRemarkNotesEntity CurrentEntity)
        {
        }
        #endregion

        #region BO Interface
        /// <summary>
        /// Calls base.am_Insert with the same arguments and returns its result as is; nothing here
        /// catches an exception, so one from the base call reaches the caller.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs LoR_ReturnArgs = base.am_Insert(InputArgs);

            return LoR_ReturnArgs;
        }

        /// <summary>
        /// Select is a straight pass-through to the base, like the other data calls in this region.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs LoR_ReturnArgs = base.am_Select(InputArgs);

            return LoR_ReturnArgs;
        }

        /// <summary>
        /// Fetch also forwards the input and returns the base result untouched.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            AB_FetchReturnArgs LoR_ReturnArgs = base.am_Fetch(InputArgs);

            return LoR_ReturnArgs;
        }

        /// <summary>
        /// Update changes nothing before or after the base call.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            AB_UpdateReturnArgs LoR_ReturnArgs = base.am_Update(InputArgs);

            return LoR_ReturnArgs;
        }

        /// <summary>
        /// Named am_Delete but takes and returns the perm-delete argument types; the base call does
        /// the removal.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            AB_PermDeleteReturnArgs loR_ReturnArgs = base.am_Delete(InputArgs);

            return loR_ReturnArgs;
        }
        #endregion

    }
}
