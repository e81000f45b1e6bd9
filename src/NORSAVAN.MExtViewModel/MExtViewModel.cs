using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using NORSAVAN.MExtDataEntity;

namespace NORSAVAN.MExtViewModel
{
    public class MExtViewModel : AB_ViewModel<MExtEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.MExtViewModel.ServiceProxy.MExtBPServiceContractClient";
            ap_DirectBPType = typeof(global::NORSAVAN.MExtBusinessProcess.MExtBP);
            ap_RemoteBPServiceName = "MExtBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Hook Method: Gets called once the BPObject has been initialized. This Method can be used to initialize BP Object
        /// related properties, which are otherwise not available. This method is called both in Direct Connect and remote BP
        /// object instantiation mode.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
            
        }
      
        /// <summary>
        /// Hook Method: Invoked everytime the Selection State of the UI gets changed between None, Single Or Multiple
        /// </summary>
        /// <param name="InputArgs">AB_VisualModelInitArgs Instance</param>
        /// <param name="CurrentSelectedItems">List of selected Items in the UI. This list is always empty in 'None' Selection State</param>
        /// <param name="FocusedItem">Entity which holds the content row which is selected in the UI</param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, MExtEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multiple:
                    break;
            }
        }

        /// <summary>
        /// Hook Method: Gets invoked when the detail view is set up for the current RecordMode.
        /// </summary>
        /// <param name="InputArgs">AB_VisualModelInitArgs Instance</param>
        /// <param name="CurrentDataContext">Line Item entity which holds the details of detail context row for which the UI calls this method</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, MExtEntity CurrentDataContext)
        {

            #region Common Code for ReadOnly Properties

            InputArgs.ap_PropertyModelDictionary[MExtEntity.ReferenceTypeProperty.ap_PropertyName].ap_IsReadOnly = true;
            InputArgs.ap_PropertyModelDictionary[MExtEntity.ReferenceKeyProperty.ap_PropertyName].ap_IsReadOnly = true;
            #endregion


            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Create:
                    break;
                case AB_RecordMode.UpdateContent:
                    break;
                case AB_RecordMode.ReadContent:
                    break;
                case AB_RecordMode.EditContent:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, MExtEntity CurrentEntity)
        {

        }

    }
}
