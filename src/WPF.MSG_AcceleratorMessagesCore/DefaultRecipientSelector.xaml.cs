using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Reflection;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.UsersDataEntity;

namespace WPF.MSG_AcceleratorMessagesCore
{
	/// <summary>
	/// Interaction logic for DefaultRecipientSelector.xaml
	/// </summary>
	public partial class DefaultRecipientSelector : UserControl, IRecipientSelector, INotifyPropertyChanged
	{
		#region -- WPF Events --
		/// <summary>
		/// PropertyChanged event implementation, to make DefaultRecipientSelector a WPF control that can be used with MVVM.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		///	This convenience method simplifies calling the PropertyChanged event.
		/// </summary>
		/// <param name="propName">A string representing the name of the property that have changed and need to broadcast PropertyChanged.</param>
		protected void Notify(string propName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
		#endregion
		
		public event EventHandler<AB_RecipientAddedEventArgs> RecipientAdded;
		protected void FireEvent<T>(EventHandler<T> eventHandler, T e) where T : EventArgs
		{
			if (eventHandler != null)
				eventHandler(this, e);
		}
		#region MessageReferenceEntity (DependencyProperty, AB_IRecipientSelector)
		public AB_BusinessObjectEntityBase MessageReferenceEntity
		{
			get { return (AB_BusinessObjectEntityBase)GetValue(MessageReferenceEntityProperty); }
			set { SetValue(MessageReferenceEntityProperty, value); }
		}
		public static readonly DependencyProperty MessageReferenceEntityProperty =
			DependencyProperty.Register("MessageReferenceEntity", typeof(AB_BusinessObjectEntityBase), typeof(DefaultRecipientSelector),
				new PropertyMetadata(new PropertyChangedCallback(_MessageReferenceEntityChanged)));
		static void _MessageReferenceEntityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			return;
		}
		#endregion	// MessageReferenceEntity (DependencyProperty, AB_IRecipientSelector)
		#region IsRecipientSelected (property, AB_IRecipientSelector)
		public bool IsRecipientSelected
		{
			get { return (RecipientUserDropdown == null ? false : RecipientUserDropdown.ap_CurrentSelectedEntity != null); }
		}
		#endregion // IsRecipientSelected (property, AB_IRecipientSelector)



		public DefaultRecipientSelector()
			: base()
		{
			InitializeComponent();
		}

		public void InitializeSelector(AB_BusinessObjectEntityBase message)
		{
			MessageReferenceEntity = message;
		}
		public bool ValidateEntity(AB_BusinessObjectEntityBase entity)
		{
			// This default selector can handle any entity.
			return true;
		}

		public void OnMessageChange(MSG_MessageEntity message)
		{
		}


		private void PART_BtnAddRecipient_Click(object sender, RoutedEventArgs e)
		{
			// Get the UsersEntity for this Recipient
			UsersEntity newRecipient = _PopulateFromOtherUserEntity(RecipientUserDropdown.ap_CurrentSelectedEntity);
			if (newRecipient == null)
				return;

			// Call our RecipientAdded event to notify the Recipients control that we are ready to add this recipient
			FireEvent<AB_RecipientAddedEventArgs>(RecipientAdded, new AB_RecipientAddedEventArgs(newRecipient));

			// Now that a new recipient has been selected and stored, deselect the selected user
			//  unless the click has already been handled
			if (!e.Handled)
				RecipientUserDropdown.am_ClearDropDownSelection();
		}
		private UsersEntity _PopulateFromOtherUserEntity(AB_BusinessObjectEntityBase untypedUserEntity)
		{
			// If the dropdown doesn't have a datacontext entity, then return nothing
			if (untypedUserEntity == null)
				return null;

			AB_BusinessObjectEntityBase userInDropdown = untypedUserEntity;
			UsersEntity newUser = new UsersEntity();

			Type _userTypeInDropdown = untypedUserEntity.GetType();
			Type _userTypeInEntity = typeof(UsersEntity);

			// Retrieve a list of UsersEntity Properties to set, and set them
			foreach (string userPropertyName in userInDropdown.ap_PropertyMetaDataObjects.Select(m => m.Key).ToList())
			{
				try
				{
					PropertyInfo unknownUserProperty = _userTypeInDropdown.GetProperty(userPropertyName);
					PropertyInfo knownUserProperty = _userTypeInEntity.GetProperty(userPropertyName);

					// If the property from the IRecipientSelector's UserEntity doesn't exist in our known UsersEntity, then ignore it
					if (unknownUserProperty == default(PropertyInfo) || knownUserProperty == default(PropertyInfo))
						continue;
					// If the value being retrieved isn't a public get, ignore it
					if (unknownUserProperty.GetMethod == default(MethodInfo) || unknownUserProperty.GetMethod.IsPublic != true)
						continue;
					// If the value being set isn't a public set, ignore it
					if (knownUserProperty.SetMethod == default(MethodInfo) || knownUserProperty.SetMethod.IsPublic != true)
						continue;

					object unknownUserPropertyValue = unknownUserProperty.GetValue(userInDropdown);
					knownUserProperty.SetValue(newUser, unknownUserPropertyValue);
				}
				catch (Exception)
				{
					// If a property is somehow undefined, don't throw anything
					//  Don't set any property, and continue with the next one
				}
			}

			// Return this populated user entity
			return newUser;
		}


		private void RecipientUserDropdown_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			_DropdownValueChanged();
		}
		private void RecipientUserDropdown_ae_ValueChanged(object sender, EventArgs e)
		{
			_DropdownValueChanged();
		}
		private void _DropdownValueChanged()
		{
			switch (IsRecipientSelected)
			{
				case true:
					PART_BtnAddRecipient.IsEnabled = true;
					PART_BtnAddRecipient.IsHitTestVisible = true;
					PART_BtnAddRecipient.Opacity = 1.0;

					break;

				case false:
					PART_BtnAddRecipient.IsEnabled = false;
					PART_BtnAddRecipient.IsHitTestVisible = false;
					PART_BtnAddRecipient.Opacity = 0.5;

					break;
			}

			Notify("IsRecipientSelected");
		}

	}
}
