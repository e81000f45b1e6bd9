/*
 * Customer view model over CustomerEntity records, built on the generic AB_ViewModel base. Its
 * only active behaviour is binding the view model directly to the CustomerBP business process type
 * when the base asks it to set parent properties. The other overrides receive a selection state, a
 * record mode or a changed property name, and take no action for any value.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.CustomerDataEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.CustomerViewModel
{
    /// <summary>
    /// The type argument CustomerEntity fixes the entity type passed in as focusedItem,
    /// currentDataContext and currentEntity in the overrides below.
    /// </summary>
    public class CustomerVM : AB_ViewModel<CustomerEntity>
    {
        #region Overrides
        /// <summary>
        /// Private helper that does the real work for am_SetParentProperties; it stores the Type
        /// object of CustomerBP, not an instance of it.
        /// </summary>
        void RG_SetParentProperties()
        {
            #region Set the direct BP Type
            // Assume if a specific BP type is not being defined
            // this ViewModel has already assume the BP of its parent in the bridge
            ap_DirectBPType = typeof(CustomerBusinessProcess.CustomerBP);
            #endregion
        }

        /// <summary>
        /// Delegating to RG_SetParentProperties means ap_DirectBPType is assigned whenever the base
        /// class runs this step.
        /// </summary>
        protected override void am_SetParentProperties()
        {
           // DesignerField_a0QnBeDc1E2Y6Fw7SvA9Uw_Begin:am_SetParentProperties
            RG_SetParentProperties();
           // DesignerField_a0QnBeDc1E2Y6Fw7SvA9Uw_End
            
        }
        /// <summary>
        /// Runs after the business process object is initialized; the body is empty and does not
        /// call the base implementation.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
       		//DesignerField_JMttNeBMt02Vm1yX92Jnyg_Begin:am_OnBPObjectInitialized
			//DesignerField_JMttNeBMt02Vm1yX92Jnyg_End

        }
        //Set up visual model value of WrapperEntity class here
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, System.Collections.IList currentSelectedItems, CustomerEntity focusedItem)
        {
            // Branches on the selection state carried in inputArgs; no branch reads
            // currentSelectedItems or focusedItem.
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Focused:// DesignerField_sukXdb9jsEyApLL7Y6x9uw_Begin:am_SetUpVisualModelForContent --FocusedState
                //DesignerField_sukXdb9jsEyApLL7Y6x9uw_End
                    break;
                case AB_SelectionState.Unselected://DesignerField_Ev8ZQFiSnUSmfH4fQNcekA_Begin:am_SetUpVisualModelForContent--UnselectedState
                //DesignerField_Ev8ZQFiSnUSmfH4fQNcekA_End
                    break;
                case AB_SelectionState.Selected:// DesignerField_CRwJOZFqqESmfH4fQNcekA_Begin:am_SetUpVisualModelForContent--SelectedState
                    //DesignerField_CRwJOZFqqESmfH4fQNcekA_End
                    break;
                // Any selection state besides the three listed ends here with no change.
                default:
                    break;
            }
        }
        //Set up visual model value of EditEntity class here
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, CustomerEntity currentDataContext)
        {
            // Branches on record mode for the detail view; View, New, Edit and Delete each end in
            // break without touching currentDataContext.
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.View://DesignerField_IWugRdWg1kSi11spS53PBA_Begin:am_SetUpVisualModelForDetail--View
                	//DesignerField_IWugRdWg1kSi11spS53PBA_End
                    break;
                case AB_RecordMode.New://DesignerField_C_EfMdc41U2UGGfzj1SJPw_Begin:am_SetUpVisualModelForDetail--New
                	//DesignerField_C_EfMdc41U2UGGfzj1SJPw_End
                    break;
                case AB_RecordMode.Edit:// DesignerField_i4clU9c43kuGV46llL_cDQ_Begin:am_SetUpVisualModelForDetail--Edit
                	//DesignerField_i4clU9c43kuGV46llL_cDQ_End
                    break;
                case AB_RecordMode.Delete:// DesignerField_AIj0w9c42E-yeluxuy5L_Q_Begin:am_SetUpVisualModelForDetail--Delete
                	//DesignerField_AIj0w9c42E-yeluxuy5L_Q_End
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Receives the name of each changed property of the current entity; the body is empty and
        /// does not call the base implementation, so nothing here reacts to property changes.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged
            (AB_VisualModelInitArgs inputArgs, string propertyName, CustomerEntity currentEntity)
        {
            //DesignerField_oT1rKNW8A0KkEmr4ANZNhw_Begin:am_OnCurrentEntityPropertyChanged
			//DesignerField_oT1rKNW8A0KkEmr4ANZNhw_End
        }
        #endregion
    }
}
