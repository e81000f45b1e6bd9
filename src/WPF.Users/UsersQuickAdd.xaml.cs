using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.Windows.Controls;

namespace WPF.Users
{
    /// <summary>
    /// Interaction logic for UsersQuickAdd.xaml
    /// </summary>
    public partial class UsersQuickAdd : AB_QuickAddBase
    {
        /// <summary>
        /// The no-arg constructor needed to instantiate this control if put on XAML markups.
        /// </summary>
        public UsersQuickAdd()
        {
        }

        /// <summary>
        /// Needed to instantiate this control in code to be attached to a window.  This is the public constructor used by the
        /// NORSAVAN.Framework to launch this quick add control during runtime.
        /// </summary>
        /// <param name="ModuleEntity">Module Entity</param>
        /// <param name="DetailType"></param>
        public UsersQuickAdd(AB_ModuleEntity ModuleEntity, System.Type DetailType)
            : base(ModuleEntity, DetailType)
        {
        }
        /// <summary>
        /// This controller will be responsible for committing the new entity to the database.  It is similar to the DetailViewModel sitting behind a Detail UserControl.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            this.ap_BaseViewModelController = new UsersViewModel(); //Can pass in the already-instantiated ViewModelController on the current Window instead.
            this.ap_EntityType = typeof(UsersEntity);
            this.ap_UseProcessRequestToAddRecord = true;
            this.ap_ProcessRequestCommandID = "INSERT_FWGU";
            this.UserDropdown.SetUserFullNameDisplayMemberPath();
        }

        private void UsersDropDown_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var selectedItem = this.UserDropdown.ap_CurrentSelectedEntity as UsersEntity;
            var toFillInEntity = this.ap_CurrentEntity as UsersEntity;
            if (selectedItem != null && toFillInEntity != null)
            {
                toFillInEntity.UserID = selectedItem.UserID;
            }
        }

        private void UsersDropDown_ae_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var selectedItem = this.UserDropdown.ap_CurrentSelectedEntity as UsersEntity;
            var toFillInEntity = this.ap_CurrentEntity as UsersEntity;
            if (selectedItem != null && toFillInEntity != null)
            {
                toFillInEntity.UserID = selectedItem.UserID;
            }
        }
        protected override bool am_ValidateCurrentEntity()
        {
            if (this.ap_CurrentEntity is UsersEntity)
            {
                var currentEntity = (UsersEntity)this.ap_CurrentEntity;
                if (currentEntity.UserIDID != null && currentEntity.UserIDID != 0)
                    return true;
            }
            this.am_ShowMessagesForFailedValidation(new List<AB_Message> { new AB_Message(MessageResource.SelectUser) }, false);
            return false;
        }
    }
}
