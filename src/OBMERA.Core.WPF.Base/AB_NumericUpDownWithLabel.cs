/*
 * Wraps a spinner in the labelled input base class. The spinner becomes this control's content and
 * is tied to its value, bounds and width through two-way bindings, while style, background and
 * foreground flow one way from the base's input-control properties. The outer value is itself
 * bound to the base's data binding, so data passes from the bound source through ap_Value into the
 * spinner and its text box, and back. The base calls the overridden hooks to switch looks; each
 * hook points the input-control style at a named resource, which then reaches the spinner through
 * the style binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Represents a <see cref="AB_NumericUpDown"/> control with a <see cref="Label"/>.
    /// </summary>
    public class AB_NumericUpDownWithLabel : AB_InputControlWithLabel
    {
        #region dependencyPropertyMembers

        public long ap_Value
        {
            get { return (long)GetValue(ap_ValueProperty); }
            set { SetValue(ap_ValueProperty, value); }
        }

        public static readonly DependencyProperty ap_ValueProperty = DependencyProperty.Register
            ("ap_Value", typeof(long), typeof(AB_NumericUpDownWithLabel), new PropertyMetadata((long)0, new PropertyChangedCallback(_OnValueChanged)));
        /// <summary>
        /// Every change to the value, whether it comes from the spinner, the data binding or code,
        /// is reported to the base through am_SignalValueChanged; the property is registered on
        /// this type, so the sender is always this class and the cast holds.
        /// </summary>
        private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is AB_InputControlWithLabel)
                ((AB_NumericUpDownWithLabel)sender).am_SignalValueChanged();
        }

        public long ap_MaxValue
        {
            get { return (long)GetValue(ap_MaxValueProperty); }
            set { SetValue(ap_MaxValueProperty, value); }
        }

        /// <summary>
        /// The bounds default to the full long range and are pushed into the spinner, whose own
        /// defaults are 0, so a labelled spinner accepts any long until bounds are set.
        /// </summary>
        public static readonly DependencyProperty ap_MaxValueProperty = DependencyProperty.Register
        ("ap_MaxValue", typeof(long), typeof(AB_NumericUpDownWithLabel), new PropertyMetadata(long.MaxValue));

        public long ap_MinValue
        {
            get { return (long)GetValue(ap_MinValueProperty); }
            set { SetValue(ap_MinValueProperty, value); }
        }
        public double ap_TextBoxWidth
        {
            get { return (double)GetValue(ap_TextBoxWidthProperty); }
            set { SetValue(ap_TextBoxWidthProperty, value); }
        }

        /// <summary>
        /// Holds the spinner created in the constructor; the bindings, focus and read-only handling
        /// all go through this instance, so assigning a different one later leaves them attached to
        /// the first.
        /// </summary>
        public AB_NumericUpDown ap_NumericUpDown { get; set; }
        #endregion
        public static readonly DependencyProperty ap_MinValueProperty = DependencyProperty.Register
        ("ap_MinValue", typeof(long), typeof(AB_NumericUpDownWithLabel), new PropertyMetadata(long.MinValue));
        public static readonly DependencyProperty ap_TextBoxWidthProperty = DependencyProperty.Register
       ("ap_TextBoxWidth", typeof(double), typeof(AB_NumericUpDownWithLabel), new PropertyMetadata(double.NaN));
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="AB_NumericUpDownWithLabel"/>.
        /// </summary>
        public AB_NumericUpDownWithLabel()
        {
            // Setting Content places the spinner inside this control. LostFocus is a bubbling
            // routed event, so it reaches this handler whenever the text box or a button inside
            // the spinner loses focus, including when focus moves between those parts.
            ap_NumericUpDown = new AB_NumericUpDown();
            this.Content = ap_NumericUpDown;
            ap_NumericUpDown.LostFocus += ap_NumericUpDown_LostFocus;

            // Each binding uses this control as its Source rather than the DataContext, so none of
            // them depend on the inherited data context. Value and bounds are two-way, so a clamp
            // inside the spinner writes the clamped number back to ap_Value.
            Binding binding = new Binding("ap_Value");
            binding.Source = this;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Mode = BindingMode.TwoWay;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ap_NumericUpDownValueProperty, binding);
            binding = new Binding("ap_MaxValue");
            binding.Source = this;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Mode = BindingMode.TwoWay;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ap_MaxValueProperty, binding);
            binding = new Binding("ap_MinValue");
            binding.Source = this;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Mode = BindingMode.TwoWay;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ap_MinValueProperty, binding);
            binding = new Binding("ap_TextBoxWidth");
            binding.Source = this;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Mode = BindingMode.TwoWay;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ap_TextBoxWidthProperty, binding);
            // The style binding is one-way: the input-control style chosen by the hooks below is
            // handed to the spinner's ap_TextBoxStyle, and nothing flows back.
            binding = new Binding("ap_InputControlStyle");
            binding.Source = this;
            binding.Mode = BindingMode.OneWay;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ap_TextBoxStyleProperty, binding);

            // The background depends on both the supplied background and the read-only state, so
            // the converter runs again when either one changes. The brushes passed to it are
            // resolved once, here in the constructor, before the control has a parent;
            // TryFindResource gives null when the read-only brush cannot be found at that point.
            MultiBinding multiBinding = new MultiBinding();
            multiBinding.Bindings.Add(new Binding("ap_InputControlBackground") { Source = this, Mode = BindingMode.OneWay });
            multiBinding.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
            multiBinding.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush, TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, null);
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.BackgroundProperty, multiBinding);
            binding = new Binding("ap_InputControlForeground");
            binding.Source = this;
            binding.Mode = BindingMode.OneWay;
            // When ap_InputControlForeground is null, the spinner gets the system control-text
            // brush instead.
            binding.TargetNullValue = SystemColors.ControlTextBrush;
            ap_NumericUpDown.SetBinding(AB_NumericUpDown.ForegroundProperty, binding);
        }
        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Actions to perform when the IsReadOnly property is changed.
        /// </summary>
        /// <param name="oldValue">Previous value for the property.</param>
        /// <param name="newValue">New value for the property.</param>
        protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            // Read-only disables the whole spinner, buttons and text box alike; a null new value
            // leaves the enabled state as it was.
            if (newValue.HasValue)
            {
                ap_NumericUpDown.IsEnabled = !newValue.Value;
            }
        }

        /// <summary>
        /// Sets Binding for InputControl
        /// </summary>
        protected override void am_SetBinding()
        {
            // The base's binding setup runs first, then ap_Binding is applied to ap_Value, which
            // completes the chain from the data source to the spinner.
            base.am_SetBinding();
            this.SetBinding(ap_ValueProperty, ap_Binding);
        }

        private void ap_NumericUpDown_LostFocus(object sender, RoutedEventArgs e)
        {
            am_OnInputControlLostFocus();
        }
        /// <summary>
        /// Sets Focus to input control.
        /// </summary>
        protected override bool am_SetInputControlFocus()
        {
            // Focus goes to the spinner's text box when one is found, otherwise to the spinner
            // itself, and the result tells whether WPF moved focus there.
            ap_NumericUpDown.ApplyTemplate();
            TextBox textBox = _FindTextBox(ap_NumericUpDown);
            return textBox != null ? textBox.Focus() : ap_NumericUpDown.Focus();
        }

        private static TextBox _FindTextBox(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                TextBox textBox = child as TextBox ?? _FindTextBox(child);
                if (textBox != null)
                    return textBox;
            }
            return null;
        }

        /// <summary>
        /// Sets default style to inputcontrol
        /// </summary>
        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            // SetResourceReference keeps a dynamic reference, so if the resource under this key is
            // replaced, the input-control style changes, and the spinner's text-box style follows
            // through the one-way binding. Each look calls the base first and then points at its
            // own key.
            this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TextBoxDefaultStyle");
        }

        /// <summary>
        /// Sets InError style to inputcontrol
        /// </summary>
        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TextBoxInErrorStyle");
        }

        /// <summary>
        /// Sets ReadOnly style to inputcontrol
        /// </summary>
        protected override void am_SetReadOnlyStyle()
        {
            base.am_SetReadOnlyStyle();
            this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TextBoxReadOnlyStyle");
        }

        /// <summary>
        /// Sets InError Required style to inputcontrol
        /// </summary>
        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TextBoxInErrorRequiredStyle");
        }

        /// <summary>
        /// Sets Required style to inputcontrol
        /// </summary>
        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            this.SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_TextBoxRequiredStyle");
        }
        #endregion
    }
}
