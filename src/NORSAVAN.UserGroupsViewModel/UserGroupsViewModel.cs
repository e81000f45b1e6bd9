/*
 * View model for user group records over UserGroupsEntity, adding one WPF dependency property,
 * ap_IsGroupPermissionsVisible. am_SetParentProperties sets how the business process is reached,
 * in the same way as the security question view model. Each time a detail view is set up, the
 * permissions flag is first cleared and is then set only when editing inside the
 * SecurityGroupsEdit module. A new record created in the SecurityUserAdmin module also gets its
 * group type preset.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsBusinessProcess;
using System.Collections;
using NORSAVAN.AcceleratorShared;

 

namespace NORSAVAN.UserGroupsViewModel
{
    public class UserGroupsViewModel : AB_ViewModel<UserGroupsEntity>
    {
        /// <summary>
        /// Registered with a default of false, so the flag reads false until the detail setup turns
        /// it on.
        /// </summary>
        public static readonly DependencyProperty ap_IsGroupPermissionsVisibleProperty =
            DependencyProperty.Register("ap_IsGroupPermissionsVisible", typeof(Boolean), typeof(UserGroupsViewModel), new PropertyMetadata(false));

 

        /// <summary>
        /// Gets or sets a value indicating whether the group permissions are visible.
        /// </summary>
        public bool ap_IsGroupPermissionsVisible
        {
            // Reads and writes go through the WPF dependency property store rather than a backing
            // field, so bindings see each change made by the setter.
            get { return (bool)GetValue(ap_IsGroupPermissionsVisibleProperty); }
            set { SetValue(ap_IsGroupPermissionsVisibleProperty, value); }
        }

        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.UserGroupsViewModel.ServiceProxy.UserGroupsBPServiceContractClient";
            ap_DirectBPType = typeof(UserGroupsBP);
            ap_RemoteBPServiceName = "UserGroupsBP.svc";
        }

        /// <summary>
        /// Called when [set parent properties].
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Set after RG_SetParentProperties, using the same key value as the security question
            // view model.
            this.ap_BPServiceOverrideKey = "A4DNBP";

 

        }

        protected override void am_OnBPObjectInitialized()
        {
        }
        /// <summary>
        /// Called when [set up visual model for content].
        /// </summary>
        /// <param name="InputArgs">The input args.</param>
        /// <param name="CurrentSelectedItems">The current selected items.</param>
        /// <param name="FocusedItem">The focused item.</param>

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, UserGroupsEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NONE_SELECTED:
                    break;

                case AB_SelectionState.ONLY_ONE_SELECTED:
                    break;

                case AB_SelectionState.TWO_OR_MORE_SELECTED:
                    break;
            }
        }

        /// <summary>
        /// Called when [set up visual model for detail].
        /// </summary>
        /// <param name="InputArgs">The input args.</param>
        /// <param name="CurrentDataContext">The current data context.</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, UserGroupsEntity CurrentDataContext)
        {
            // Cleared on every call, so a true left over from an earlier EDIT in
            // SecurityGroupsEdit cannot carry into NEW, DETAIL or DELETE.
            ap_IsGroupPermissionsVisible = false;
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.NEW:                   
                    // For example, a NEW record opened in SecurityUserAdmin gets GroupType "UGR",
                    // the enum member's name as returned by ToString. In any other module, or when
                    // ap_ModuleEntity is null, the group type is left as it was.
                    if (ap_ModuleEntity != null && ap_ModuleEntity.IsModule(SharedEnums.Modules.SecurityUserAdmin))
                        
                    {
                        if (CurrentDataContext != null) CurrentDataContext.GroupType = UserGroupsEntity.GroupTypes.UGR.ToString();
                        // Accepting changes after the preset makes GroupType part of the accepted
                        // state. Both steps are skipped when CurrentDataContext is null.
                        if (CurrentDataContext != null) CurrentDataContext.am_AcceptChanges();
                    }
                    break;
                case AB_RecordMode.DETAIL:
                case AB_RecordMode.DELETE:
                    break;
                case AB_RecordMode.EDIT:
                    // Only EDIT inside SecurityGroupsEdit shows group permissions; EDIT in any
                    // other module keeps the false set at the top of the method.
                    if (ap_ModuleEntity != null && ap_ModuleEntity.IsModule(SharedEnums.Modules.SecurityGroupsEdit))
                        ap_IsGroupPermissionsVisible = true;
                    break;
            }
        }
        #region override event
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, UserGroupsEntity CurrentEntity)
        {

        }
        #endregion
    }

 

}
