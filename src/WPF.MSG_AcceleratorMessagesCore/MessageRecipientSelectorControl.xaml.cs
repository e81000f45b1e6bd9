using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_AcceleratorMessagesShared;

namespace WPF.MSG_AcceleratorMessagesCore
{
	/// <summary>
	/// Interaction logic for MessageRecipientSelectorControl.xaml
	/// </summary>
	[TemplatePart(Name="PART_RecipientSelectorControl", Type=typeof(ContentPresenter))]
	public partial class MessageRecipientSelectorControl : UserControl, INotifyPropertyChanged
	{
		#region EventHandlers
		public event EventHandler<AB_RecipientAddedEventArgs> RecipientAdded;
		#endregion // EventHandlers


		#region -- WPF Events --
		/// <summary>
		/// PropertyChanged event implementation, to make MessageRecipientSelector a WPF control that can be used with MVVM.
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

		#region MessageReferenceEntity (DependencyProperty)
		public AB_BusinessObjectEntityBase MessageReferenceEntity
		{
			get { return (AB_BusinessObjectEntityBase)GetValue(MessageReferenceEntityProperty); }
			set { SetValue(MessageReferenceEntityProperty, value); }
		}
		public static readonly DependencyProperty MessageReferenceEntityProperty =
			DependencyProperty.Register("MessageReferenceEntity", typeof(AB_BusinessObjectEntityBase), typeof(MessageRecipientSelectorControl),
				new PropertyMetadata(new PropertyChangedCallback(_MessageReferenceEntityChanged)));
		static void _MessageReferenceEntityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			MessageRecipientSelectorControl ctrl = obj as MessageRecipientSelectorControl;
			if (ctrl == null)
				return;

			AB_BusinessObjectEntityBase newEntity = e.NewValue as AB_BusinessObjectEntityBase;
			ctrl._InitializeRecipientSelector(newEntity);
		}
		#endregion	// MessageReferenceEntity (DependencyProperty)
		#region RecipientSelector (DependencyProperty)
		public IRecipientSelector RecipientSelector
		{
			get { return (IRecipientSelector)GetValue(RecipientSelectorProperty); }
			set
			{
				SetValue(RecipientSelectorProperty, value);
			}
		}
		public static readonly DependencyProperty RecipientSelectorProperty =
			DependencyProperty.Register("RecipientSelector", typeof(IRecipientSelector), typeof(MessageRecipientSelectorControl),
				new PropertyMetadata(new PropertyChangedCallback(_RecipientSelectorChanged)));
		static void _RecipientSelectorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			MessageRecipientSelectorControl ctrl = obj as MessageRecipientSelectorControl;
			if (ctrl == null)
				return;

			IRecipientSelector oldSelector = e.OldValue as IRecipientSelector;
			if (oldSelector != null)
				oldSelector.RecipientAdded -= ctrl._BubbleUpAddRecipientEvent;

