/*
 * A labelled input control that edits an enum value through an embedded ComboBox. The constructor
 * wires the combo to this control with bindings: SelectedItem two-way to ap_Value, ItemsSource to
 * ap_ItemsSource, and style, background and foreground to the base class's input-control
 * properties. When property metadata arrives, the item list is filled with the values of the
 * property's enum type. When a binding is set, ap_Value is bound to the base class's ap_Binding.
 * The remaining overrides answer base-class hooks for read-only state, focus and per-state style
 * keys.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_EnumComboBoxWithLabel : AB_InputControlWithLabel
    {
        #region ..........Fields..........
        public static readonly DependencyProperty ap_ValueProperty =
            DependencyProperty.Register("ap_Value", typeof(object), typeof(AB_EnumComboBoxWithLabel),
                new PropertyMetadata(null, _OnValueChanged));

        public static readonly DependencyProperty ap_ItemsSourceProperty =
            DependencyProperty.Register("ap_ItemsSource", typeof(Array), typeof(AB_EnumComboBoxWithLabel),
                new PropertyMetadata(null));
        #endregion

        #region ..........Properties..........
        public object ap_Value
        {
            get { return GetValue(ap_ValueProperty); }
            set { SetValue(ap_ValueProperty, value); }
        }

        private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Every change of ap_Value, whether it comes from the combo's selection or from the
            // outer binding, is reported through the base class's am_SignalValueChanged.
            if (sender is AB_InputControlWithLabel)
                ((AB_EnumComboBoxWithLabel)sender).am_SignalValueChanged();
        }

        public Array ap_ItemsSource
        {
            get { return (Array)GetValue(ap_ItemsSourceProperty); }
            set { SetValue(ap_ItemsSourceProperty, value); }
        }

        public ComboBox ap_ComboBox { get; set; }
        #endregion

        #region ..........Constructors..........
        /// <summary>
        /// Constructor
        /// </summary>
        public AB_EnumComboBoxWithLabel()
        {
            ap_ComboBox = new ComboBox();
            Content = ap_ComboBox;

            // The PropertyChanged trigger writes each new selection into ap_Value immediately,
            // without waiting for focus loss.
            var b = new Binding("ap_Value") { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay };
            ap_ComboBox.SetBinding(Selector.SelectedItemProperty, b);

            b = new Binding("ap_ItemsSource") { Source = this, Mode = BindingMode.OneWay };
            ap_ComboBox.SetBinding(ItemsControl.ItemsSourceProperty, b);

            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;

            ap_ComboBox.LostFocus += ap_ComboBox_LostFocus;

            b = new Binding("ap_InputControlStyle") { Source = this, Mode = BindingMode.OneWay };
            ap_ComboBox.SetBinding(ComboBox.StyleProperty, b);

            // The MultiBinding re-evaluates whenever any of its three inputs changes. The
            // converter receives the window brush, the AB_Brush_ReadOnlyInputControl resource
            // (null if that key isn't found) and red.
            var co = new MultiBinding();
            co.Bindings.Add(new Binding("ap_InputControlBackground") { Source = this, Mode = BindingMode.OneWay });
            co.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
            co.Bindings.Add(new Binding("ap_ErrorFlag") { Source = this, Mode = BindingMode.OneWay });
            co.Converter =
                new AB_InputControlBackgroundConverter(SystemColors.WindowBrush, TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, Brushes.Red);
            ap_ComboBox.SetBinding(Control.BackgroundProperty, co);

            // TargetNullValue shows a null ap_InputControlForeground as the system control-text
            // brush.
            b = new Binding("ap_InputControlForeground")
            {
                Source = this,
                Mode = BindingMode.OneWay,
                TargetNullValue = SystemColors.ControlTextBrush
            };
            ap_ComboBox.SetBinding(Control.ForegroundProperty, b);

        }
        #endregion

        #region ..........Events..........
        #endregion

        #region ..........Methods..........
        protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            // A null new value leaves IsEnabled unchanged; true disables the combo and false
            // enables it.
            if (newValue.HasValue)
            {
                ap_ComboBox.IsEnabled = newValue.Value ? false : true;
            }
        }

        protected override void am_OnPropertyMetaDataChanged(DependencyPropertyChangedEventArgs e)
        {
            base.am_OnPropertyMetaDataChanged(e);

            if (ap_PropertyMetaData != null)
            {
                // ap_PropertyType must be an enum or a Nullable of one; otherwise Enum.GetValues
                // throws ArgumentException. For a nullable enum the underlying type is used, so
                // the list holds only the enum's values and has no null entry.
                if (ap_PropertyMetaData.ap_PropertyType.IsGenericType &&
                                           ap_PropertyMetaData.ap_PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    ap_ItemsSource = Enum.GetValues(Nullable.GetUnderlyingType(ap_PropertyMetaData.ap_PropertyType));
                }
                else
                {
                    ap_ItemsSource = Enum.GetValues(ap_PropertyMetaData.ap_PropertyType);
                }
            }
        }

        protected override void am_SetBinding()
        {
            base.am_SetBinding();
            // This runs after the base, so ap_Value is bound to ap_Binding, and ap_Value in turn
            // feeds the combo's SelectedItem. A selection therefore flows into ap_Value and then
            // onward as far as ap_Binding's mode allows.
            SetBinding(ap_ValueProperty, ap_Binding);
        }

        private void ap_ComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only the combo's own focus loss is forwarded to the base hook.
            base.am_OnInputControlLostFocus();
        }

        /// <summary>
        /// Returns what Focus reports: false when the combo can't take focus, for example while it
        /// is disabled in read-only mode.
        /// </summary>
        protected override bool am_SetInputControlFocus()
        {
            return ap_ComboBox.Focus();
        }

        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            // The base runs first, so this enum-specific key replaces any value the base assigns
            // to ap_InputControlStyle. Because the combo's Style is bound to that property, the
            // key becomes the combo's style. The other state overrides below follow the same
            // pattern.
            SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_EnumComboBoxDefaultStyle");
        }

        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_EnumComboBoxInErrorStyle");

        }

        protected override void am_SetReadOnlyStyle()
        {
            base.am_SetReadOnlyStyle();
            SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_EnumComboBoxReadOnlyStyle");

        }

        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_EnumComboBoxInErrorRequiredStyle");

        }

        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            SetResourceReference(AB_InputControlWithLabel.ap_InputControlStyleProperty, "AB_EnumComboBoxRequiredStyle");

        }
        #endregion
    }
}
