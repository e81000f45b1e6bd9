/*
 * A view model for user group records that tells its AB_ViewModel base which business process to
 * use, either a remote service client named by type string plus a service file, or the in-process
 * UserGroupsBP type. It also adjusts the detail view by record mode through a bool dependency
 * property that defaults to false. In View mode under the user profile module, it stamps the
 * record's group type as User and then calls am_AcceptChanges on it. In Update mode under the
 * group profile module, it sets the property to true.
 */
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.UserGroupsBusinessProcess;
using NORSAVAN.UserGroupsDataEntity;
using System.Windows;

namespace NORSAVAN.UserGroupsViewModel
{
    public class UserGroupsViewModel : AB_ViewModel<UserGroupsEntity>
    {
        /// <summary>
        /// DepedencyProperty for Group Permission Visibility.
        /// </summary>
        public static readonly DependencyProperty ap_IsGroupPermissionsVisibleProperty = DependencyProperty.Register(
            "ap_IsGroupPermissionsVisible", typeof(bool), typeof(UserGroupsViewModel),
            new PropertyMetadata(false));

        /// <summary>
        /// Dependency Property to flag Group Permission Visibility
        /// </summary>
        public bool ap_IsGroupPermissionsVisible
        {
            get { return (bool)GetValue(ap_IsGroupPermissionsVisibleProperty); }
            set { SetValue(ap_IsGroupPermissionsVisibleProperty, value); }
        }

        private void RG_SetParentProperties()
        {
            // The type is given as text, not typeof, so this string must stay equal to the full
            // name of the generated client class in ServiceProxy, or resolving the remote type
            // will not find it.
            ap_RemoteBPTypeFullName = "NORSAVAN.UserGroupsViewModel.ServiceProxy.UserGroupsBPServiceContractClient";
            ap_DirectBPType = typeof (UserGroupsBP);
            ap_RemoteBPServiceName = "UserGroupsBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
            //Intentionally added. As of now nothing required.
        }

        #region AB_VisualModel Overrides

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
            IList CurrentSelectedItems, UserGroupsEntity FocusedItem)
        {
            // Every selection state breaks without work, so content setup currently leaves the
            // view unchanged.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.SingleSelect:
                    break;

                case AB_SelectionState.MultiSelect:
                    break;

                case AB_SelectionState.NonSelect:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
            UserGroupsEntity CurrentDataContext)
        {
            // Resetting first means a true value from an earlier Update call does not carry over
            // into View or any other mode.
            ap_IsGroupPermissionsVisible = false;

            // Modes other than View and Update match no case, so the flag stays false.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.View:
                    // A null module entity skips the block, and the record keeps its group type.
                    if (ap_ModuleEntity != null && ap_ModuleEntity.IsModule(SharedEnums.Modules.USRPROF))
                    {
                        if (CurrentDataContext != null)
                            CurrentDataContext.GroupType = UserGroupsEntity.GroupTypes.User.ToString();

                        if (CurrentDataContext != null) 
                            CurrentDataContext.am_AcceptChanges();
                    }
                    
                    break;

                case AB_RecordMode.Update:
                    if (ap_ModuleEntity != null && ap_ModuleEntity.IsModule(SharedEnums.Modules.GRPPROF))
                    {
                        ap_IsGroupPermissionsVisible = true;
                    }
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName,
            UserGroupsEntity CurrentEntity)
        {
            //Intentionally added. As of now nothing required.
        }

        #endregion
    }
}
