/*
 * View model for workflow instance records that tells its base class which business process type
 * and remote service to use, then applies form rules. When a record is added, the namespace field
 * is hidden and the initiation time and initiator are stamped. While adding, changes to the
 * default priority or status are copied into the live fields. In any mode, changing the assignee
 * records the current user as the assigner. The selection-state hook leaves every case empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;

using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel
{
    public class WF_WorkflowInstanceVM : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<WF_WorkflowInstanceEntity>
    {
        #region Custom methods
        void RG_SetParentProperties()
        {
            // The string matches the namespace and name of the generated client class in
            // ServiceProxy, so renaming or moving that class means editing this text too.
            this.ap_RemoteBPTypeFullName = "OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel.ServiceProxy.WF_WorkflowInstanceBPServiceContractClient";

            this.ap_DirectBPType = typeof(OBMERA.WF.NORSAVAN.WF_WorkflowInstanceBusinessProcess.WF_WorkflowInstanceBP);

            this.ap_RemoteBPServiceName = "WF_WorkflowInstanceBP.svc";
        }
        /// <summary>
        /// Runs the shared setup first, then adds the override key on top of it.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }
        #endregion

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs,
            IList currentSelectedItems, WF_WorkflowInstanceEntity focusedItem)
        {

            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:
                    break;
                case AB_SelectionState.SingleItem:
                    break;
                case AB_SelectionState.MultipleItems:
                    break;
            }  // end Switch

        } //end am_SetUpVisualModelForContent

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs,
                                          WF_WorkflowInstanceEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.Add:
                    // In Add mode the namespace field is hidden, so a new record gets no namespace
                    // typed in on this form.
                    inputArgs.ap_PropertyModelDictionary[WF_WorkflowInstanceEntity.WorkflowNamespaceProperty.ap_PropertyName].ap_Visibility = Visibility.Collapsed;

                    // DateTime.Now gives local machine time, not UTC.
                    currentDataContext.InitiatedDateTime = DateTime.Now;
                    currentDataContext.Initiator = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
                    break;
                case AB_RecordMode.Edit:
                case AB_RecordMode.Delete:
                case AB_RecordMode.View:
                    break;   
            }  // end switch
        } // end am_SetUpVisualModelForDetail

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs,
                                      string propertyName, WF_WorkflowInstanceEntity currentEntity)
        {


            // Defaults flow into the live fields only while adding. For example, changing
            // DefaultPriority in Edit mode leaves Priority as it was.
            if (currentEntity.ap_RecordMode == AB_RecordMode.Add)
            {
                if (propertyName == WF_WorkflowInstanceEntity.DefaultPriorityProperty.ap_PropertyName)
                {
                    currentEntity.Priority = currentEntity.DefaultPriority;
                }

                if (propertyName == WF_WorkflowInstanceEntity.DefaultStatusProperty.ap_PropertyName)
                {
                    currentEntity.Status = currentEntity.DefaultStatus;
                }
            }  // end if

            // This check sits outside the Add block, so reassigning a record in any mode
            // overwrites AssignedBy with the current user.
            if (propertyName == WF_WorkflowInstanceEntity.AssignedToProperty.ap_PropertyName)
            {
                currentEntity.AssignedBy = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
            }
        }

        #region Custom methods

        #region Constructors

        public WF_WorkflowInstanceVM()
            : base()
        { }


        #endregion   // end 1. Constructors

        #endregion // end Custom methods

    }  // end WF_WorkflowInstanceVM
} // end namespace
