/*
 * A UserControl that shows one message at a time from a list kept newest-first. Adding inserts at
 * index 0 and displays that message. The up and down buttons step through the list with
 * _ShowMessage, which keeps _CurrentMessageIndex and the button states in step. Each message gets
 * a number from _MessageID, and am_RemoveMessage finds messages by that number. The popup button
 * hands the whole list and the current index to a single reused AB_MessagePopup.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_MessageConsole.xaml
	/// </summary>
	public partial class AB_MessageConsole : UserControl
	{

		private ObservableCollection<AB_Message> _Messages;
		private int _MessageID
		{
			// Every read advances the counter, so each read uses up a number: the first read gives
			// 1, the next 2.
			get
			{
				_MsgIncrementer++;
				return _MsgIncrementer;
			}
		}
		private AB_MessagePopup _MsgPopup { get; set; }
		private int _MsgIncrementer = 0;
		private int _CurrentMessageIndex = 0;

		public AB_MessageConsole()
		{
			_Messages = new ObservableCollection<AB_Message>();
			InitializeComponent();
			TxtBlckMessage.Text = "";

			_AdjustButtonsEnabledValue();
		}

		public int am_AddMessage(AB_Message MessageToShow, bool ShowImmediately)
		{
			// Overwrites any number the message already had, including one given by its
			// constructor.
			MessageToShow.am_SetMessageNumber(_MessageID);
			_Messages.Insert(0, MessageToShow);
			_ShowMessage(0);
			if (ShowImmediately) AB_SystemController.am_UpdateUiImmediately();

			// The caller keeps this number to pass to am_RemoveMessage later.
			return MessageToShow.MessageNumber;
		}

		public void am_RemoveMessage(int MessageIdToRemove)
		{

			bool blRemove = false;
			int intRemoveIndex = 0;
			foreach (AB_Message msg in _Messages)
			{
				if (msg.MessageNumber == MessageIdToRemove)
				{
					blRemove = true;
					break;
				}
				intRemoveIndex += 1;

			}

			if (blRemove)
			{
				//reset message if needed
				_Messages.RemoveAt(intRemoveIndex);
				// Keeps the display on a sensible message. With current 3 and index 1 removed,
				// current becomes 2 and shows the same message. If the current message itself is
				// removed at index above 0, the display moves to the newer message before it.
				if (_CurrentMessageIndex > intRemoveIndex || (_CurrentMessageIndex == intRemoveIndex && intRemoveIndex > 0)) _CurrentMessageIndex--;
				_ShowMessage(_CurrentMessageIndex);
				_AdjustButtonsEnabledValue();
			}
		}

		public void am_AddMessages(System.Collections.IList Messages, bool ShowImmediately)
		{
			if (Messages == null) return;

			// Walking backwards while inserting at 0 keeps the input order: for [A, B], B goes in
			// first and A ends up on top. B therefore gets the lower number.
			for (int intMessage = Messages.Count - 1; intMessage >= 0; intMessage--)
			{
				((AB_Message)Messages[intMessage]).am_SetMessageNumber(_MessageID);
				_Messages.Insert(0, (AB_Message)Messages[intMessage]);
			}

			_ShowMessage(0);
			if (ShowImmediately) AB_SystemController.am_UpdateUiImmediately();
		}

		public AB_Message[] am_GetMessages()
		{
			return _Messages.ToArray();
		}


		public int am_AddMessage(string MessageText, bool ShowImmediately)
		{
			// The constructor takes one number and am_AddMessage then assigns another, so the
			// first such message ends up numbered 2, not 1.
			AB_Message MessageToShow = new AB_Message(MessageText, _MessageID);
			return am_AddMessage(MessageToShow, ShowImmediately);

		}


		private void _ShowMessage(int MessageIndex)
		{
			if (MessageIndex < _Messages.Count && MessageIndex >= 0)
			{
				_CurrentMessageIndex = MessageIndex;
				TxtBlckMessage.Text = _Messages[_CurrentMessageIndex].Text;
				_AdjustButtonsEnabledValue();
			}
			else
			{
				TxtBlckMessage.Text = "";
			}
		}

		private void _AdjustButtonsEnabledValue()
		{
			if (_Messages.Count == 1 || _Messages.Count == 0)
			{
				BtnDownMsg.IsEnabled = false;
				BtnUpMsg.IsEnabled = false;
			}
			else if (_CurrentMessageIndex == 0)
			{
				BtnDownMsg.IsEnabled = true;
				BtnUpMsg.IsEnabled = false;
			}
			else if (_CurrentMessageIndex == _Messages.Count - 1)
			{
				BtnUpMsg.IsEnabled = true;
				BtnDownMsg.IsEnabled = false;
			}
			else
			{
				BtnDownMsg.IsEnabled = true;
				BtnUpMsg.IsEnabled = true;
			}

			if (_Messages.Count > 0)
			{
				BtnShowMessagePopup.IsEnabled = true;
			}
			else
			{
				BtnShowMessagePopup.IsEnabled = false;
			}
		}

		public void am_ClearMessages()
		{
			_Messages.Clear();
			TxtBlckMessage.Text = "";

			_AdjustButtonsEnabledValue();
		}

		public void am_ClearMessages(AB_MessageType messageType)
		{
			var list = _Messages.ToList();
			list.RemoveAll(o => o.MessageType == messageType);
			// Builds a new collection rather than editing the old one in place. The oldest
			// remaining message is shown as current; on an empty result the text is null and the
			// index is -1.
			_Messages = list.am_ToObservable();
			TxtBlckMessage.Text = _Messages.Select(o => o.Text).LastOrDefault();
			_CurrentMessageIndex = _Messages.Count - 1;
			_AdjustButtonsEnabledValue();
		}

		private void BtnDownMsg_Click(object sender, RoutedEventArgs e)
		{
			_ShowMessage(_CurrentMessageIndex + 1);
		}

		private void BtnUpMsg_Click(object sender, RoutedEventArgs e)
		{
			_ShowMessage(_CurrentMessageIndex - 1);
		}

		private void BtnShowMessagePopup_Click(object sender, RoutedEventArgs e)
		{
			// Created on first use and reused afterwards, linked back to this console.
			if (_MsgPopup == null) _MsgPopup = new AB_MessagePopup { ap_Console = this };

			_MsgPopup.am_ShowMessages(_Messages, _CurrentMessageIndex);
		}

		public void am_ShowMessagePopup()
		{
			// Passes null event arguments, which the click handler never reads.
			BtnShowMessagePopup_Click(this, null);
		}
	}
}
