/*
 * Shows a content window that lists Users records. Setup loads the XAML and sets the view model
 * from the resources, the field maps, and the detail and quick-add types. The REMOVE command is
 * taken over before base processing. The user is asked to confirm, then each selected entity goes
 * to the view model as a REMOVE_FWGU request. Any returned messages go to the browser's message
 * console, and the list is refreshed.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersViewModel;
using System;
using System.Windows;

namespace WPF.Users
{
    public partial class UsersExpContent_RFWUSY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// Same object as ap_ViewModel; _RemoveEntity sends its remove requests through it.
        /// </summary>
        private UsersViewModel _ViewModel;

        public UsersExpContent_RFWUSY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        static UsersExpContent_RFWUSY01()
        {
            UsersExpContent_RFWUSY01.RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UsersExpContent_RFWUSY01), WPF.Users.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_MainDetailType = typeof(WPF.Users.UsersDetail);
            this._ViewModel = this.FindResource("UsersViewModel") as UsersViewModel;
            this.ap_ViewModel = this._ViewModel;
            this.ap_DataMaps = new NORSAVAN.UsersDataMaps.UsersMaps().ap_FieldMaps;
        }
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // Set after RG_SetParentProperties, so the quick-add type comes on top of the view
            // model and maps already assigned.
            this.ap_QuickAddType = typeof(WPF.Users.UsersQuickAdd);
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string sCmd = Command.ap_CommandID;
            // Only REMOVE is intercepted; all other command IDs fall through to default handling.
            switch (sCmd)
            {
                case "REMOVE":
                    _HandleRemove(Command, e);
                    // Marks the routed event handled once the custom remove has run, so handlers
                    // that skip handled events don't act on it again.
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string sCmd = Command.ap_CommandID;
            switch (sCmd)
            {
                default:
                    break;
            }
        }

        private void _HandleRemove(AB_Command Command, RoutedEventArgs e)
        {
            bool HasFailure = false;
            bool HasSuccess = false;
            // With no detail type or no selection, nothing is prompted or removed.
            if (this.ap_MainDetailType != null && this.ap_SelectedEntity != null)
            {
                // With several selected, one prompt shows the count and each item is removed on
                // its own. One failure does not stop the rest. Answering No returns without a
                // refresh.
                if (this.ap_NumSelected > 1)
                {
                    if (MessageBox.Show(String.Format(MessageResource.REMOVERECORDS, this.ap_NumSelected), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo)
                        == MessageBoxResult.Yes)
                    {
                        foreach (AB_BusinessObjectEntityBase selectedEntity in this.ap_DataPresenter.ap_SelectedItems)
                        {
                            if (!_RemoveEntity(selectedEntity))
                                HasFailure = true;
                            else
                                HasSuccess = true;
                        }
                    }
                    else
                        return;
                }
                else
                {
                    // With a single selection, the item's title appears in the confirmation text.
                    AB_BusinessObjectEntityBase entityToRemove = this.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                    if (MessageBox.Show(String.Format(MessageResource.REMOVERECORD, entityToRemove.ap_Title), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo)
                        == MessageBoxResult.Yes)
                    {
                        if (!_RemoveEntity(entityToRemove))
                            HasFailure = true;
                    }
                    else
                        return;
                }

                // Example: with three selected and the second failing, both flags are true and the
                // list refreshes. With a single failed removal, HasFailure is true and HasSuccess
                // is false, so there is no refresh.
                if (!HasFailure || HasSuccess)  // trigger search to refresh the list if any remove is successful
                    this.am_RefreshList();
            }


            return;
        }

        private bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove)
        {
            var entity = EntityToRemove as UsersEntity;
            // Sends the entity as a REMOVE_FWGU request, tagged with the module and application
            // numbers of the current module.
            var returnArgs = this._ViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<UsersEntity>("REMOVE_FWGU", entity, false, false,
                this.ap_ModuleEntity.ModuleNumber, this.ap_ModuleEntity.ApplicationNumber));
            // Any returned message counts as failure, and each message is added to the browser's
            // message console.
            if (returnArgs.ap_Messages.Count > 0)
            {
                foreach (AB_Message message in returnArgs.ap_Messages)
                {
                    // A direct cast, so it throws if the browser is not an AB_Window.
                    AB_Window browser = (AB_Window)this.ap_InitializationArgs.ap_Browser;
                    browser.ap_MessageConsole.am_AddMessage(message.Text, true);
                }

                return false;
            }

            return true;
        }
    }
}
