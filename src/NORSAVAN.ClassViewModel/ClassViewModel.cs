using System;
using System.Collections.Generic;
using System.Collections;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassBusinessProcess;

namespace NORSAVAN.ClassViewModel
{
    public class ClassViewModel : AB_ViewModel<ClassEntity>
    {
        #region Common Methods

        private void RG_SetParentProperties()
        {
            //Seting Parent Properties
            ap_RemoteBPTypeFullName = "NORSAVAN.ClassViewModel.ServiceProxy.ClassBPServiceContractClient";
            ap_DirectBPType = typeof(ClassBP);
            ap_RemoteBPServiceName = "ClassBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }
        
        #endregion

        /// <summary>
        /// Called when BPObject - this objected of BusinessProcess - is registerd with the
        /// View Model
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        #region Overrided Methods
        /// <summary>
        /// Sets up default writable properties on developer defined visual model class
        /// This initilalzie the defalut values
        /// States are relative to a grid
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
                                                           IList CurrentSelectedItems,
                                                           ClassEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ap_None:
                    // Set defalut visual state for no record
                    break;
                case AB_SelectionState.ap_SingleSelect:
                    // Set default values for on record is on focus
                    // or in newmode
                    break;
                case AB_SelectionState.ap_MultiSelect:
                    // Set default values for more than one record
                    // are selected on the grid
                    break;
            }
        }

        /// <summary>
        /// Sets up default writable properties on developer defined visual model class
        /// This initilalzie the defalut values
        /// States are relative to a form
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
                                                          ClassEntity CurrentDataContext)

        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ap_BrowseMode:
                    // Set visual state in Browse mode
                    break;

                case AB_RecordMode.ap_EditMode:
                    // Set visual state in Edit mode
                    break;

                case AB_RecordMode.ap_NewMode:
                    // Set visual state in New mode
                    break;

                case AB_RecordMode.ap_DeleteMode:
                    // Set visual state in Delete mode
                    break;
                default:
                    break;
            }
        }
    
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, 
                                                                  String PropertyName, 
                                                                  ClassEntity CurrentEntity)
        {

        }

        #endregion    
    }
}
