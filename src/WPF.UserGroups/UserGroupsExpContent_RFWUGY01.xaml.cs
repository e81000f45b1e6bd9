/*
 * Content window that lists user groups and runs its own confirm-and-delete flow for the REMOVE
 * command. Setup loads the XAML, names UserGroupsDetail as the detail type and UserGroupsQuickAdd
 * as the quick-add type, takes the view model from XAML resources and sets the field maps. On
 * REMOVE, _HandleRemove asks for confirmation and passes each chosen entity to _RemoveEntity,
 * which sends a REMOVE_FWGU process request through the window's view model. The list is refreshed
 * unless every attempted removal failed, and the failure messages from each request go to the
 * browser's message console.
 */
#pragma warning disable CS1591
namespace WPF.UserGroups {
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.AcceleratorShared.Properties;
    using NORSAVAN.UserGroupsDataEntity;
    using NORSAVAN.UserGroupsViewModel;
    using System.Windows;
    
    
    /// <summary>
    /// UserGroupsExpContent_RFWUGY01
    /// </summary>
    public partial class UserGroupsExpContent_RFWUGY01 : AB_ContentWindowBase {
        private NORSAVAN.UserGroupsViewModel.UserGroupsViewModel _ViewModel;
        
        static UserGroupsExpContent_RFWUGY01() {
            RG_StaticInit();
        }
        public UserGroupsExpContent_RFWUGY01(AB_VisualComponentInitializationArgs InitializationArgs) : 
                base(InitializationArgs) {
        }
        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserGroupsExpContent_RFWUGY01), Properties.Resources.Culture);
        }
        private void RG_SetParentProperties() {
            this.InitializeComponent();
            this.ap_MainDetailType = typeof(UserGroupsDetail);
            // This is the instance _RemoveEntity later uses for its requests. If the resource is
            // of another type, the as cast leaves it null.
            _ViewModel = this.FindResource("UserGroupsViewModel") as UserGroupsViewModel;
            this.ap_ViewModel = _ViewModel;
            this.ap_DataMaps = new NORSAVAN.UserGroupsDataMaps.UserGroupsMaps().ap_FieldMaps;
            // The sub-browser load ID is set only for the system security master file module, so
            // other modules keep whatever the base holds.
            if (ap_ModuleEntity.IsModule(SharedEnums.Modules.MasterFile_SystemSecurity)) {
                ap_SubBrowserLoadID = "RFWUGY01_COMMANDS";
            }
        }
        protected override void am_SetParentProperties() {
            this.RG_SetParentProperties();
            this.ap_QuickAddType = typeof(UserGroupsQuickAdd);
        }
        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }
        /// <summary>
        /// Override the behaviors before processing of the command strings.
        /// Those implemented here should use AND logic to require both the enrolled command string and this one.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e) {
            string CommandID = Command.ap_CommandID;
            switch (CommandID) {
                case "REMOVE": {
                        _HandleRemove(Command, e);
                        // Marking the routed event handled records that REMOVE was dealt with
                        // here.
                        e.Handled = true;
                        break;
                    }
            }
        }
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e) {
            string CommandID = Command.ap_CommandID;
        }

        /// <summary>
        /// This routine depends on ap_SelectedEntity and ap_NumSelected and calls _RemoveEntity to do the actual deletion
        /// for each selected entity.
        /// It asks the user for confirmation before performing the delete, using YesNo message box. If user
        /// cancels the box, it won't do anything. If deletion(s) were successful, it refreshes the browser.
        /// </summary>
        private void _HandleRemove(AB_Command Command, RoutedEventArgs e) {

            // These flags are kept apart so that partial success can still trigger a refresh. See
            // the check at the end.
            bool anyFailures = false;
            bool anySuccess = false;

            // Without a detail type or a selection, the method returns with no prompt, no removal
            // and no refresh.
            if (this.ap_MainDetailType != null && this.ap_SelectedEntity != null) {
                // When more than one row is selected, the prompt shows the count and the loop
                // walks ap_DataPresenter.ap_SelectedItems. Otherwise only the single selected item
                // is used, and the prompt shows its title.
                if (this.ap_NumSelected > 1) {
                    if (MessageBox.Show(string.Format(MessageResource.REMOVERECORDS, ap_NumSelected), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                        // A failure does not stop the loop, so every selected entity gets its own
                        // removal attempt.
                        foreach (AB_BusinessObjectEntityBase selEntity in this.ap_DataPresenter.ap_SelectedItems) {
                            if (!_RemoveEntity(selEntity)) {
                                anyFailures = true;
                            } else {
                                anySuccess = true;
                            }
                        }
                    } else {
                        // Answering No returns before any removal or refresh.
                        return;
                    }
                } else {
                    // This single-item path never sets anySuccess, so here the refresh depends
                    // only on anyFailures.
                    var _entity = this.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                    if (MessageBox.Show(string.Format(MessageResource.REMOVERECORD, _entity.ap_Title), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                        if (!_RemoveEntity(_entity)) {
                            anyFailures = true;
                        }
                    } else {
                        return;
                    }
                }
                // With three entities selected and one failing, both flags are true and the list
                // refreshes. If all three fail, it does not refresh. With a single entity, a
                // failure skips the refresh.
                if (!anyFailures || anySuccess) {
                    this.am_RefreshList();
                }
            }
        }

        private bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove) {
            var entity = EntityToRemove as UserGroupsEntity;

            // The request carries the REMOVE_FWGU command and the module and application numbers
            // from this window's module entity.
            AB_ProcessRequestReturnArgs _args = _ViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<UserGroupsEntity>("REMOVE_FWGU", entity, false, false, this.ap_ModuleEntity.ModuleNumber, this.ap_ModuleEntity.ApplicationNumber));
            
            // Any return code other than exactly "OK" counts as a failure. Every returned message
            // is added to the browser's console before false is returned.
            if (_args.ap_ReturnCode != "OK") {
                foreach (var _msg in _args.ap_Messages) {
                    this.ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(_msg.Text, true);
                }
                return false;
            }
            return true;
        }
    }
}
#pragma warning restore CS1591
