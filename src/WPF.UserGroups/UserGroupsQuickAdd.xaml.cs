/*
 * Quick-add form for user groups, set up when am_SetParentProperties runs. It loads the XAML and
 * gives the base a new UserGroupsViewModel and the UserGroupsEntity type. It also turns on adding
 * through a process request with the command ID INSERT_FWGU, the insert counterpart of the
 * REMOVE_FWGU request that the user groups content window sends.
 */
#pragma warning disable CS1591
namespace WPF.UserGroups {
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.UserGroupsDataEntity;
    using NORSAVAN.UserGroupsViewModel;
    using NORSAVAN.UsersDataEntity;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// UserGroupsQuickAdd
    /// </summary>
    public partial class UserGroupsQuickAdd : AB_QuickAddBase {
        
        
        public UserGroupsQuickAdd() {
        }

        public UserGroupsQuickAdd(AB_ModuleEntity ModuleEntity, Type DetailType) : base(ModuleEntity, DetailType) {
        }

        protected override void am_SetParentProperties() {
            this.InitializeComponent();
            // These are the quick add items in the base which you must set
            this.ap_BaseViewModelController = new UserGroupsViewModel();
            this.ap_EntityType = typeof(UserGroupsEntity);

            // This flag and the command ID below go together. The ID names the request used when
            // adding a record.
            this.ap_UseProcessRequestToAddRecord = true;
            this.ap_ProcessRequestCommandID = "INSERT_FWGU";
        }
    }
}
#pragma warning restore CS1591
