/*
 * A labelled password input whose content is a PasswordBox. PasswordBox.Password is not a
 * dependency property, so ap_Value mirrors it in both directions: a new ap_Value, whether set
 * directly or through a binding, is written to Password, and typing writes back into ap_Value. An
 * inequality check on each side stops the two updates from looping. Style, background and
 * foreground are bound to the base control's input properties, and the style-state methods switch
 * resource keys. The box selects all its text when it gains keyboard focus or is double-clicked.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class is an input control (PasswordBox) that has a label above it
    /// </summary>
    /// <example>
    /// The example below shows how to create a label with a password box control.
    /// <code language="C#">
    /// AB_PasswordBoxWithLabel l_PasswordBox = new AB_PasswordBoxWithLabel();
    /// l_PasswordBox.ap_Value = model.PasswordText;
    /// l_PasswordBox.ap_PasswordBoxWidth = 150;
    /// </code>
    /// </example>
    public class AB_PasswordBoxWithLabel : AB_InputControlWithLabel
    {
        #region Value
        public static readonly DependencyProperty ap_ValueProperty =
          DependencyProperty.Register("ap_Value", typeof(String), typeof(AB_PasswordBoxWithLabel), new System.Windows.PropertyMetadata(null, _OnValueChanged));
        public String ap_Value
        {
            get { return (String)GetValue(ap_ValueProperty); }
            // Bindings call SetValue directly and skip this setter, so _OnValueChanged copies the
            // value into Password as well.
            set
            {
                if (ap_PasswordBox.Password != value) ap_PasswordBox.Password = value;
                SetValue(ap_ValueProperty, value);
            }
        }

        private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_PasswordBoxWithLabel l_Control = sender as AB_PasswordBoxWithLabel;
            if (l_Control != null && l_Control.ap_PasswordBox != null && l_Control.ap_PasswordBox.Password != (String)e.NewValue) l_Control.ap_PasswordBox.Password = (String)e.NewValue;
            // Tells the base control that the value changed, every time ap_Value changes.
            if (sender is AB_InputControlWithLabel) ((AB_PasswordBoxWithLabel)sender).am_SignalValueChanged();
        }
        #endregion Value

        #region AB_PasswordBoxWidth

        /// <summary>
        /// The <see cref="ap_PasswordBoxWidth"/> dependency property's name.
        /// </summary>
        public static readonly DependencyProperty ap_PasswordBoxWidthProperty = DependencyProperty.Register(
               "ap_PasswordBoxWidth",
               typeof(double),
               typeof(AB_PasswordBoxWithLabel),
               new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets or sets the value of the <see cref="ap_PasswordBoxWidth"/> property.  This is a 
        /// dependency property.
        /// </summary>
        public double ap_PasswordBoxWidth
        {
            get { return (double)GetValue(ap_PasswordBoxWidthProperty); }
            set { SetValue(ap_PasswordBoxWidthProperty, value); }
        }

        #endregion AB_PasswordBoxWidth
        /// <summary>
        /// Created in the constructor and used as the control's content.
        /// </summary>
        public PasswordBox ap_PasswordBox { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AB_PasswordBoxWithLabel()
        {
            ap_PasswordBox = new PasswordBox();
            ap_PasswordBox.Height = 21;
            Content = ap_PasswordBox;

            ap_PasswordBox.LostFocus += new RoutedEventHandler(ap_PasswordBox_LostFocus);
            ap_PasswordBox.PasswordChanged += new RoutedEventHandler(ap_PasswordBox_PasswordChanged);
            // handledEventsToo is true, so the box still selects all or redirects focus when the
            // PasswordBox has already handled these events itself.
            ap_PasswordBox.AddHandler(GotKeyboardFocusEvent, new RoutedEventHandler(_SelectPasswordContents), true);
            ap_PasswordBox.AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(_SelectPasswordContents), true);
            ap_PasswordBox.AddHandler(PreviewMouseLeftButtonDownEvent, new System.Windows.Input.MouseButtonEventHandler(_SelectivelyIgnoreMouseButton), true);
            // Tracks ap_InputControlStyle, which the am_Set*Style methods point at different style
            // resources.
            Binding binding = new Binding("ap_InputControlStyle");
            binding.Source = this;
            binding.Mode = BindingMode.OneWay;
            ap_PasswordBox.SetBinding(FrameworkElement.StyleProperty, binding);

            MultiBinding ccbinding = new MultiBinding();
            ccbinding.Bindings.Add(new Binding("ap_InputControlBackground") { Source = this, Mode = BindingMode.OneWay });
            ccbinding.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
            // Combines the background with IsReadOnly through the converter. TryFindResource gives
            // null when "AB_Brush_ReadOnlyInputControl" is not found.
            ccbinding.Converter = new AB_InputControlBackgroundConverter(System.Windows.SystemColors.WindowBrush, TryFindResource("AB_Brush_ReadOnlyInputControl") as System.Windows.Media.Brush, null);
            ap_PasswordBox.SetBinding(BackgroundProperty, ccbinding);

            binding = new Binding("ap_InputControlForeground");
            binding.Source = this;
            binding.Mode = BindingMode.OneWay;
            // Falls back to the system control text brush while ap_InputControlForeground is null.
            binding.TargetNullValue = SystemColors.ControlTextBrush;
            ap_PasswordBox.SetBinding(ForegroundProperty, binding);
        }

        void _SelectivelyIgnoreMouseButton(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element to the PasswordBox that contains
            // it. If that box does not yet have focus, the click is swallowed and the box is
            // focused, so the focus handler's select-all is not undone by the click.
            DependencyObject depObj = e.OriginalSource as UIElement;
            while (depObj != null && !(depObj is PasswordBox))
                depObj = System.Windows.Media.VisualTreeHelper.GetParent(depObj);
            PasswordBox tb = depObj as PasswordBox;
            if ((tb != null) && (!tb.IsKeyboardFocusWithin))
            {
                e.Handled = true;
                tb.Focus();
            }
        }

        private void _SelectPasswordContents(object sender, RoutedEventArgs e)
        {
            // Runs only when the PasswordBox itself is the original source.
            PasswordBox tb = e.OriginalSource as PasswordBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        void ap_PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Typing updates ap_Value, and the check skips the write when the change came from
            // ap_Value.
            if (ap_Value != ap_PasswordBox.Password) ap_Value = ap_PasswordBox.Password;
        }

        protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            // A null value leaves IsEnabled unchanged; read-only disables the box.
            if (newValue.HasValue)
            {
                ap_PasswordBox.IsEnabled = !newValue.Value;
            }
        }

        /// <summary>
        /// Bind the data
        /// </summary>
        protected override void am_SetBinding()
        {
            base.am_SetBinding();
            // Binds ap_Value to the ap_Binding from the base class after the base has set up its
            // own bindings.
            this.SetBinding(ap_ValueProperty, ap_Binding);
        }

        /// <summary>
        /// Make a call back to the parent's am_InputControlLostFocus method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ap_PasswordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            am_OnInputControlLostFocus();
        }

        /// <summary>
        /// Sets the focus to be on this password box
        /// </summary>
        protected override bool am_SetInputControlFocus()
        {
            // Returns whether Focus succeeded; the text is selected either way.
            bool success = ap_PasswordBox.Focus();
            ap_PasswordBox.SelectAll();
            return success;
        }

        /// <summary>
        /// Sets Resources to Default
        /// </summary>
        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            // A dynamic resource reference, so the style follows any later change to that resource
            // key; the three methods below work the same way with their own keys.
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_PasswordBoxDefaultStyle");
        }

        /// <summary>
        /// Sets the Resources for in error
        /// </summary>
        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_PasswordBoxInErrorStyle");
        }

        /// <summary>
        /// Sets the Resources for required and in error
        /// </summary>
        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_PasswordBoxInErrorRequiredStyle");
        }

        /// <summary>
        /// Sets the Resources for required style
        /// </summary>
        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_PasswordBoxRequiredStyle");
        }
    }
}
