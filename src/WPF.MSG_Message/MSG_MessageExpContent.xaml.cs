/*
 * Hosts the message list, with the XAML's MSG_MessageVM resource as the view model and
 * MSG_MessageDetail as the main detail type. An inbox view selector sends SETINBOXVIEW, which
 * stores CurrentMode and may refresh the list. am_ExecuteSearch then maps a reference filter or
 * CurrentMode to one of the MESSAGEINBOX views, and am_SetCategory files all of those views under
 * INBOX. Selecting an unread message marks it read for the current user. MESSAGE_REPLY turns the
 * selection into a NEW command that carries a reply, and lists whose view has no sort come back
 * newest first.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageDataMaps;
using NORSAVAN.MSG_MessageViewModel;
using System;
using System.Collections.Generic;
using System.Windows;

namespace WPF.MSG_Message
{
    /// <summary>
    /// Interaction logic for MSG_MessageExpContent.xaml
    /// </summary>
    public partial class MSG_MessageExpContent : AB_ContentWindowBase
    {
        /// <summary>
        /// Same instance as ap_ViewModel, kept with its own type so am_MarkAsRead can be called
        /// without a cast.
        /// </summary>
        MSG_MessageVM _ViewModel;

        #region CurrentMode
        /// <summary>
        /// Null until the first SETINBOXVIEW that comes from a selector; while it is null and no
        /// reference is given, searches use MESSAGEINBOX_ALL.
        /// </summary>
        public Nullable<AB_InboxViewMode> CurrentMode { get; protected set; }


        #endregion CurrentMode



        static MSG_MessageExpContent()
        {
            RG_StaticInit();
        }


        public MSG_MessageExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }

        private static void RG_StaticInit()
        {

            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MSG_MessageExpContent), WPF.MSG_Message.Properties.Resources.Culture);
        }
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = new MSG_MessageMaps().ap_FieldMaps;
            // Must come after InitializeComponent, because the MSG_MessageVM resource is created
            // by the XAML.
            _ViewModel = FindResource("MSG_MessageVM") as MSG_MessageVM;
            ap_ViewModel = _ViewModel;
            ap_MainDetailType = typeof(MSG_MessageDetail);
        }



        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }


        protected override void am_AfterSelectionChanged(AB_BusinessObjectEntityBase changedEntity)
        {
            MSG_MessageEntity mesage = changedEntity as MSG_MessageEntity;
            // Entities that are not messages, and null, go straight to the base call.
            if (mesage != null)
            {
                // Messages already read are skipped, so selecting one again makes no second call.
                if (mesage.HasRead == false)
                {
                    _ViewModel.am_MarkAsRead(mesage, AB_DataPropertyController.ap_UserIdentityStore.ap_UserName);
                }
            }
            base.am_AfterSelectionChanged(changedEntity);
        }

        #region Command Methods
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string command_value = command.ap_CommandID;
            switch (command_value)
            {
                case "SETINBOXVIEW":
                    // The selector is taken from e.OriginalSource; if the source is anything else,
                    // the command changes nothing.
                    AB_InboxViewSelector inboxviewSelector = e.OriginalSource as AB_InboxViewSelector;
                    if (e.OriginalSource as AB_InboxViewSelector != null)
                    {
                        Nullable<AB_InboxViewMode> previousMode = CurrentMode;
                        if (inboxviewSelector.CurrentMode != previousMode)
                        {
                            CurrentMode = inboxviewSelector.CurrentMode;
                            // Refreshes only when a mode was already set or rows are shown. For
                            // example, null to Receiver with ap_RecordCount 0 just stores
                            // Receiver, while Receiver to Sender always refreshes.
                            if (previousMode != null || ap_RecordCount > 0)
                            {
                                am_RefreshList();
                            }
                        }
                    }
                    break;

                case "MESSAGE_REPLY":
                    MSG_MessageEntity message = ap_SelectedEntity as MSG_MessageEntity;
                    if (message == null)
                    {
                        // With nothing selected the user is told so, the event is marked handled
                        // and the method returns before any reply is built.
                        MessageBox.Show("No message selected.");
                        e.Handled = true;
                        return;
                    }

                    var userName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
                    // The reply is built from the selection and the current user name, then
                    // travels as the payload of a NEW command that reuses the same event args.
                    var reply = message.CreateReplyMessage(userName);
                    var replyCommand = new AB_Command("NEW", Statics.MessageReplyCommandDescription, reply);
                    am_ProcessCommand(replyCommand, e);
                    break;
                default:
                    break;
            }

        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string command_value = command.ap_CommandID;
            switch (command_value)
            {
                default:
                    break;
            }
        }

        #endregion

        protected override string am_SetCategory(string viewName)
        {
            // The check is safe for null and matches on the prefix, so all four search views below
            // fall under INBOX.
            if (viewName != null && viewName.StartsWith("MESSAGEINBOX"))
            {
                return "INBOX";
            }
            return base.am_SetCategory(viewName);
        }

        protected override void am_ExecuteSearch(AB_SelectInputArgs inputArgs)
        {
            MSG_MessageEntity message = inputArgs.ap_InputEntity as MSG_MessageEntity;
            string view;
            // A reference filter needs both the name and the key to be non-blank, and it wins over
            // the mode. For example, a name with a blank key under mode Sender gives
            // MESSAGEINBOX_SENT.
            if (!string.IsNullOrWhiteSpace(message.InReferenceToName) && !string.IsNullOrWhiteSpace(message.InReferenceToKey))
            {
                view = "MESSAGEINBOX_REFERENCE";
            }
            else if (CurrentMode == AB_InboxViewMode.Receiver)
            {
                view = "MESSAGEINBOX_RECEIVED";
            }
            else if (CurrentMode == AB_InboxViewMode.Sender)
            {
                view = "MESSAGEINBOX_SENT";
            }
            else
            {
                view = "MESSAGEINBOX_ALL";
            }

            // The chosen view replaces whatever view inputArgs carried before the base runs the
            // search.
            inputArgs.ap_View = view;

            base.am_ExecuteSearch(inputArgs);
        }

        public override List<AB_QueryOrderBy> am_CreateOrderBysFromView(AB_ModuleExplorerViewEntity view)
        {
            List<AB_QueryOrderBy> orderBys = base.am_CreateOrderBysFromView(view);
            // A null list from the base is replaced so the default sort can still be added.
            if (orderBys == null)
                orderBys = new List<AB_QueryOrderBy>();

            // The default applies only when the view supplies no sort: CreateDateTime descending,
            // which puts the newest messages first.
            if (orderBys.Count == 0)
                orderBys.Add(new AB_QueryOrderBy(MSG_MessageEntity.CreateDateTimeProperty.ap_PropertyName, Sequence.DESC));

            return orderBys;
        }
    }
}
