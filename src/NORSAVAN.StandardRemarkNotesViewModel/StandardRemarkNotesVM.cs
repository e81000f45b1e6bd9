//Template Version:1.0 - BOT IO Layer - Main UI

using System;
using System.Collections.Generic;
using System.Collections;
using NORSAVAN.StandardRemarkNotesBusinessProcess;
using NORSAVAN.StandardRemarkNotesDataEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.StandardRemarkNotesViewModel
{
    /// <summary>
    /// View model defines the characteristics of the UI for the corresponding data entity :StandardRemarkNotesEntity.
    /// </summary>
    public class StandardRemarkNotesVM : AB_ViewModel<StandardRemarkNotesEntity>
    {

        private void RG_SetParentProperties()
        {

            //Set the service configuration to whether we will use a real service or a direct business process
            base.ap_RemoteBPTypeFullName = "NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.StandardRemarkNotesBPServiceContractClient";
            base.ap_DirectBPType = typeof(NORSAVAN.StandardRemarkNotesBusinessProcess.StandardRemarkNotesBP);
            base.ap_RemoteBPServiceName = "StandardRemarkNotesBP.svc";
        }

        protected  override void am_SetParentProperties()
        {
 	        RG_SetParentProperties();
        }
        /// <summary>
        /// This method will be part of the base and must be implemented by all the child entities
        /// In this method the developer can declare all the dependent business process's input variables which are locally specific to the viewmodel
        /// These would only be of the nature of business process which are either lookups or reports and not actually part of this business process
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }


        /// <summary>
        /// This method will be part of the base and must be implemented by all the child entities
        /// In this method the developer defines all the input output variable bindings
        /// of this entity(StandardRemarkNotesEntity) to other visual elements bound to the UI outside
        /// </summary> 
        /// <param name="InputArgs"> Input Args which specify the role in which the view model is being used which one of
        /// Choose an entry,View Details, Details Edit, Details Create.
        /// </param>
        /// <param name="CurrentSelectedItems">The current selected records in the rearch result</param>
        /// <param name="FocusedItem">The current selected record record in the detail view </param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, StandardRemarkNotesEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.SingleSelectionInitial:

                    break;
                case AB_SelectionState.MultiSelection:

                    break;
                case AB_SelectionState.SingleSelection:

                    break;
            }
        }

        /// <summary>
        /// Implementation for the detail view. This method will be part of the base and must be implemented by all the child entities
        /// In this method the developer defines all the input output variable bindings
        /// of this entity(StandardRemarkNotesEntity) to other visual elements bound to the UI outside
        /// </summary> 
        /// <param name="InputArgs"> Input Args which specify the role in which the view model is being used which one of
        /// View Details, details Edit, details Create.
        /// </param>
        /// <param name="CurrentDataContext">The current record available in the Detail view</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, StandardRemarkNotesEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                //Specific piece of code for detail view mode selected
                case AB_RecordMode.Select:


                    break;
                //Specific piece of code for detail edit mode selected
                case AB_RecordMode.Modify:

                    break;

                //Specific piece of code for detail create mode selected.
                case AB_RecordMode.Create:


                    break;

                //Specific piece of code for detail delete mode selected.
                case AB_RecordMode.Delete:


                    break;

            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, StandardRemarkNotesEntity CurrentEntity)
        {

        }
        #region Process Request methods

        /// <summary>
        /// Refer to AB_ViewModel class
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        /// <summary>
        /// Refer to AB_ViewModel class
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {

            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// Refer to AB_ViewModel class
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {

            return base.am_Fetch(InputArgs);
        }

        /// <summary>
        /// Refer to AB_ViewModel class
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {

            return base.am_Update(InputArgs);

        }

        /// <summary>
        /// Refer to AB_ViewModel class
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {

            return base.am_Delete(InputArgs);
        }



        #endregion

    }
}
