/*
 * Gives the base view model two ways to reach the AssignmentRef business process: an in-process
 * AssignmentRefBP or the service client proxy. It then makes four command-bar fields on the
 * focused entity read-only. It also adds a command-bar copy operation that goes through whichever
 * business process object is active, chosen by ap_BPIsService.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;


using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefViewModel.ServiceProxy;

namespace NORSAVAN.AssignmentRefViewModel
{
    public class AssignmentRefViewModel : AB_ViewModel<AssignmentRefEntity>
    {

     
        #region 1 : 1 Modification methods

        /// <summary>
        /// Registers both routes to the business process: the full type name of the service client,
        /// the direct BP type and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            base.ap_RemoteBPTypeFullName = "NORSAVAN.AssignmentRefViewModel.ServiceProxy.AssignmentRefBPServiceContractClient";
            base.ap_DirectBPType = typeof(AssignmentRefBP);
            base.ap_RemoteBPServiceName = "AssignmentRefBP.svc";
        }
        protected override void am_SetParentProperties()
         {

            RG_SetParentProperties();

            // Assigned after the shared properties have been registered.
            base.ap_BPServiceOverrideKey = "A4DNBP";


        }
        #endregion 1 : 1 Modification methods

        /// <summary>
        /// Left empty, so nothing extra runs once the BP object is initialized.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }
        #region am_OnCurrentEntityPropertyChanged Extend Members

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AssignmentRefEntity CurrentEntity)
        {
        }

        #endregion am_OnCurrentEntityPropertyChanged Extend Members


        #region Visual Model Set Up

        #region Extend Members for Set Up Visual Model

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AssignmentRefEntity FocusedItem)
        {

            // Indexes the property models by property name, so FocusedItem must not be null. These
            // four fields become read-only in every selection state, because the switch below
            // takes no action for any case.
            FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarNameProperty.ap_PropertyName].ap_IsReadOnly = true;
            FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarNumberProperty.ap_PropertyName].ap_IsReadOnly = true;
            FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarDescriptionProperty.ap_PropertyName].ap_IsReadOnly = true;
            FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName].ap_IsReadOnly = true;

            switch (InputArgs.ap_SelectionState)
                {

                    case AB_SelectionState.One:
                    break;

                    case AB_SelectionState.Multiple:
                    break;

                case AB_SelectionState.None:
                    break;

            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AssignmentRefEntity CurrentDataContext)
        {

               // No record mode (Add, Copy, Edit or View) changes the detail setup.
               switch (InputArgs.ap_Mode)
                {
                    case AB_RecordMode.Add:
                    break;
                
                    case AB_RecordMode.Copy:
                    break;

                    case AB_RecordMode.Edit:
                    break;

                    case AB_RecordMode.View:
                    break;
            }
          

        }
        #endregion Extend Members for Set Up Visual Model

        #endregion Visual Model Set Up

        #region Command Handling Extended Methods

        /// <summary>
        /// Reorders the arguments for AB_CommandState, which takes visible, checked and enabled.
        /// For example, _SetCommandState("Save", false) builds ("Save", true, false, false).
        /// </summary>
        public void _SetCommandState(string command, bool isEnabled, bool isVisible = true, bool isChecked = false)
        {
            am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
        }

        #endregion Command Handling Extended Methods

        public bool am_CopyCommandBars(string FromReferenceType, int FromRefNumber, string ToReferenceType, int ToRefNumber, bool CreateCommandBars = false)
        {
            // When not running as a service, ap_BPObject is cast with `as`. If it is some other
            // type, the cast gives null and the call throws NullReferenceException.
            if (!ap_BPIsService)
            {
                return (ap_BPObject as AssignmentRefBP).am_CopyCommandBars(FromReferenceType, FromRefNumber, ToReferenceType, ToRefNumber, CreateCommandBars);
            }

            // CreateCommandBars is passed as the proxy's createNewCommandBars, and the bool comes
            // back from the service call.
            return (ap_BPObject as AssignmentRefBPServiceContractClient).am_CopyCommandBars(FromReferenceType, FromRefNumber, ToReferenceType, ToRefNumber, CreateCommandBars);
        }
    }
}
