/*
 * Content window that lists messages as an inbox. When an unread message is selected, it is marked
 * as read for the current user. The SETINBOXVIEW command stores the selector's mode in CurrentMode
 * and refreshes the list. MESSAGE_REPLY builds a reply entity and passes it on as a NEW command.
 * am_ExecuteSearch picks the server view from the reference fields or from CurrentMode,
 * am_SetCategory files every MESSAGEINBOX view under INBOX, and an empty ordering falls back to
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.CodeDom.Compiler;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;

using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.System;
using NORSAVAN.MSG_MessageDataMaps;
using System.Windows.Controls;

using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.MSG_AcceleratorMessagesShared;

namespace WPF.MSG_Message
{
	public partial class MSG_MessageExpContent : AB_ContentWindowBase
	{

		#region Attributes

		/// <summary>
		/// This is the same instance that is handed to base.ap_ViewModel, so am_MarkAsRead works on
		/// the window's own view model.
		/// </summary>
		NORSAVAN.MSG_MessageViewModel.MSG_MessageVM _ViewModel;

		#endregion // Attributes

		#region Properties

		/// <summary>
		/// Stays null until a SETINBOXVIEW command supplies a mode, and am_ExecuteSearch treats
		/// null as the all-messages view.
		/// </summary>
		public System.Nullable<AB_InboxViewMode> CurrentMode { get; protected set; }

		#endregion // Properties

		#region Constructors-Destructor

		static MSG_MessageExpContent()
		{
			RG_StaticInit();
		}

		public MSG_MessageExpContent(AB_VisualComponentInitializationArgs initializationArgs)
			: base(initializationArgs)
		{
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof (MSG_MessageExpContent),
				global::WPF.MSG_Message.Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			ap_DataMaps = new MSG_MessageMaps().ap_FieldMaps;

			// FindResource throws if the key is missing, and the as cast yields null if the
			// resource has another type.
			_ViewModel = FindResource("MSG_MessageVM") as NORSAVAN.MSG_MessageViewModel.MSG_MessageVM;
			base.ap_ViewModel = _ViewModel;
			ap_MainDetailType = typeof (MSG_MessageDetail);
		}

		#endregion // Constructors-Destructor
		#region Protected Abstract Methods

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
			MSG_MessageEntity msg = changedEntity as MSG_MessageEntity;
			// Only an entity whose HasRead equals false is marked, and marking happens before the
			// base selection handler runs.
			if (msg != null)
				if (msg.HasRead == false)
					_ViewModel.am_MarkAsRead(msg,AB_DataPropertyController.ap_UserIdentityStore.ap_UserName);
			base.am_AfterSelectionChanged(changedEntity);
		}

		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			String senderCommandId = command.ap_CommandID;
			switch (senderCommandId)
			{
				case "SETINBOXVIEW":
					AB_InboxViewSelector selector = e.OriginalSource as AB_InboxViewSelector;
					if(selector != null)
					{
						System.Nullable<AB_InboxViewMode> selectorMode = selector.CurrentMode;
						System.Nullable<AB_InboxViewMode> currentMode = CurrentMode;
						// Nullable comparison counts null and a set mode as different, so the
						// first mode chosen always counts as a change.
						if (selectorMode != currentMode)
						{
							CurrentMode = selectorMode;
							// Example: going from null to Received while ap_RecordCount is 0 only
							// stores the mode, whereas any later change refreshes.
							if (currentMode != null || ap_RecordCount > 0)
							{
								am_RefreshList();
							}
						}
					}
					break;
				case "MESSAGE_REPLY":
					MSG_MessageEntity messageEntity = ap_SelectedEntity as MSG_MessageEntity;
					if (messageEntity == null)
					{
						// Without a selection there is nothing to reply to, so the command is
						// stopped here after the user is told.
						MessageBox.Show("No message selected.");
						e.Handled = true;
						break;
					}
					
					String currentUser = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
					MSG_MessageEntity newReplyEntity = messageEntity.CreateReplyMessage(currentUser);
				
					// The reply entity rides as the payload of a NEW command, which is processed
					// with the same event args.
					AB_Command replyCommand = new AB_Command("NEW", Statics.MessageReplyCommandDescription, newReplyEntity);
					base.am_ProcessCommand(replyCommand, e);
					break;
			}
		}

		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			String senderCommandId = command.ap_CommandID;
			switch (senderCommandId)
			{
			}
		}
		#endregion // Protected Abstract Methods
	#region Miscellaneous

	protected override string am_SetCategory(string viewName)
	{
		// Example: "MESSAGEINBOX_SENT" maps to "INBOX", while null or other names go to the base.
		if(viewName != null && viewName.StartsWith("MESSAGEINBOX"))
			return "INBOX";
		return base.am_SetCategory(viewName);
	}
	#endregion // Miscellaneous

	#region View-specific logic
	protected override void am_ExecuteSearch(AB_SelectInputArgs inputArgs)
	{
		MSG_MessageEntity inputEntity = inputArgs.ap_InputEntity as MSG_MessageEntity;
		// A reference name and key that are both non-blank take precedence over the mode;
		// otherwise Received, then Sent, and anything else including null gives MESSAGEINBOX_ALL.
		if (!string.IsNullOrWhiteSpace(inputEntity.InReferenceToName) &&  !string.IsNullOrWhiteSpace(inputEntity.InReferenceToKey))
		{
			inputArgs.ap_View = "MESSAGEINBOX_REFERENCE";
		}
		else if(CurrentMode == AB_InboxViewMode.Received)
			inputArgs.ap_View = "MESSAGEINBOX_RECEIVED";
		else if (CurrentMode == AB_InboxViewMode.Sent)
			inputArgs.ap_View = "MESSAGEINBOX_SENT";
		else
			inputArgs.ap_View = "MESSAGEINBOX_ALL";

		base.am_ExecuteSearch(inputArgs);
	}
	public override List<AB_QueryOrderBy> am_CreateOrderBysFromView(AB_ModuleExplorerViewEntity view)
	{
		List<AB_QueryOrderBy> orderBys = base.am_CreateOrderBysFromView(view);
		// A null result from the base is replaced by an empty list so the default can be added.
		if (orderBys == null)
			orderBys = new List<AB_QueryOrderBy>();

		// Applies only when the view defines no ordering, and sorts by CreateDateTime with the
		// newest first.
		if (orderBys.Count == 0)
			orderBys.Add(new AB_QueryOrderBy(MSG_MessageEntity.CreateDateTimeProperty.ap_PropertyName, Sequence.Descending));
		return orderBys;
	}
	#endregion View-specific logic
}
}
