/*
 * View model for message entities, wiring this screen to the message business process and shaping
 * how messages are shown, queried and marked as read. When a detail view opens in View, Edit or
 * Delete mode, the current user name from AB_DataPropertyController's identity store is used to
 * flag the message read in memory and to send a mark-as-read request through a separate recipient
 * view model. Select and Fetch add inbox-specific parameters before calling the base class, and
 * Fetch then appends documents stored for the fetched record to its Attachments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageRecipientViewModel;

namespace NORSAVAN.MSG_MessageViewModel
{
    public class MSG_MessageVM : AB_ViewModel<MSG_MessageEntity>
    {
        #region Protected methods

        /// <summary>
        /// Used only by am_Fetch to look up documents stored for a fetched message.
        /// </summary>
        private OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel _FrameworkViewModel = new OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel();

		/// <summary>
		/// Sets the remote proxy type name, the in-process business process type and the service
		/// file name the base class uses to reach the message business process.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_RemoteBPTypeFullName = "NORSAVAN.MSG_MessageViewModel.ServiceProxy.MessageBPServiceContractClient";
			this.ap_DirectBPType = typeof(NORSAVAN.MSG_MessageBusinessProcess.MSG_MessageBP);
			this.ap_RemoteBPServiceName = "MSG_MessageBP.svc";
		}

		/// <summary>
		/// The shared settings are applied first, then the override key is added on top of them.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
			this.ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		/// <summary>
		/// Every selection state falls through to an empty case, so the content view is left as the
		/// base class set it up.
		/// </summary>
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, MSG_MessageEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.FocusChanged:
					break;
				case AB_SelectionState.NoItemSelected:
					break;
				case AB_SelectionState.ReferenceObjectRetrieved:
					break;
			}
		}

		/// <summary>
		/// Insert hides sender, type and id and locks the reference fields; View, Edit and Delete
		/// lock every listed field, so even Edit mode cannot change them here. Any other mode
		/// leaves the fields untouched.
		/// </summary>
		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, MSG_MessageEntity currentDataContext)
		{
			AB_RecordMode recordMode = inputArgs.ap_Mode;
			switch (recordMode)
			{
				case AB_RecordMode.Insert:
					{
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
					}
				case AB_RecordMode.View:
				case AB_RecordMode.Edit:
				case AB_RecordMode.Delete:
					{
                        // Opening a message in any of these modes marks it read for the signed-in
                        // user, without waiting for the server reply.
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
					}
			}
		}

        /// <summary>
        /// Awaitable mark-as-read: the in-memory flags are set first, then the remote request is
        /// sent and the method waits until the recipient view model raises its completion event,
        /// returning that event's return args. A null message or blank user name returns Failure
        /// args with a message and changes nothing.
        /// </summary>
        public async Task<AB_ProcessRequestReturnArgs> am_MarkAsRead(MSG_MessageEntity message, string username)
        {
			if (message == null || string.IsNullOrWhiteSpace(username))
			{ return new AB_ProcessRequestReturnArgs(AB_ReturnCodes.Failure.ToString(), new List<AB_Message>() { new AB_Message("Message or Username is null") }); }

			// The local flags are set before the remote call and stay set whatever the server
			// returns.
			this._MarkAsReadLocally(message, username);

            var tcs = new System.Threading.Tasks.TaskCompletionSource<AB_ProcessRequestReturnArgs>();
            // The handler completes the task with the server's return args, which resumes the
            // await below.
            EventHandler<AB_ProcessRequestEventArgs> handler = (sender, args) => { tcs.SetResult(args.ap_ReturnArgs); };
            var recipientVM = new MSG_MessageRecipientVM();
            recipientVM.ae_ProcessRequestAsyncCompleted += handler;
            try
            {
                this._MarkAsReadRemotelyAsync(message, username, recipientVM);
                var result = await tcs.Task;
                return result;
            }
            finally
            {
                // The handler is detached even if the request throws, so the view model holds no
                // reference to this call.
                recipientVM.ae_ProcessRequestAsyncCompleted -= handler;
            }
        }

        /// <summary>
        /// Fire-and-forget variant used by the detail setup: the request is started but its result
        /// is not observed. Same null and blank guard as am_MarkAsRead, returning silently instead.
        /// </summary>
        private void _MarkAsRead(MSG_MessageEntity message, string username)
        {
			if (message == null || string.IsNullOrWhiteSpace(username)) { return; }

			this._MarkAsReadRemotelyAsync(message, username, new MSG_MessageRecipientVM());
			this._MarkAsReadLocally(message, username);
        }

		/// <summary>
		/// Builds a recipient row holding the message id and user name and sends it as a
		/// "MESSAGE_MARKASREAD" process request; the caller passes the view model so it can listen
		/// for completion.
		/// </summary>
		private void _MarkAsReadRemotelyAsync(MSG_MessageEntity message, string username, MSG_MessageRecipientVM recipientVM)
		{
			var recipient = new MSG_MessageRecipientEntity()
			{
				MessageId = message.MessageId,
				RecipientUsername = username
			};
			var inputArgs = new AB_ProcessRequestInputArgs<MSG_MessageRecipientEntity>("MESSAGE_MARKASREAD", recipient);
			recipientVM.am_ProcessRequestAsync(inputArgs);
		}

		/// <summary>
		/// Sets HasRead on the message and accepts its changes, then sets HasRead on the first
		/// recipient whose user name matches exactly. If no recipient matches, only the message
		/// flag changes.
		/// </summary>
		private void _MarkAsReadLocally(MSG_MessageEntity message, string username)
		{
			message.HasRead = true;
			message.am_AcceptChanges();

			var recipient = message.Recipients.FirstOrDefault(r => r.RecipientUsername == username);
			if(recipient != null) { recipient.HasRead = true; }
		}

        #endregion

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, MSG_MessageEntity currentEntity)
        {
        }

		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
		{
			AB_InsertReturnArgs returnArgs = null;

			var result = inputArgs.ap_InputEntity as MSG_MessageEntity;

			// returnArgs is still null here, so the base insert always runs.
			if (returnArgs == null || returnArgs.ap_ReturnCode != AB_ReturnCodes.Failure.ToString())
			{ returnArgs = base.am_Insert(inputArgs); }

			return returnArgs;
		}

		/// <summary>
		/// Only views whose name starts with "MESSAGEINBOX" are changed; a null view goes straight
		/// to the base select.
		/// </summary>
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
		{
			if (inputArgs.ap_View != null && inputArgs.ap_View.StartsWith("MESSAGEINBOX"))
			{
				inputArgs.am_AddMiscParam(Statics.GetMessageRecipients_Param, "Y");
				inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param, "Y");
				// Requests recipients and parent messages, with parents followed up to five
				// levels.
				inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param_MaxDepth, 5);

				var username = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;

				// A default query is built when none was supplied, so the sort below has something
				// to attach to.
				if (inputArgs.ap_Query == null) { inputArgs.ap_Query = inputArgs.ap_InputEntity.am_BuildDefaultQuery(); }

				// Newest messages come first only when the caller set no ordering; an existing
				// order is kept.
				if (inputArgs.ap_Query.ap_OrderBys == null || !inputArgs.ap_Query.ap_OrderBys.Any())
				{ inputArgs.ap_Query.am_AddOrderBy(MSG_MessageEntity.CreateDateTimeProperty, Sequence.Descending); }
			}

			var result = base.am_Select(inputArgs);
			return result;
		}

		public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs inputArgs)
		{
			// "INBOX" fetches also ask the server to mark the message read, then the category is
			// replaced with "*ALL" before the base fetch.
			if (inputArgs.ap_Category == "INBOX")
			{
				inputArgs.am_AddMiscParam(Statics.FetchMessageAndMarkAsRead_Param, "Y");
				inputArgs.am_AddMiscParam(Statics.GetMessageRecipients_Param, "Y");
				inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param, "Y");
				inputArgs.am_AddMiscParam(Statics.GetMessageParents_Param_MaxDepth, 5);

				inputArgs.ap_Category = "*ALL";
			}

			var returnArgs = base.am_Fetch(inputArgs);

			var fetch = returnArgs as AB_FetchReturnArgs<MSG_MessageEntity>;
			var entity = fetch.ap_FetchedEntity;
			if(entity != null)
			{
				// Falls back to a fixed module number when no module entity is set.
				var modId = ap_ModuleEntity?.ModuleNumber ?? 90000368;
				var result = _FrameworkViewModel.GetDocumentsForRecord(modId, entity.ap_UniqueKey, null, "Messages");

				// Found documents are appended to Attachments; on failure the entity keeps what it
				// already had.
				if(result.ap_IsSuccess)
				{
					foreach(var att in result.ap_RecordSet) { entity.Attachments.Add(att); }
				}
			}

			return returnArgs;
		}

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
		{
			AB_UpdateReturnArgs returnArgs = base.am_Update(inputArgs);
			return returnArgs;
		}

		public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
		{
			AB_PermDeleteReturnArgs returnArgs = base.am_Delete(inputArgs);
			return returnArgs;
		}

        /// <summary>
        /// Converts each attachment to its relative file path and delegates to the path overload.
        /// </summary>
        public bool AddMessageAttachments(MSG_MessageEntity messageNeedingAttachment, params AB_AttachmentEntity[] attachmentEntities)
        {
            var attachmentFilePaths = attachmentEntities.Select(ent => ent.RelativeFilePath)
                .ToArray();
            return this.AddMessageAttachments(messageNeedingAttachment, attachmentFilePaths);
        }

        /// <summary>
        /// A new adder is created on each call; the result is whatever it reports for the module,
        /// message and paths.
        /// </summary>
        public bool AddMessageAttachments(MSG_MessageEntity messageNeedingAttachment, params string[] attachmentFilePaths)
        {
            var attacher = new MSG_MessageAttachmentAdder();
            var result = attacher.AddMessageAttachments(this.ap_ModuleEntity
                                            , messageNeedingAttachment
                                            , attachmentFilePaths);
            return result;
        }
    }
}
