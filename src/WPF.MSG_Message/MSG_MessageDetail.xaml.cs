/*
 * Code-behind for a WPF detail view that composes, sends, replies to and displays a message entity
 * with recipients and file attachments. It plugs into the detail base class through overrides. The
 * fetch arguments request recipients and up to three levels of parent messages and ask for the
 * message to be marked read. A default newest-first sort is supplied, and toolbar commands are
 * intercepted before and after the base processes them. Sending validates recipients, copies
 * usernames into the message and uploads attachments under a freshly generated message id, and
 * only then rewrites the command to "SAVE AND CLOSE". Click and mouse handlers edit the recipient
 * and attachment lists, open parent messages, and open an attachment when the left button is
 * pressed and released on the same item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using Microsoft.Win32;
using WPF.MSG_AcceleratorMessagesCore;

namespace WPF.MSG_Message
{
    public partial class MSG_MessageDetail : AB_DetailBase
    {
        #region ***Variables***
        // LCOV_EXCL_START
        public static readonly DependencyProperty ShowGridProperty = DependencyProperty.Register("ShowGrid",
            typeof(Nullable<bool>), 
            typeof(MSG_MessageDetail), 
            new PropertyMetadata(true)
        );

        /// <summary>
        /// View model looked up from the "MSG_MessageVM" resource in RG_SetParentProperties and
        /// also handed to the base as ap_ViewModel; it stays null until that method runs.
        /// </summary>
        private NORSAVAN.MSG_MessageViewModel.MSG_MessageVM _ViewModel;

        /// <summary>
        /// Lock object guarding _LatestMouseDownTarget, which the left-button down and up handlers
        /// write and read.
        /// </summary>
        private readonly object _LatestMouseDownTargetLocker = new object();
        /// <summary>
        /// Attachment under the most recent left-button press; the up handler compares against it
        /// with == and opens an attachment only when they match, so pressing on one item and
        /// releasing on another opens nothing.
        /// </summary>
        private AB_AttachmentEntity _LatestMouseDownTarget = null;
        // LCOV_EXCL_STOP
        #endregion
        #region ***Properties***
        // LCOV_EXCL_START
        public Nullable<bool> ShowGrid
        {
            // Reads the ShowGrid dependency property, whose registered default is true, so this
            // returns true until a value is set.
            get
            {
                return (Nullable<bool>)GetValue(ShowGridProperty);
            }
            set
            {
                SetValue(ShowGridProperty, value);
            }
        }
        // LCOV_EXCL_STOP
        #endregion
        #region ***Construtors***
        // LCOV_EXCL_START
        public MSG_MessageDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
            _Initialize();
        }

        /// <summary>
        /// Parameterless constructor; it runs the same _Initialize as the overload that takes
        /// initialization args.
        /// </summary>
        public MSG_MessageDetail()
        {
            _Initialize();
        }

        private void _Initialize()
        {
           
        }
        // LCOV_EXCL_STOP
        #endregion
        #region ***Static Initialization***
        static MSG_MessageDetail()
        {
            // LCOV_EXCL_START
            RG_StaticInit();
            // LCOV_EXCL_STOP
        }

        /// <summary>
        /// Called once from the static constructor; registers this type with the system controller
        /// together with the culture of this project's resource strings.
        /// </summary>
        private static void RG_StaticInit()
        {
            // LCOV_EXCL_START
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MSG_MessageDetail), WPF.MSG_Message.Properties.Resources.Culture);
            // LCOV_EXCL_STOP
        }
        #endregion
        #region ***Method DataMembers***
        // LCOV_EXCL_START
        private void RG_SetParentProperties()
        {
            // LCOV_EXCL_START
            InitializeComponent();
            // These assignments depend on InitializeComponent having just built the XAML tree;
            // they hand the base class its tab control, layout root, and the main and audit field
            // tabs.
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot as FrameworkElement;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            // LCOV_EXCL_STOP
            this.ap_SubBrowserLoadID = "MSG_MessageDetail";
            // Tells the base which entity type this detail edits.
            this.ap_EntityType = typeof(NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity);
            
            
            // FindResource throws if the key is missing, while the as cast yields null if the
            // resource has another type, and that null would then be given to ap_ViewModel.
            this._ViewModel = FindResource("MSG_MessageVM") as NORSAVAN.MSG_MessageViewModel.MSG_MessageVM;
            // LCOV_EXCL_STOP

            this.ap_ViewModel = this._ViewModel;
            
        }
        // LCOV_EXCL_STOP
        #endregion
        #region ***Protected Methods***
        protected override void am_SetParentProperties()
        {
            // LCOV_EXCL_START
            this.RG_SetParentProperties();
            // The local setup runs before the base version, so the base already sees the controls,
            // entity type and view model assigned above.
            base.am_SetParentProperties();
            // LCOV_EXCL_STOP
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the same holds for am_OnDataLoaded below.
        /// </summary>
        protected override void am_OnInitialized()
        {
            // LCOV_EXCL_START
            base.am_OnInitialized();
            // LCOV_EXCL_STOP
        }

        protected override void am_OnDataLoaded()
        {
            // LCOV_EXCL_START
            base.am_OnDataLoaded();
            // LCOV_EXCL_STOP
        }

        protected override AB_FetchInputArgs am_CreateFetchInputArgs(AB_BusinessObjectEntityBase SearchEntity, bool IsFetchingForPreview = false)
        {
            var returnArgs = base.am_CreateFetchInputArgs(SearchEntity, IsFetchingForPreview);
            // Starting from the base arguments, three misc params are set to "Y" (mark the fetched
            // message as read, load its recipients, load its parents), and the parent depth limit
            // is set to 3.
            returnArgs.am_AddMiscParam(NORSAVAN.MSG_AcceleratorMessagesShared.Statics.FetchMessageAndMarkAsRead_Param, "Y");
            returnArgs.am_AddMiscParam(NORSAVAN.MSG_AcceleratorMessagesShared.Statics.GetMessageRecipients_Param, "Y");
            returnArgs.am_AddMiscParam(NORSAVAN.MSG_AcceleratorMessagesShared.Statics.GetMessageParents_Param, "Y");
            returnArgs.am_AddMiscParam(NORSAVAN.MSG_AcceleratorMessagesShared.Statics.GetMessageParents_Param_MaxDepth, 3);
            return returnArgs;
        }

        protected override string am_SetCategory()
        {
            // The same fixed category string is returned for every instance of this detail.
            return "INBOX";
        }

        /// <summary>
        /// Keeps whatever ordering the view defines. A null result becomes an empty list, and an
        /// empty list gets a single CreateDateTime descending sort. For example, a view with no
        /// sort columns yields [CreateDateTime desc], so messages appear newest first.
        /// </summary>
        public override List<AB_QueryOrderBy> am_CreateOrderBysFromView(AB_ModuleExplorerViewEntity View)
        {
            var orderbys = base.am_CreateOrderBysFromView(View);
            if(orderbys == null)
            {
                orderbys = new List<AB_QueryOrderBy>();
            }
            if (orderbys.Count == 0)
            {
                orderbys.Add(new AB_QueryOrderBy(NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity.CreateDateTimeProperty.ap_PropertyName, Sequence.Descending));
            }

            return orderbys;
        }

        /// <summary>
        /// DataContext, not ap_CurrentEntity, is read here; if it is not a message entity, nothing
        /// is subscribed and the recipient selector will not follow edits.
        /// </summary>
        protected override void am_OnDataReady()
        {
            base.am_OnDataReady();
            var message = this.DataContext as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if (message != null)
            {
                message.PropertyChanged += message_PropertyChanged;
            }
        }

        /// <summary>
        /// Forwards every property change of the message to RecipientSelector, whichever property
        /// changed; it returns quietly if the sender is not a message or the selector has not been
        /// created.
        /// </summary>
        private void message_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var message = sender as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if (message == null)
                return;

            if (RecipientSelector == null)
                return;

            RecipientSelector.OnMessageChange(message);
        }

        /// <summary>
        /// Runs before the base handles a command. The three message commands below set e.Handled
        /// when they have fully dealt with the command or want it abandoned; other command ids pass
        /// through untouched.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var commandId = command.ap_CommandID;

            switch (commandId)
            {
                // Cancel asks for confirmation with No as the default button. On Yes the current
                // entity's changes are rejected and the detail closes; on No the command stays
                // marked handled and nothing else happens.
                case "MESSAGE_CANCEL":
                    e.Handled = true;
                    var confirmCancelation = MessageBox.Show("No message has been sent. Are you sure you want to cancel?",
                        "Cancel Message?",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Warning,
                        MessageBoxResult.No);
                    if (confirmCancelation == MessageBoxResult.Yes)
                    {
                        var message = this.ap_CurrentEntity;
                        if(message != null)
                        {
                            message.am_RejectChanges();
                        }
                        am_Close();
                        return;
                    }
                    break;
                case "MESSAGE_SEND":
                    // The send path is validate, copy usernames, then upload attachments; a
                    // failure at any step marks e.Handled and shows a message box, so the save
                    // below is skipped.
                    var messageToSend = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
                    List<string> validationErrors;
                    if(!_ValidateDetailBeforeSave(messageToSend, out validationErrors))
                    {
                        e.Handled = true;
                        var errors = string.Join("\n", validationErrors);
                        MessageBox.Show(
                            string.Format("Unable to create new Message. {0}", errors));
                    }
                    else
                    {
                        _PopulateMessageWithRecipientIds(messageToSend);
                        if(!_AddAttachments(messageToSend))
                        {
                            e.Handled = true;
                            MessageBox.Show("Unable to upload the message attachments. The message has not been sent.");
                        }
                    }

                    // Only when every step passed is the same command object renamed to "SAVE AND
                    // CLOSE" and dispatched again through am_ProcessCommand, followed by an
                    // immediate return.
                    if(!e.Handled)
                    {
                        command.ap_CommandID = "SAVE AND CLOSE";
                        this.am_ProcessCommand(command, e);
                        return;
                    }
                    break;
                // Reply passes the current message to the messaging helper and marks the command
                // handled. Without a message entity it only informs the user. When a NEW command
                // carries the reply description, am_AfterProcessCommand copies the original's
                // information into the new message.
                case "MESSAGE_REPLY":
                    var messageToReplyTo = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
                    if (messageToReplyTo == null)
                    {
                        MessageBox.Show("No message available to reply to.");
                        e.Handled = true;
                        return;
                    }
                    AB_MessagingHelper.CreateReplyMessage(messageToReplyTo);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// The only rule checked is that Recipients is not empty. The error list is returned in
        /// both cases and is empty on success.
        /// </summary>
        private bool _ValidateDetailBeforeSave(NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity messageToValidate, out List<string> validationErrors)
        {
            var errors = new List<string>();
            if(!messageToValidate.Recipients.Any())
            {
                errors.Add("You must select at least one recipient before you can send this message.");

                validationErrors = errors;
                return false;
            }

            validationErrors = errors;
            return true;
        }

        /// <summary>
        /// Appends RecipientUsernames the username of each recipient whose username is not null or
        /// whitespace; existing entries in that list are kept rather than cleared.
        /// </summary>
        private void _PopulateMessageWithRecipientIds(NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity messageToPopulate)
        {
            var recipientsWithUsernames = messageToPopulate.Recipients.Where(r => !string.IsNullOrWhiteSpace(r.RecipientUsername));

            foreach(var recip in recipientsWithUsernames)
            {
                messageToPopulate.RecipientUsernames.Add(recip.RecipientUsername);
            }
        }

        /// <summary>
        /// Runs after the base has processed a command. For NEW, when the description equals the
        /// shared reply description and both the created entity and the input param are messages,
        /// the new message copies information from the input one.
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var commandId = command.ap_CommandID;
            switch (commandId)
            {
                case "NEW":
                    var newMessage = this.ap_NewlyCreatedEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
                    var inputMessage = command.ap_InputParam as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;

                    if(command.ap_CommandDescription == NORSAVAN.MSG_AcceleratorMessagesShared.Statics.MessageReplyCommandDescription &&
                        inputMessage != null &&
                        newMessage != null)
                    {
                        newMessage.CopyMessageInformation(inputMessage);
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// After the base creates the new record, an input message that refers to another entity
        /// passes that reference on to the new message. A null command returns right after the base
        /// call.
        /// </summary>
        protected override void am_HandleNewCommand(AB_Command DetailCommand, bool DoNewFor = false, bool ShowDetail = true)
        {
            base.am_HandleNewCommand(DetailCommand, DoNewFor, ShowDetail);
            if(DetailCommand == null)
            {
                return;
            }

            var inputMessage = DetailCommand.ap_InputParam as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            var newMessage = this.ap_NewlyCreatedEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;

            if(newMessage != null &&
                inputMessage != null)
            {
                if(inputMessage.InReferenceToEntity != null)
                {
                    newMessage.SetMessageReference(inputMessage.InReferenceToEntity);
                }
            }
        }
        #endregion

        #region Event Handlers

        // LCOV_EXCL_START
        public override void OnApplyTemplate()
        {
            // Makes the body text box stretch vertically to fill the space the template gives it;
            // returns early if the Body field or its text box is absent.
            base.OnApplyTemplate();

            var messageBody = this.Field_Body == null ? null : this.Field_Body.ap_FieldTextBox;
            if(messageBody == null)
            {
                return;
            }

            messageBody.VerticalAlignment = VerticalAlignment.Stretch;
            messageBody.VerticalContentAlignment = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// Removes the recipient bound to the clicked button's DataContext. It is matched by
        /// RecipientId in the message's own list, and removed only if both the clicked item and the
        /// matched entry allow modification.
        /// </summary>
        private void btnRecipientRemoval_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            if(btn == null)
            {
                return;
            }

            var message = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if(message == null)
            {
                return;
            }

            var recipientToRemove = btn.DataContext as NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity;
            if(recipientToRemove == null)
            {
                return;
            }

            // FirstOrDefault picks the first recipient with that id, so if several share it, only
            // one is removed per click.
            var recipientToModify = message.Recipients.FirstOrDefault(r => r.RecipientId == recipientToRemove.RecipientId);
            if(recipientToModify == null)
            {
                return;
            }

            if(!recipientToRemove.UserCanModify || !recipientToModify.UserCanModify)
            {
                return;
            }

            message.Recipients.Remove(recipientToModify);
        }

        /// <summary>
        /// Lets the user pick one or more existing files, starting in the Personal folder; a path
        /// beginning with a backslash, such as a UNC share, is not used as the start folder.
        /// </summary>
        private void BtnAddAttachment_Click(object sender, RoutedEventArgs e)
        {
            var message = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if(e == null || message == null)
            {
                return;
            }

            var defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var attachmentFilter = OBMERA.Core.WPF.Base.Properties.DescriptionResource.AttachmentFileOpenFilter;

            var dialog = new OpenFileDialog();
            dialog.Filter = attachmentFilter;
            dialog.CheckFileExists = true;
            dialog.Multiselect = true;
            if(!string.IsNullOrWhiteSpace(defaultPath) && !defaultPath.StartsWith("\\"))
            {
                dialog.InitialDirectory = defaultPath;
            }

            var showResult = dialog.ShowDialog();
            // ShowDialog returns bool?, and a null result is treated like Cancel. Files that are
            // missing when read or are too large yield null and are skipped.
            if(showResult ?? false)
            {
                foreach(var fileName in dialog.FileNames)
                {
                    var newAttachment = _CreateAttachmentFromFilePath(fileName);
                    if(newAttachment != null)
                    {
                        message.Attachments.Add(newAttachment);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a missing file, or for one longer than int.MaxValue bytes after telling
        /// the user, so a 3 GB file (3,221,225,472 bytes) is refused. Otherwise RelativeFilePath
        /// and AttachmentURL both hold the full local path, which later serves as the upload list
        /// and the removal key.
        /// </summary>
        private AB_AttachmentEntity _CreateAttachmentFromFilePath(string filePath)
        {
            if(!System.IO.File.Exists(filePath))
            {
                return null;
            }

            var file = new System.IO.FileInfo(filePath);

            if(file.Length > int.MaxValue)
            {
                MessageBox.Show(string.Format("The file '{0}' is too large to attach.", file.Name));
                return null;
            }

            // The checked cast cannot overflow here because the length was tested against
            // int.MaxValue above.
            var size = checked((int)file.Length);

            var name = file.Name;

            var newAttachment = new AB_AttachmentEntity()
            {
                RelativeFilePath = filePath,
                AttachmentURL = filePath,
                FileName = name,
                AttachmentSizeBytes = size
            };
            return newAttachment;
        }

        /// <summary>
        /// Attachments can be removed only while the message is a new record. The match uses
        /// RelativeFilePath with string.Equals, an ordinal case-sensitive comparison, and the first
        /// match is removed.
        /// </summary>
        private void btnAttachmentRemoval_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            if (btn == null)
            {
                return;
            }

            var message = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if (message == null)
            {
                return;
            }

            if(message.ap_RecordMode != AB_RecordMode.New)
            {
                return;
            }

            var attachmentToRemove = btn.DataContext as AB_AttachmentEntity;
            if (attachmentToRemove == null)
            {
                return;
            }

            var attachment = message.Attachments.FirstOrDefault(r => string.Equals(r.RelativeFilePath, attachmentToRemove.RelativeFilePath));
            if (attachment == null)
            {
                return;
            }
            
            message.Attachments.Remove(attachment);
        }

        /// <summary>
        /// Assigns a new random Guid as the message id before the upload, so the adder receives a
        /// message that already has its id; the id stays set even if the upload fails. The file
        /// list is every attachment's local path. Success requires UploadSucceeded to be exactly
        /// true; null and false both count as failure.
        /// </summary>
        private bool _AddAttachments(NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity messageToInsert)
        {
            var messageToInsertId = Guid.NewGuid();
            messageToInsert.MessageId = messageToInsertId;
            var files = messageToInsert.Attachments.Select(a => a.RelativeFilePath).ToArray();
            var attachmentAdder = new NORSAVAN.MSG_MessageViewModel.MSG_MessageAttachmentAdder();
            attachmentAdder.AddMessageAttachments(this.ap_ModuleEntity, messageToInsert, files);

            var uploadResult = attachmentAdder.UploadSucceeded;
            return uploadResult == true;
        }

        /// <summary>
        /// Here the button's DataContext is the parent message shown in the list, not the current
        /// message; nothing opens if it has no id.
        /// </summary>
        private void Btn_OpenParentMessage_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if(btn == null)
            {
                return;
            }

            var message = btn.DataContext as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if(message == null || !message.MessageId.HasValue)
            {
                return;
            }

            _OpenParentMessageWindow(message.MessageId.Value);
        }

        /// <summary>
        /// Opens another instance of this detail type through the detail controller, using an OPEN
        /// command described as "ParentMessage" and a new entity carrying only the id. Any
        /// exception is written to Trace and reported to the user instead of propagating.
        /// </summary>
        private void _OpenParentMessageWindow(Guid parentMessageId)
        {
            var moduleInfo = OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.am_GetModuleEntity(this.ap_ModuleEntity.ModuleNumber);
            var thisType = typeof(MSG_MessageDetail);
            var messageToOpen = new NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity()
            {
                MessageId = parentMessageId
            };
            var command = new AB_Command(new AB_CommandBarElementEntity())
            {
                ap_CommandID = "OPEN",
                ap_CommandDescription = "ParentMessage"
            };
            var detailInitArgs = new AB_DetailInitializationArgs(moduleInfo);
            try
            {
                AB_DetailController.am_ProcessRecordLevelCommand(detailInitArgs, thisType, messageToOpen, command);
            }
            catch(Exception ee)
            {
                System.Diagnostics.Trace.WriteLine(ee.ToString());
                MessageBox.Show("Unable to open the parent message.");
            }
        }

        private void MessageAttachmentContainer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
        }


        /// <summary>
        /// Records which attachment the press started on; the matching up handler opens it only if
        /// the release lands on that same attachment.
        /// </summary>
        private void MessageAttachmentContainer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var panel = (Panel)sender;
            if(panel == null)
            {
                return;
            }

            var attachment = panel.DataContext as AB_AttachmentEntity;
            if(attachment == null)
            {
                return;
            }

            lock(_LatestMouseDownTargetLocker)
            {
                _LatestMouseDownTarget = attachment;
            }
        }

        private void MessageAttachmentContainer_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var panel = (Panel)sender;
            if (panel == null)
            {
                return;
            }

            var attachment = panel.DataContext as AB_AttachmentEntity;
            if (attachment == null)
            {
                return;
            }

            var canProcess = false;
            lock (_LatestMouseDownTargetLocker)
            {
                // The comparison is read under the lock, and the attachment is opened through the
                // shell only when it holds.
                canProcess = (_LatestMouseDownTarget == attachment);
            }

            if (canProcess)
            {
                var vm = new OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel();
                vm.OpenDocumentUsingShell(attachment);
            }
        }

        /// <summary>
        /// Adds a recipient from the selector only while the detail is in Modify mode. Duplicates
        /// are found by comparing usernames case-insensitively with the invariant culture, so
        /// "jsmith" and "JSmith" count as one; the user is told and nothing is added. UserCanModify
        /// is the negation of the event's prevent-deletion flag, and the removal button checks that
        /// flag.
        /// </summary>
        private void RecipientSelector_RecipientAdded(object sender, AB_RecipientAddedEventArgs e)
        {
            var newRecipient = e.NewRecipient;
            if(this.ap_DetailMode != AB_DetailModes.Modify)
            {
                return;
            }

            var message = this.ap_CurrentEntity as NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity;
            if(message == null)
            {
                return;
            }

            if(message.Recipients.Any(r => string.Equals(r.RecipientUsername, newRecipient.UserID, StringComparison.InvariantCultureIgnoreCase)))
            {
                MessageBox.Show("This User has already been added as a Recipient.");
                return;
            }

            var newRecipEntity = new NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity()
            {
                RecipientUsername = newRecipient.UserID,
                RecipientLastName = newRecipient.LastName,
                RecipientFirstName = newRecipient.FirstName,
                UserCanModify = !e.PreventUserFromDeletingThisRecipient
            };

            message.Recipients.Add(newRecipEntity);
        }
        // LCOV_EXCL_STOP
        #endregion
    }
}
