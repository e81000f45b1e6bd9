using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
	public class AB_TimePicker : AB_InputControlWithLabel
	{
		private static bool? _isInDesignMode = null;

		#region Dependency Properties

		//*************************************************************************************************
		// 
		// The dependency properties here expose the properties of the wraped AB_TimePickerControl.
		// 
		//*************************************************************************************************

		/// <summary>
		/// DependencyProperty for <see cref="ap_IsMilitaryTimeProperty" />.
		/// </summary>
		public static readonly DependencyProperty ap_IsMilitaryTimeProperty =
				DependencyProperty.Register("ap_IsMilitaryTime",
						typeof(Boolean),
						typeof(AB_TimePicker),
						new PropertyMetadata(false));

		/// <summary>
		/// Gets or sets the <see cref="ap_IsMilitaryTime" /> property. 
		/// </summary>
		public bool ap_IsMilitaryTime
		{
			get { return (bool)GetValue(ap_IsMilitaryTimeProperty); }
			set { SetValue(ap_IsMilitaryTimeProperty, value); }
		}

		/// <summary>
		/// DependencyProperty for <see cref="ap_Value" />.
		/// </summary>
		public static readonly DependencyProperty ap_ValueProperty =
			DependencyProperty.Register("ap_Value", typeof(TimeSpan?), typeof(AB_TimePicker),
					new PropertyMetadata(null, new PropertyChangedCallback(_OnValueChanged)));

		/// <summary>
		/// Gets or sets the bindable time. 
		/// </summary>
		public TimeSpan? ap_Value
		{
			get
			{
				return (TimeSpan?)GetValue(ap_ValueProperty);
			}
			set
			{
				SetValue(ap_ValueProperty, value);
			}
		}

		private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender is AB_InputControlWithLabel)
			{
				((AB_TimePicker)sender).am_SignalValueChanged();
			}
		}

		/// <summary>
		/// DependencyProperty for <see cref="ap_SecondsVisibility" />.
		/// </summary>
		public static readonly DependencyProperty ap_SecondsVisibilityProperty =
				DependencyProperty.Register("ap_SecondsVisibility",
						typeof(Visibility),
						typeof(AB_TimePicker),
						new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Gets or sets the <see cref="ap_SecondsVisibility" /> property. 
		/// </summary>
		public Visibility ap_SecondsVisibility
		{
			get { return (Visibility)GetValue(ap_SecondsVisibilityProperty); }
			set { SetValue(ap_SecondsVisibilityProperty, value); }
		}
		#endregion


		public AB_TimePickerControl ap_TimePicker { get; set; }

		public AB_TimePicker()
			: base()
		{
			ap_TimePicker = new AB_TimePickerControl();
			this.Content = ap_TimePicker;

			//Bind the wrapped AB_TimePicker's ap_IsMilitaryTime to this AB_TimePicker's.
			Binding bindingIsMilitaryTime = new Binding("ap_IsMilitaryTime");
			bindingIsMilitaryTime.Source = this;
			bindingIsMilitaryTime.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			bindingIsMilitaryTime.Mode = BindingMode.OneWay;
			ap_TimePicker.SetBinding(AB_TimePickerControl.ap_IsMilitaryTimeProperty, bindingIsMilitaryTime);

			//Bind the wrapped AB_TimePicker's ap_Value to this AB_TimePicker's.
			Binding binding = new Binding("ap_Value");
			binding.Source = this;
			binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			binding.Mode = BindingMode.TwoWay;
			ap_TimePicker.SetBinding(AB_TimePickerControl.ap_ValueProperty, binding);

			//Bind the wrapped AB_TimePicker's IsReadOnly to this AB_TimePicker's.
			Binding bindingIsReadOnly = new Binding("IsReadOnly");
			bindingIsReadOnly.Source = this;
			bindingIsReadOnly.Mode = BindingMode.OneWay;
			ap_TimePicker.SetBinding(AB_TimePickerControl.IsReadOnlyProperty, bindingIsReadOnly);

			//Bind the wrapped AB_TimePicker's ap_SecondsVisiblity to this AB_TimePicker's.
			Binding bindingSecondsVisibility = new Binding("ap_SecondsVisibility");
			bindingSecondsVisibility.Source = this;
			bindingSecondsVisibility.Mode = BindingMode.OneWay;
			ap_TimePicker.SetBinding(AB_TimePickerControl.ap_SecondsVisibilityProperty, bindingSecondsVisibility);

			//The TimePicker is not compliant yet, so just force the alignment for now.
			HorizontalContentAlignment = HorizontalAlignment.Left;

			ap_TimePicker.LostFocus += ap_TimePicker_LostFocus;

			Binding stylebinding = new Binding("ap_InputControlStyle");
			stylebinding.Source = this;
			stylebinding.Mode = BindingMode.OneWay;
			ap_TimePicker.SetBinding(FrameworkElement.StyleProperty, stylebinding);

			if (IsInDesignModeStatic)
			{
			}
		}

		protected override void am_SetBinding()
		{
			base.am_SetBinding();

			// If the ap_Binding is not set to TimeSpan or Nullable<TimeSpan> then converter is needed (the underlying type of the bound attribute
			//  is probably DateTime)....
			if (ap_PropertyMetaData != null
					&& ap_PropertyMetaData.ap_TypeOfDbData == AB_TypeOfDbData.Time
					&& (ap_PropertyMetaData.ap_PropertyType != typeof(TimeSpan) && ap_PropertyMetaData.ap_PropertyType != typeof(TimeSpan?)))
			{
				ap_Binding.Converter = new AB_TimeConverter();
				ap_Binding.ConverterParameter = ap_PropertyMetaData.ap_Format;
			}

			//a single explicit binding to the AB_TimePickerControl's Value property is needed, since the AB_TimePicker's Content is being replaced (not a ContentPresenter)....
			SetBinding(ap_ValueProperty, ap_Binding);
		}

		#region DesignMode Helpers

		public static bool IsInDesignModeStatic
		{
			get
			{
				if (!_isInDesignMode.HasValue)
				{
					var prop = DesignerProperties.IsInDesignModeProperty;
					_isInDesignMode = (bool)DependencyPropertyDescriptor
						.FromProperty(prop, typeof(FrameworkElement))
						.Metadata.DefaultValue;
				}
				return _isInDesignMode.Value;
			}
		}
		#endregion //DesignMode Helpers

		private void ap_TimePicker_LostFocus(object sender, RoutedEventArgs e)
		{
			am_OnInputControlLostFocus();
		}

		protected override Boolean am_SetInputControlFocus()
		{
			return ap_TimePicker.Focus();
		}

		protected override void am_SetDefaultStyle()
		{
			base.am_SetDefaultStyle();
			this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TimePickerDefaultStyle");
		}

		protected override void am_SetInErrorStyle()
		{
			base.am_SetInErrorStyle();
			this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TimePickerInErrorStyle");
		}

		protected override void am_SetReadOnlyStyle()
		{
			base.am_SetReadOnlyStyle();
			this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TimePickerReadOnlyStyle");
		}

		protected override void am_SetRequiredInErrorStyle()
		{
			base.am_SetRequiredInErrorStyle();
			this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TimePickerInErrorRequiredStyle");
		}

		protected override void am_SetRequiredStyle()
		{
			base.am_SetRequiredStyle();
			this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TimePickerRequiredStyle");
		}
	}
}
