/*
 * Drop-down for picking a message recipient, which has a composite key made of a nullable Guid
 * MessageId and a nullable int RecipientId. Both key properties bind two-way and route their
 * changes to the inherited IdChanged callback. am_SetParentProperties loads the XAML and
 * configures the base with the view model, detail type, view name, MessageId as the display
 * member, the entity type, a maximum of 25 and both keys. SetValue raises ap_KeysPopulating and
 * then assigns both parts.
 */
using System;
using System.Windows;
using System.CodeDom.Compiler;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageRecipientDataEntity;

namespace WPF.MSG_MessageRecipient
{
	/// <summary>
	/// Interaction logic for MSG_MessageRecipientDropDown.xaml
	/// </summary>
	public partial class MSG_MessageRecipientDropDown : AB_DropDownBase
	{
		#region Keys
		public static readonly DependencyProperty MessageIdProperty = DependencyProperty.Register("MessageId",
			typeof(System.Nullable<System.Guid>), typeof(MSG_MessageRecipientDropDown),
			new FrameworkPropertyMetadata(default(System.Nullable<System.Guid>),
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IdChanged)));

		public System.Nullable<System.Guid> MessageId
		{
			get { return (System.Nullable<System.Guid>) GetValue(MessageIdProperty); }
			set { SetValue(MessageIdProperty, value); }
		}

		/// <summary>
		/// The second part of the key, and it shares the same IdChanged callback as MessageId.
		/// </summary>
		public static readonly DependencyProperty RecipientIdProperty = DependencyProperty.Register("RecipientId",
			typeof(System.Nullable<int>), typeof(MSG_MessageRecipientDropDown),
			new FrameworkPropertyMetadata(default(System.Nullable<int>),
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IdChanged)));

		public System.Nullable<int> RecipientId
		{
			get { return (System.Nullable<int>) GetValue(RecipientIdProperty); }
			set { SetValue(RecipientIdProperty, value); }
		}

		#endregion // Keys
		#region Abstract Methods

		protected override void am_SetParentProperties()
		{
			this.InitializeComponent();

			ap_SbInterfaceReferenceID = "MSG_MessageRecipientDropDown";
			ap_ViewModel = new NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM();
			ap_DetailType = typeof(MSG_MessageRecipientDetail);
			ap_CurrentView = "MSG_MessageRecipient";
			// Items show their MessageId, so two recipients of the same message display the same
			// text.
			ap_ComboBoxDisplayMemberPath = MSG_MessageRecipientEntity.MessageIdProperty.ap_PropertyName;
			ap_EntityType = typeof(MSG_MessageRecipientEntity);
			ap_MaxCount = 25;
			// The array must hold both key parts, or the base class would see only part of the
			// composite key.
			ap_KeyDependencyProperties = new DependencyProperty[] { MessageIdProperty, RecipientIdProperty };
		}

		#endregion

		public void SetValue(System.Nullable<System.Guid> MessageId, System.Nullable<int> RecipientId)
		{
			// purposely bypass keys changed logic because keys set at same time
			ap_KeysPopulating = true;
			// MessageId is assigned first and RecipientId second, and each assignment fires
			// IdChanged while ap_KeysPopulating is true.
			this.MessageId = MessageId;
			this.RecipientId = RecipientId;
		}
	}
}
