/*
 * Configures the view model for user security question entities. It fills properties inherited
 * from the base view model with three settings: the full name of the remote service client type,
 * the direct business process type, and the service file name. am_SetParentProperties applies
 * those shared settings first and then sets the override key. Content setup, property-change
 * handling and selection add nothing beyond the base behaviour. Detail setup locks UserId and
 * gives newly added records a fresh key.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.UserSecurityQuestionBusinessProcess;
using System;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.UserSecurityQuestionViewModel
{
    public class UserSecurityQuestionVM : AB_ViewModel<AB_UserSecurityQuestionEntity>
    {
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = @"NORSAVAN.UserSecurityQuestionViewModel.ServiceProxy.UserSecurityQuestionBPServiceContractClient";
            ap_DirectBPType = typeof(UserSecurityQuestionBP);

            ap_RemoteBPServiceName = @"UserSecurityQuestionBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            // This is assigned after RG_SetParentProperties, so the key is set only once the
            // shared settings are in place.
            ap_BPServiceOverrideKey = @"A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_UserSecurityQuestionEntity focusedItem)
        {
            // Every selection state has an empty case, so the visual model is left as the base
            // class set it.
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ab_SelectNoRecords:
                    break;
                case AB_SelectionState.ab_SelectOneRecord:
                    break;
                case AB_SelectionState.ab_SelectManyRecords:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_UserSecurityQuestionEntity currentDataContext)
        {
            // UserId is made read-only before the mode switch, so it holds for added, copied,
            // changed and deleted records alike.
            currentDataContext.am_GetPropertyModelObject(AB_UserSecurityQuestionEntity.UserIdProperty).ap_IsReadOnly = true;
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.ab_Add:
                    // A new record gets a fresh Guid as its key, and the change is accepted at
                    // once so that the generated key is part of the record's starting state.
                    currentDataContext.UserSecurityQuestionId = Guid.NewGuid();
                    currentDataContext.am_AcceptChanges();
                    break;

                case AB_RecordMode.ab_Copy:
                case AB_RecordMode.ab_Change:
                case AB_RecordMode.ab_Delete:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_UserSecurityQuestionEntity currentEntity)
        {
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // This only delegates, so the selection rules and the returned arguments are exactly
            // those of the base view model.
            return base.am_Select(inputArgs);
        }

    }
}
