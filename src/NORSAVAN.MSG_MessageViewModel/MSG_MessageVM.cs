/*
 * Configures the message view model and adjusts its data calls for inbox use. It wires the view
 * model to the message business process, locally or through a remote service. On the detail screen
 * it hides or locks fields by record mode. Opening an existing record marks the message as read
 * locally and sends a mark-as-read request through a recipient view model. Inbox selects and
 * fetches add recipient and parent-message parameters. After a fetch, the message's stored
 * attachments are loaded. Attachment uploads are handed to a new MSG_MessageAttachmentAdder per
 * call.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.MSG_MessageDataEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageRecipientViewModel;
using NORSAVAN.MSG_AcceleratorMessagesShared;

namespace NORSAVAN.MSG_MessageViewModel
{
	public class MSG_MessageVM : AB_ViewModel<MSG_MessageEntity>
	{
		private AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();

		#region Constructors
	
		public MSG_MessageVM()
		{
		}
		#endregion
		
		#region VM Locator Method Overrides
		
		/// <summary>
		/// Sets the remote proxy type name, the in-process business process type and the service
		/// file name that the base view model uses to reach the business process.
		/// </summary>
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "NORSAVAN.MSG_MessageViewModel.ServiceProxy.MessageBPServiceContractClient";
			ap_DirectBPType = typeof(MSG_MessageBP);
			ap_RemoteBPServiceName = "MSG_MessageBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();

			// The override key is set after the shared parent properties so it is applied on top
			// of them.
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}
		#endregion

		#region UI Methods
		/// <summary>
		/// Each selection state falls through to a break, so the content view is left unchanged.
		/// </summary>
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, MSG_MessageEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.None:
					break;
				case AB_SelectionState.Single:
					break;
				case AB_SelectionState.Multiple:
					break;
				default:
					break;
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, MSG_MessageEntity currentDataContext)
		{
			var vmMode = inputArgs.ap_Mode;

			switch (vmMode)
			{
				// On insert, the sender, type and ID fields are hidden, and the reference fields
				// can be seen but not edited.
				case AB_RecordMode.Insert:
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.SenderUserNameProperty).ap_IsVisible = false;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.MessageTypeProperty).ap_IsVisible = false;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.MessageIdProperty).ap_IsVisible = false;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToKeyProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToNameProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToTitleProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceKeyProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceNameProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceTitleProperty).ap_IsReadOnly = true;
					break;
				case AB_RecordMode.Edit:
				case AB_RecordMode.Delete:
				case AB_RecordMode.Undelete:
					// Opening an existing record in any of these modes marks it as read for the
					// signed-in user before all its fields are locked.
					var username = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
					this._MarkAsRead(currentDataContext, username);

					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.SenderUserNameProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.SubjectProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.BodyProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.MessageTypeProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToKeyProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToNameProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.InReferenceToTitleProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceKeyProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceNameProperty).ap_IsReadOnly = true;
					currentDataContext.am_GetPropertyModelObject(MSG_MessageEntity.ReferenceTitleProperty).ap_IsReadOnly = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// if the current user is a recipient, then mark it as read
		/// </summary>
		/// <param name="message">the message being read right now</param>
		/// <param name="username">current user whose viewing this message, only update record if this user is a recipient.</param>
		public async Task<AB_ProcessRequestReturnArgs> am_MarkAsRead(MSG_MessageEntity message, String username)
		{
			// With no message or blank username, a WARNING result is returned without any local or
			// remote change.
			if (message == null || string.IsNullOrWhiteSpace(username)) return new AB_ProcessRequestReturnArgs(AB_ReturnCodes.WARNING.ToString(), new List<AB_Message>(){new AB_Message("Message or Username is null")});

			// The local entity is updated first, so the caller sees it as read even before the
			// remote request completes.
			this._MarkAsReadLocally(message, username);

			TaskCompletionSource<AB_ProcessRequestReturnArgs> tcs = new TaskCompletionSource<AB_ProcessRequestReturnArgs>();
			// The handler completes the task with the recipient view model's return args, which
			// lets the event-based request be awaited.
			EventHandler<AB_ProcessRequestEventArgs> handler = (sender, args) =>
			{
				tcs.SetResult(args.ap_ReturnArgs);
			};
			var recipVM = new MSG_MessageRecipientVM();
			recipVM.ae_ProcessRequestAsyncCompleted += handler;
			try
			{
				this._MarkAsReadRemotelyAsync(message, username, recipVM);
				// The handler is subscribed before the request is sent, so a completion event
				// raised during the request is not missed.
				return await tcs.Task;
			}
			finally
			{
				// The handler is removed after the await finishes, so this recipient view model
				// holds no reference to the completed task source.
				recipVM.ae_ProcessRequestAsyncCompleted -= handler;
			}
		}
		private void _MarkAsRead(MSG_MessageEntity message, String username)
		{
			if (message == null || string.IsNullOrWhiteSpace(username)) return;

			// A fresh recipient view model with no handler is used here, so the remote result is
			// never observed by this method.
			this._MarkAsReadRemotelyAsync(message, username, new MSG_MessageRecipientVM());
			this._MarkAsReadLocally(message, username);
		}
		private void _MarkAsReadRemotelyAsync(MSG_MessageEntity message, String username, MSG_MessageRecipientVM recipVM)
		{
			var messageRecipient = new MSG_MessageRecipientEntity()
			{
				MessageId = message.MessageId,
				RecipientUsername = username
			};

			// The recipient entity carries the message ID and username, and the request name
			// MESSAGE_MARKASREAD selects the operation in the business process.
			var getArgs = new AB_ProcessRequestInputArgs<MSG_MessageRecipientEntity>("MESSAGE_MARKASREAD", messageRecipient);
			recipVM.am_ProcessRequestAsync(getArgs);

			return;
		}
		private void _MarkAsReadLocally(MSG_MessageEntity message, String username)
		{
			message.HasRead = true;
			// Accepting changes keeps the HasRead flag from leaving the entity marked as modified.
			message.am_AcceptChanges();

			// Only the first recipient whose username matches exactly is flagged. A user who is
			// not a recipient changes only the message-level flag.
			var recipient = message.Recipients.FirstOrDefault(r => r.RecipientUsername == username);
			if (recipient != null)
			{
				recipient.HasRead = true;
			}
		}
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, MSG_MessageEntity currentEntity)
		{
		}
        #endregion
        #region DAL Method Overrides
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            AB_InsertReturnArgs returnArgs = null;
            var messageForSave = inputArgs.ap_InputEntity as MSG_MessageEntity;

            // returnArgs is still null at this check, so every insert goes to base.am_Insert.
            if (returnArgs == null || returnArgs.ap_ReturnCode != AB_ReturnCodes.WARNING.ToString())
            {
                returnArgs = base.am_Insert(inputArgs);
            }

            return returnArgs;
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // Any view name beginning with MESSAGEINBOX gets the inbox parameters. Other views
            // pass through to base.am_Select unchanged.
            var viewQueried = inputArgs.ap_View != null && inputArgs.ap_View.StartsWith("MESSAGEINBOX");
            if (viewQueried)
            {
                inputArgs.am_AddMiscParam(Statics.GetMessageRecipients_Param, "Y");
                inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param, "Y");
                // Parent messages are requested up to five levels deep.
                inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param_MaxDepth, 5);

                var username = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;

                if (inputArgs.ap_Query == null)
                {
                    // A default query is built from the input entity so an order can be added even
                    // when the caller sent no query.
                    inputArgs.ap_Query = inputArgs.ap_InputEntity.am_BuildDefaultQuery();
                }

                if (inputArgs.ap_Query.ap_OrderBys == null || inputArgs.ap_Query.ap_OrderBys.Any() == false)
                {
                    // Creation date is used only as a fallback order and does not replace an order
                    // the caller supplied.
                    inputArgs.ap_Query.am_AddOrderBy(MSG_MessageEntity.CreateDateTimeProperty);
                }
            }

            return base.am_Select(inputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs inputArgs)
        {
            // An INBOX fetch asks the business process to mark the message as read while fetching
            // it. The category is then rewritten to *ALL before the base fetch runs.
            if (inputArgs.ap_Category == "INBOX")
            {
                inputArgs.am_AddMiscParam(Statics.FetchMessageAndMarkAsRead_Param, "Y");
                inputArgs.am_AddMiscParam(Statics.GetMessageRecipients_Param, "Y");
                inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param, "Y");
                inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param_MaxDepth, 5);
                inputArgs.ap_Category = "*ALL";
            }
            

            var returnArgs = base.am_Fetch(inputArgs);
            // now that we have our message entity, grab the attachments.
            var msgEntity = (returnArgs as AB_FetchReturnArgs<MSG_MessageEntity>).ap_FetchedEntity;
            if (msgEntity != null)
            {
				int moduleNumber;
				// When no module entity is set, a fixed module number is used for the attachment
				// lookup.
				if (ap_ModuleEntity != null)
				{
					moduleNumber = this.ap_ModuleEntity.ModuleNumber;
				}
				else
				{
					moduleNumber = 90000368;
				}
				// Attachments are looked up by the message's unique key under the Messages
				// category used when uploading. They are added only when the lookup succeeds,
				// otherwise the list is left as fetched.
				var attachments = _FrameworkViewModel.GetDocumentsForRecord(moduleNumber, msgEntity.ap_UniqueKey, null, "Messages");
                if (attachments.ap_IsSuccess)
                {
                    foreach (var attachment in attachments.ap_RecordSet)
                    {
                        msgEntity.Attachments.Add(attachment);
                    }
                }
            }

            return returnArgs;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            var returnArgs = base.am_Update(inputArgs);
            return returnArgs;
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            var returnArgs = base.am_Delete(inputArgs);
            return returnArgs;
        }
        #endregion

        /// <summary>
        /// Adds message attachments to a message, uploading one file at a time. Returns a boolean indicating whether or not all the uploads succeeded.
        /// The method will return after the first failure - so not all attachments will be uploaded in cases where false is returned.
        /// </summary>
        /// <param name="messageNeedingAttachment">the message the files are attached to</param>
        /// <param name="attachmentEntities">the attachments whose files are uploaded</param>
        public bool AddMessageAttachments(MSG_MessageEntity messageNeedingAttachment, params AB_AttachmentEntity[] attachmentEntities)
        {
            // grab the file paths out of the collection passed
            var filePaths = attachmentEntities.Select(ent => ent.RelativeFilePath).ToArray();
            return this.AddMessageAttachments(messageNeedingAttachment, filePaths);
        }
        /// <summary>
        /// Adds message attachments to a message, uploading one file at a time. Returns a boolean indicating whether or not all the uploads succeeded.
        /// The method will return after the first failure - so not all attachments will be uploaded in cases where false is returned.
        /// </summary>
        /// <param name="messageNeedingAttachment">the message the files are attached to</param>
        /// <param name="attachmentFilePaths">the paths of the files to upload</param>
        public bool AddMessageAttachments(MSG_MessageEntity messageNeedingAttachment, params string[] attachmentFilePaths)
        {
            // A new adder per call means its messages and UploadSucceeded describe only this
            // batch. This view model's module entity supplies the module name and numbers for the
            // upload.
            MSG_MessageAttachmentAdder messageAttachmentAdder = new MSG_MessageAttachmentAdder();
            bool success = messageAttachmentAdder.AddMessageAttachments(this.ap_ModuleEntity, messageNeedingAttachment, attachmentFilePaths);

            return success;
        }
	}
}