			IRecipientSelector newSelector = e.NewValue as IRecipientSelector;
			if (newSelector != null)
				newSelector.RecipientAdded += ctrl._BubbleUpAddRecipientEvent;
		}
		#endregion	// RecipientSelector (DependencyProperty)

		#region RecipientSelectorType (Standard Property)
		public Type RecipientSelectorType { get; protected set; }
		#endregion // RecipientSelectorType (Standard Property)



		object _RecipientSelectorLoadingLocker = new object();



		public MessageRecipientSelectorControl() : base()
		{
			this.Loaded += MessageRecipientSelectorControl_Loaded;

			InitializeComponent();
		}

		public void OnMessageChange(MSG_MessageEntity message)
		{
			// Notify the recipient selector, if it's currently loaded, of the change, and let it do its own processing as well
			if (RecipientSelector != null)
				RecipientSelector.OnMessageChange(message);
		}


		#region Event Handlers
		private void MessageRecipientSelectorControl_Loaded(object sender, RoutedEventArgs e)
		{
			_InitializeRecipientSelector(this.MessageReferenceEntity);
		}
		#endregion // Event Handlers


		#region Methods
		/// <summary>
		/// Sets the Message Recipient Selection control's RecipientSelector, populating it either from the message reference entity,
		///  or by trying to load a custom type.  
		/// Load the custom type, if the value is not populated.
		/// </summary>
		/// <param name="entity"></param>
		private void _InitializeRecipientSelector(AB_BusinessObjectEntityBase entity = null)
		{
			//	A
			// We only need to try to find a recipient selector if we can't populate it forcibly from the message reference entity
			if (this.RecipientSelector == null || this.RecipientSelector is DefaultRecipientSelector || this.RecipientSelector.ValidateEntity(entity) != true)
			{
				IRecipientSelector msgSelector = _TryLoadCustomSelector(entity);
				if (msgSelector == null)
					msgSelector = _LoadDefaultSelector();

				if (msgSelector != null)
				{
					this.RecipientSelector = msgSelector;
					this.RecipientSelectorType = msgSelector.GetType();
				}
			}

			//	B
			// In the case of either A or B
			if (this.RecipientSelector != null)
				this.RecipientSelector.InitializeSelector(entity);

		}
		/// <summary>
		/// Loads and attempts to validate a custom selector, retrieved from the static enqueued data property controller
		/// </summary>
		/// <param name="messageInReferenceToEntity"></param>
		/// <param name="forceOverride"></param>
		/// <returns></returns>
		private IRecipientSelector _TryLoadCustomSelector(AB_BusinessObjectEntityBase messageInReferenceToEntity, bool forceOverride = false)
		{
			// Get our properties from the acceleration wrapper, if they're defined 
			string selectorAssembly = AB_DataPropertyController.ap_MessageRecipientCustomSelectorAssembly;
			string selectorClass = AB_DataPropertyController.ap_MessageRecipientCustomSelectorClass;
			if (string.IsNullOrWhiteSpace(selectorAssembly) || string.IsNullOrWhiteSpace(selectorClass))
				return null;

			// In the case that the assembly name and class names are populated, take an attempt to locate the type and create an instance
			Type recipientSelector = _LoadCustomSelectorType(selectorAssembly, selectorClass);
			IRecipientSelector selectorInstance = _LoadRecipientSelector(recipientSelector);

			// Check to make sure the type is valid for the current message reference object
			if (selectorInstance == null)
				return null;
			if (selectorInstance.ValidateEntity(messageInReferenceToEntity) != true)
				return null;

			return selectorInstance;
		}
		private Type _LoadCustomSelectorType(string selectorAssembly, string selectorClass)
		{
			try
			{
				// Attempt to load
				Assembly customAssembly = Assembly.Load(selectorAssembly);
				if (customAssembly == default(Assembly))
					return null;

				// Identify our class
				return customAssembly.GetTypes().SingleOrDefault(t => string.Equals(t.Name, selectorClass, StringComparison.OrdinalIgnoreCase));
			}
			catch (Exception ex)
			{
				Logger.Default.am_WriteLog("MessageRecipientSelectorControl", AB_LogLevel.Failure, "_LoadCustomSelectorType", ex.ToString());
				return null;
			}
		}
		private IRecipientSelector _LoadDefaultSelector()
		{
			// Attempt to load an instance of our DefaultSelector type
			Type defaultSelector = typeof(DefaultRecipientSelector);
			return _LoadRecipientSelector(defaultSelector);
		}
		/// <summary>
		/// Creates an instance of the control, given its type.  If the type is invalid, or the user doesn't specify
		///  one, uses the RecipientSelectorType property of the MessageRecipientControl (this should've been set
		///  by a previous assignment)
		/// </summary>
		/// <param name="recipientSelectorType">Valid Type</param>
		/// <returns></returns>
		private IRecipientSelector _LoadRecipientSelector(Type recipientSelectorType = null)
		{
			// Use the type passed in, or use our backing property
			Type selectorType = recipientSelectorType ?? RecipientSelectorType;
			if (selectorType == default(Type))
				return null;

			try
			{
				// Attempt to create an instance of said selector type.
				object selectorInstance = Activator.CreateInstance(selectorType);

				return selectorInstance as IRecipientSelector;
			}
			catch (Exception ex)
			{
				Logger.Default.am_WriteLog("MessageRecipientSelectorControl", AB_LogLevel.Failure, "_LoadCustomSelector", ex.ToString());
				return null;
			}
		}
		private void _SetRecipientSelector(IRecipientSelector selector, AB_BusinessObjectEntityBase entity, bool doNotSetEntityOnSelector = false)
		{
			lock (_RecipientSelectorLoadingLocker)
			{
				if (doNotSetEntityOnSelector == false)
					selector.MessageReferenceEntity = entity;

				this.RecipientSelector = selector;
			}
		}
		#endregion // Methods



		#region _BubbleUpEvents()
		private void _BubbleUpAddRecipientEvent(object obj, AB_RecipientAddedEventArgs e)
		{
			if (RecipientAdded != null)
				RecipientAdded(this, e);
		}
		#endregion // _BubbleUpEvents()
	}



	#region AB_RecipientAddedEventArgs
	public class AB_RecipientAddedEventArgs : EventArgs
	{
		public NORSAVAN.UsersDataEntity.UsersEntity NewRecipient { get; private set; }

		public bool PreventUserFromDeletingThisRecipient { get; set; }


		public AB_RecipientAddedEventArgs(NORSAVAN.UsersDataEntity.UsersEntity newRecipient,
										  bool preventUserDelete = false)
		{
			NewRecipient = newRecipient;

			PreventUserFromDeletingThisRecipient = preventUserDelete;
		}
	}
	#endregion // AB_RecipientAddedEventArgs
}
