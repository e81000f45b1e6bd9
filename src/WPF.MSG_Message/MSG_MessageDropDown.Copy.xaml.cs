/*
 * Provides a drop-down control for picking a message, keyed by a single nullable Guid. The key is
 * a dependency property that binds two-way and reports changes through the inherited IdChanged
 * callback. am_SetParentProperties loads the XAML and configures the base control: view model,
 * detail type, view name, display member, entity type, a maximum count of 25 and the list of key
 * properties. SetValue raises ap_KeysPopulating before it assigns the key.
 */
using System;
using System.Windows;
using System.CodeDom.Compiler;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageDataEntity;

namespace WPF.MSG_Message
{
	/// <summary>
	/// Interaction logic for MSG_MessageDropDown.xaml
	/// </summary>
	public partial class MSG_MessageDropDown : AB_DropDownBase
	{
		#region Keys
		/// <summary>
		/// Binds two-way by default, so a selection made in the control flows back to the bound
		/// source without Mode=TwoWay in XAML.
		/// </summary>
		public static readonly DependencyProperty MessageIdProperty = DependencyProperty.Register("MessageId",
			typeof(System.Nullable<System.Guid>), typeof(MSG_MessageDropDown),
			new FrameworkPropertyMetadata(default(System.Nullable<System.Guid>),
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IdChanged)));

		public System.Nullable<System.Guid> MessageId
		{
			get { return (System.Nullable<System.Guid>) GetValue(MessageIdProperty); }
			set { SetValue(MessageIdProperty, value); }
		}

		#endregion // Keys
		#region Abstract Methods

		protected override void am_SetParentProperties()
		{
			this.InitializeComponent();

			ap_SbInterfaceReferenceID = "MSG_MessageDropDown";
			ap_ViewModel = new NORSAVAN.MSG_MessageViewModel.MSG_MessageVM();
			ap_DetailType = typeof(MSG_MessageDetail);
			ap_CurrentView = "MSG_Message";
			ap_ComboBoxDisplayMemberPath = MSG_MessageEntity.MessageIdProperty.ap_PropertyName;
			ap_EntityType = typeof(MSG_MessageEntity);
			ap_MaxCount = 25;
			// The base class learns the control's keys from this array, so it has to list every
			// key property registered above.
			ap_KeyDependencyProperties = new DependencyProperty[] { MessageIdProperty };
		}

		#endregion

		/// <summary>
		/// Overloads the inherited SetValue(DependencyProperty, object) by taking the key value
		/// itself rather than a property and an object.
		/// </summary>
		public void SetValue(System.Nullable<System.Guid> MessageId)
		{
			// purposely bypass keys changed logic because keys set at same time
			ap_KeysPopulating = true;
			// Assigning through the wrapper calls SetValue(MessageIdProperty, ...), so IdChanged
			// fires while ap_KeysPopulating is still true.
			this.MessageId = MessageId;
		}
	}
}
