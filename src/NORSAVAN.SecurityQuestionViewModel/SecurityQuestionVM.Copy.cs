/*
 * View model for security question records, built on AB_ViewModel over AB_SecurityQuestionEntity.
 * The am_SetParentProperties override fills in how the business process is reached: a remote
 * client type name and a service name, a direct business-process type, and a service override key.
 * When a detail view is set up for a new record, a fresh Guid becomes the record's id. The other
 * record modes and all selection states leave the view unchanged.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;
using System.Collections;
using NORSAVAN.SecurityQuestionBusinessProcess;

 

namespace NORSAVAN.SecurityQuestionViewModel
{
    public class SecurityQuestionVM : AB_ViewModel<AB_SecurityQuestionEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.SecurityQuestionViewModel.ServiceProxy.SecurityQuestionBPServiceContractClient";
            ap_DirectBPType = typeof(SecurityQuestionBP);
            ap_RemoteBPServiceName = "SecurityQuestionBP.svc";
        }
        /// <summary>
        /// RG_SetParentProperties runs first and the override key is set afterwards, so one call
        /// assigns all four business-process settings.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

 

        protected override void am_OnBPObjectInitialized()
        {
        }

 

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_SecurityQuestionEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NONE_SELECTED:
                    break;

 

                case AB_SelectionState.ONLY_ONE_SELECTED:
                    break;

 

                case AB_SelectionState.TWO_OR_MORE_SELECTED:
                    break;
            }
        }

 

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_SecurityQuestionEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.NEW:
                    // Each new record gets its id here rather than from user input.
                    // am_AcceptChanges is called right after the assignment, so the generated id
                    // is included in what that call accepts.
                    currentDataContext.SecurityQuestionId = Guid.NewGuid();
                    currentDataContext.am_AcceptChanges();
                    break;
                case AB_RecordMode.DETAIL:
                case AB_RecordMode.EDIT:
                case AB_RecordMode.DELETE:
                    break;
            }
        }
        #region override event
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_SecurityQuestionEntity currentEntity)
        {
            
        }
        #endregion
    }

 

}
