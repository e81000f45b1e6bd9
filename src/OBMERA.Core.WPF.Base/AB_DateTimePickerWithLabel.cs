/*
 * Wraps an AB_DateTimePicker in the base labelled input control and mirrors this control's
 * dependency properties onto the inner picker through bindings made in the constructor. The date
 * flows both ways through ap_Value, which am_SetBinding also binds to the base class's ap_Binding.
 * The other settings flow only from this control to the picker. The style hooks called by the base
 * class each swap a resource reference in ap_InputControlStyle, which the constructor's style
 * binding forwards to the picker, while the background is derived from base state by a converter.
 */
using System;
using System.ComponentModel;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DateTimePickerWithLabel : AB_InputControlWithLabel
    {
        /// <summary>
        /// Stays null until IsInDesignModeStatic is first read, then caches the answer for every
        /// instance for the rest of the process.
        /// </summary>
        private static bool? _isInDesignMode;

        #region Dependency Properties        

        public static readonly DependencyProperty ap_ValueProperty =
            DependencyProperty.Register("ap_Value", typeof(DateTime?), typeof(AB_DateTimePickerWithLabel),
                new PropertyMetadata(null, _OnValueChanged));

        /// <summary>
        /// Defaults to null. Any change, whether from the picker or from the bound source, runs
        /// _OnValueChanged, which calls the base class's am_SignalValueChanged.
        /// </summary>
        public DateTime? ap_Value
        {
            get { return (DateTime?)GetValue(ap_ValueProperty); }
            set { SetValue(ap_ValueProperty, value); }
        }

        private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var control = sender as AB_DateTimePickerWithLabel;
            if (control != null)
                control.am_SignalValueChanged();
        }

        /// <summary>
        /// Defaults are: calendar icon false, up/down true, custom format empty, format Short. The
        /// picker gets these through one-way bindings, so its own changes to them do not flow back
        /// here.
        /// </summary>
        public static readonly DependencyProperty ap_ShowCalendarIconProperty =
            DependencyProperty.Register("ap_ShowCalendarIcon",
                typeof(bool), typeof(AB_DateTimePickerWithLabel), new UIPropertyMetadata(false));

        public bool ap_ShowCalendarIcon
        {
            get { return (bool)GetValue(ap_ShowCalendarIconProperty); }
            set { SetValue(ap_ShowCalendarIconProperty, value); }
        }

        public static readonly DependencyProperty ap_ShowUpDownProperty =
            DependencyProperty.Register("ap_ShowUpDown",
                typeof(bool), typeof(AB_DateTimePickerWithLabel), new UIPropertyMetadata(true));

        public bool ap_ShowUpDown
        {
            get { return (bool)GetValue(ap_ShowUpDownProperty); }
            set { SetValue(ap_ShowUpDownProperty, value); }
        }

        public static readonly DependencyProperty ap_CustomFormatProperty =
            DependencyProperty.Register("ap_CustomFormat",
                typeof(string), typeof(AB_DateTimePickerWithLabel), new UIPropertyMetadata(""));

        public string ap_CustomFormat
        {
            get { return (string)GetValue(ap_CustomFormatProperty); }
            set { SetValue(ap_CustomFormatProperty, value); }
        }

        public static readonly DependencyProperty ap_FormatProperty =
            DependencyProperty.Register("ap_Format",
                typeof(AB_DateTimePickerFormat), typeof(AB_DateTimePickerWithLabel), new UIPropertyMetadata(AB_DateTimePickerFormat.Short));

        public AB_DateTimePickerFormat ap_Format
        {
            get { return (AB_DateTimePickerFormat)GetValue(ap_FormatProperty); }
            set { SetValue(ap_FormatProperty, value); }
        }


        #endregion

        #region Public Properties
        /// <summary>
        /// Created and set as Content in the constructor. All constructor bindings target that
        /// first instance, so assigning another picker later leaves it unbound.
        /// </summary>
        public AB_DateTimePicker ap_DateTimePicker { get; set; }

        public static bool IsInDesignModeStatic
        {
            get
            {
                if (!_isInDesignMode.HasValue)
                {
                    var designModeProperty = DesignerProperties.IsInDesignModeProperty;
                    // The designer overrides the metadata default of IsInDesignModeProperty for
                    // FrameworkElement, so reading that default tells a design surface from a
                    // running application without an element instance.
                    _isInDesignMode = (bool)DependencyPropertyDescriptor
                        .FromProperty(designModeProperty, typeof(FrameworkElement))
                        .Metadata.DefaultValue;
                }
                return _isInDesignMode.Value;
            }
        }
        #endregion

        #region CONSTRUCTOR
        public AB_DateTimePickerWithLabel()
        {
            ap_DateTimePicker = new AB_DateTimePicker();
            Content = ap_DateTimePicker;

            //Data bindings
            var valueBinding = new System.Windows.Data.Binding("ap_Value")
                { Source = this, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged, Mode = System.Windows.Data.BindingMode.TwoWay };
            // TwoWay with PropertyChanged copies each edit in the picker to ap_Value at once,
            // rather than on focus loss, and so triggers _OnValueChanged.
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.ap_ValueProperty, valueBinding);

            var formatBinding = new System.Windows.Data.Binding("ap_Format")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.ap_FormatProperty, formatBinding);

            var customformatBinding = new System.Windows.Data.Binding("ap_CustomFormat")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.ap_CustomFormatProperty, customformatBinding);

            var showcalendariconBinding = new System.Windows.Data.Binding("ap_ShowCalendarIcon")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.ap_ShowCalendarIconProperty, showcalendariconBinding);

            var showupdownBinding = new System.Windows.Data.Binding("ap_ShowUpDown")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.ap_ShowUpDownProperty, showupdownBinding);

            var readOnlyBinding = new System.Windows.Data.Binding("IsReadOnly")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            ap_DateTimePicker.SetBinding(AB_DateTimePicker.IsReadOnlyProperty, readOnlyBinding);

            HorizontalContentAlignment = HorizontalAlignment.Left;
            ap_DateTimePicker.LostFocus += ap_TimePicker_LostFocus;

            //multibinding the background
            var parentBackgroundBinding = new System.Windows.Data.Binding("ap_InputControlBackground")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            var parentReadOnlyBinding = new System.Windows.Data.Binding("IsReadOnly")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            var parentErrorFlagBinding = new System.Windows.Data.Binding("ap_ErrorFlag")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            // The converter receives the values in the order they are added here:
            // ap_InputControlBackground, IsReadOnly, ap_ErrorFlag. Reordering the Add calls
            // changes which value reaches each slot.
            var multiBinding = new System.Windows.Data.MultiBinding();
            multiBinding.Bindings.Add(parentBackgroundBinding);
            multiBinding.Bindings.Add(parentReadOnlyBinding);
            multiBinding.Bindings.Add(parentErrorFlagBinding);
            // The read-only brush is looked up once, before the control has a parent. Only its own
            // or application-level resources can supply it, and later resource changes are not
            // picked up.
            multiBinding.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush,
                TryFindResource("AB_Brush_ReadOnlyInputControl") as System.Windows.Media.Brush, 
                System.Windows.Media.Brushes.Red);
            ap_DateTimePicker.SetBinding(BackgroundProperty, multiBinding);

            // When ap_InputControlForeground is null, the picker falls back to the system
            // control-text brush.
            var foregroundBinding = new System.Windows.Data.Binding("ap_InputControlForeground")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay, TargetNullValue = SystemColors.ControlTextBrush};
            ap_DateTimePicker.SetBinding(ForegroundProperty, foregroundBinding);

            var styleBinding = new System.Windows.Data.Binding("ap_InputControlStyle")
                { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            // The picker's Style follows ap_InputControlStyle, which the style overrides at the
            // end of the class point at named resources.
            ap_DateTimePicker.SetBinding(StyleProperty, styleBinding);

            // In the designer, the picker is drawn in grey italics with a 3-pixel left and top
            // margin.
            if (IsInDesignModeStatic)
            {
                ap_DateTimePicker.Margin = new Thickness(3, 3, 0, 0);
                ap_DateTimePicker.Foreground = System.Windows.Media.Brushes.Gray;
                ap_DateTimePicker.FontStyle = FontStyles.Italic;
            }
        }
        #endregion

        #region Overrides
        protected override void am_OnPropertyMetaDataChanged(DependencyPropertyChangedEventArgs e)
        {
            base.am_OnPropertyMetaDataChanged(e);
            // Passes ap_PropertyMetaData on to the inner picker. The null check covers calls made
            // before this constructor's body has created the picker.
            if (ap_DateTimePicker != null)
                ap_DateTimePicker.ap_PropertyMetaData = ap_PropertyMetaData;
        }

        protected override void am_SetBinding()
        {
            base.am_SetBinding();

            // The source value reaches the picker in two hops, ap_Binding to ap_Value and then
            // ap_Value to the picker. Edits return along the same path.
            SetBinding(ap_ValueProperty, ap_Binding);
        }
        #endregion
        
        #region Privates                

        private void ap_TimePicker_LostFocus(object sender, RoutedEventArgs e)
        {
            am_OnInputControlLostFocus();
        }

        protected override bool am_SetInputControlFocus()
        {
            // Reports whether the inner picker accepted focus, since this wrapper does not take
            // focus itself.
            return ap_DateTimePicker.Focus();
        }
       
        #endregion

        #region AP methods
        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            // Each style override runs the base version first and then sets a dynamic resource
            // reference. If the named resource is replaced later, the picker is restyled through
            // the style binding.
            SetResourceReference(ap_InputControlStyleProperty, "AB_DateTimePickerDefaultStyle");
        }

        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            SetResourceReference(ap_InputControlStyleProperty, "AB_DateTimePickerInErrorStyle");
        }

        protected override void am_SetReadOnlyStyle()
        {
            base.am_SetReadOnlyStyle();
            SetResourceReference(ap_InputControlStyleProperty, "AB_DateTimePickerReadOnlyStyle");
        }

        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            SetResourceReference(ap_InputControlStyleProperty, "AB_DateTimePickerInErrorRequiredStyle");
        }

        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            SetResourceReference(ap_InputControlStyleProperty, "AB_DateTimePickerRequiredStyle");
        }
        #endregion
    }
}
