/*
 * Hosts the user list window and takes over its REMOVE command. Setup wires the users view model,
 * the detail and quick-add types and the field maps into the content base. am_BeforeProcessCommand
 * catches REMOVE, marks the event handled and passes it to _HandleRemove. _HandleRemove asks for
 * confirmation, removes each selected row through _RemoveEntity, then refreshes the list.
 * _RemoveEntity sends a REMOVE_FWGU request to the view model and copies any returned messages to
 * the browser window's message console.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersDataMaps;
using NORSAVAN.UsersViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.Users
{
    /// <summary>
    /// Interaction logic for UsersExpContent_RFWUSY02.xaml
    /// </summary>
    public partial class UsersExpContent_RFWUSY02 : AB_ContentWindowBase
    {
        #region Declarations
        /// <summary>
        /// Typed copy of the view model resource, also handed to the base as ap_ViewModel.
        /// _RemoveEntity sends its requests through it.
        /// </summary>
        UsersViewModel _ViewModel;
        #endregion Declarations

        #region Constructors
        /// <summary>
        /// Enrolls the resource culture once for the type, before any instance is built.
        /// </summary>
        static UsersExpContent_RFWUSY02()
        {
            RG_StaticInit();
        }
        public UsersExpContent_RFWUSY02(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UsersExpContent_RFWUSY02), Properties.Resources.Culture);
        }
        #endregion Constructors

        #region Settings
        private void RG_SetParentProperties()
        {
            // This must come first so the markup's resources exist when FindResource looks up
            // UsersViewModel. The as cast leaves _ViewModel null if that resource is missing or of
            // another type.
            InitializeComponent();
            ap_MainDetailType = typeof(UsersDetail);
            _ViewModel = FindResource("UsersViewModel") as UsersViewModel;
            ap_ViewModel = _ViewModel;
            ap_DataMaps = new UsersMaps().ap_FieldMaps;
        }
        #endregion Settings

        #region Overrides
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            ap_QuickAddType = typeof(UsersQuickAdd);
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        /// <summary>
        /// Only REMOVE is intercepted, and it is marked handled. Every other command id falls
        /// through untouched.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String commandId = Command.ap_CommandID;
            switch (commandId) {
                case "REMOVE":
                    this._HandleRemove(Command, e);
                    e.Handled = true;
                    break;
            }
        }
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }
        #endregion
        #region Commands
        /// <summary>
        /// Does nothing unless both a detail type and a selected entity are set. With more than one
        /// row selected, one prompt names the count, for example 3, and every selected item is
        /// removed. Otherwise the single selected item is confirmed by its title. Answering No
        /// returns early, so the list is refreshed only after a confirmed removal.
        /// </summary>
        private void _HandleRemove(AB_Command Command, RoutedEventArgs e)
        {
            bool numberOfFailures = false;
            if (this.ap_MainDetailType != null && this.ap_SelectedEntity != null)
            {
                if (ap_NumSelected > 1)
                {
                    // ask to remove rows
                    if (
                        MessageBox.Show(
                            string.Format(MessageResource.REMOVERECORDS, new object[1] { ap_NumSelected }), DescriptionResource.PERFORMREMOVE,
                            System.Windows.MessageBoxButton.YesNo
                        ) == MessageBoxResult.Yes
                    )
                    {
                        // Rows are removed one request at a time, so a failed row does not stop
                        // the rest.
                        foreach (AB_BusinessObjectEntityBase row in ap_DataPresenter.ap_SelectedItems)
                        {
                            if (this._RemoveEntity(row) == false)
                                numberOfFailures = true;
                        }
                    }
                    else
                    {
                        //Nope, DO NOT remove
                        return;
                    }
                }
                else
                {
                    AB_BusinessObjectEntityBase row = ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                    // Confirm remove
                    if (MessageBox.Show(
                        string.Format(MessageResource.REMOVERECORD, row.ap_Title), 
                        DescriptionResource.PERFORMREMOVE,
                        System.Windows.MessageBoxButton.YesNo
                    ) == MessageBoxResult.Yes)
                    {
                        if (this._RemoveEntity(row) == false)
                            numberOfFailures = true;
                    }
                    else
                    {
                        //Nope, DO NOT remove
                        return;
                    }
                }
                // Refresh user list
                this.am_RefreshList();
            }
        }
        /// <summary>
        /// Treats any returned message as failure and returns false; an empty message list returns
        /// true. Every message is shown first, whatever it says.
        /// </summary>
        private bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove)
        {
            // An entity that is not a UsersEntity becomes null here and is sent in the request as
            // such.
            UsersEntity gabUser = EntityToRemove as UsersEntity;
            AB_ProcessRequestReturnArgs result = _ViewModel.am_ProcessRequest(
                new AB_ProcessRequestInputArgs<UsersEntity>(
                    "REMOVE_FWGU",
                    gabUser,
                    false,
                    false,
                    ap_ModuleEntity.ModuleNumber,
                    ap_ModuleEntity.ApplicationNumber
                )
            );
            if (result.ap_Messages.Count > 0)
            {
                // show the messages
                foreach (AB_Message message in result.ap_Messages)
                {
                    ((AB_Window)ap_InitializationArgs.ap_Browser).ap_MessageConsole.am_AddMessage(message.Text, true);
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
