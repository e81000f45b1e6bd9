using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Text box input with associated label based on PropertyMetaData and its DataContext.
    /// Places essential information about the applications as ToolTip on the Label tied
    /// to the value that is displayed and when in-error displays the appropriate ErrorMessage in-line.
    /// </summary>
    public class AB_FieldWithLabel : AB_InputControlWithLabel
    {
        #region Dependency Properties Setup
        #region MaxLength
        /// <summary>
        /// Default int.MaxValue means no limit. am_SetMaxLengthBinding binds it to
        /// TextBox.MaxLength only for non-numeric properties; for numeric ones
        /// _AreAllValidNumericChars compares it with the count of digits instead, so signs and
        /// separators do not count toward it.
        /// </summary>
        public int ap_MaxLength
        {
            get { return (int)GetValue(ap_MaxLengthProperty); }
            set { SetValue(ap_MaxLengthProperty, value); }
        }

        public static readonly DependencyProperty ap_MaxLengthProperty =
            DependencyProperty.Register("ap_MaxLength", typeof(int), typeof(AB_FieldWithLabel), new PropertyMetadata(int.MaxValue));
        #endregion

        #region DecimalLength
        /// <summary>
        /// Maximum count of digits on both sides of the separator for decimal properties, filled
        /// from an AB_Length attribute marked for decimals. The default int.MaxValue makes
        /// _ValidDecimalNumber accept any input without further checks.
        /// </summary>
        public int ap_DecimalLength
        {
            get { return (int)GetValue(ap_DecimalLengthProperty); }
            set { SetValue(ap_DecimalLengthProperty, value); }
        }

        public static readonly DependencyProperty ap_DecimalLengthProperty =
            DependencyProperty.Register("ap_DecimalLength", typeof(int), typeof(AB_FieldWithLabel), new PropertyMetadata(int.MaxValue));
        #endregion

        #region DecimalPlaces
        /// <summary>
        /// Maximum digits after the decimal separator. With the default 0, _AreAllValidNumericChars
        /// never calls _ValidDecimalNumber, so neither this nor ap_DecimalLength is enforced.
        /// </summary>
        public int ap_DecimalPlaces
        {
            get { return (int)GetValue(ap_DecimalPlacesProperty); }
            set { SetValue(ap_DecimalPlacesProperty, value); }
        }

        public static readonly DependencyProperty ap_DecimalPlacesProperty =
            DependencyProperty.Register("ap_DecimalPlaces", typeof(int), typeof(AB_FieldWithLabel), new PropertyMetadata(0));
        #endregion

        #region Character Casing
        /// <summary>
        /// Converts and forces the character casing of the value being typed
        /// as AB_CharacterCases to a WPF CharacterCasing
        /// </summary>
        public AB_CharacterCases ap_CharacterCasing
        {
            get { return (AB_CharacterCases)GetValue(ap_CharacterCasingProperty); }
            set { SetValue(ap_CharacterCasingProperty, value); }
        }

        /// <summary>
        /// Bound one-way to the inner TextBox.CharacterCasing through a converter in the
        /// constructor, and Field_TextChanged also rewrites the whole text in upper or lower case
        /// for changes that did not come through PreviewTextInput.
        /// </summary>
        public static readonly DependencyProperty ap_CharacterCasingProperty =
            DependencyProperty.Register("ap_CharacterCasing", typeof(AB_CharacterCases), typeof(AB_FieldWithLabel), new PropertyMetadata(AB_CharacterCases.Normal));
        #endregion

        #region ap_TextBoxHeight
        /// <summary>
        /// The default NaN leaves the bound TextBox.Height at automatic sizing; any number gives it
        /// a fixed height.
        /// </summary>
        public double ap_TextBoxHeight
        {
            get { return (double)GetValue(ap_TextBoxHeightProperty); }
            set { SetValue(ap_TextBoxHeightProperty, value); }
        }

        public static readonly DependencyProperty ap_TextBoxHeightProperty =
            DependencyProperty.Register("ap_TextBoxHeight", typeof(double), typeof(AB_FieldWithLabel), new PropertyMetadata(double.NaN));
        #endregion

        #region ap_TextAlignment
        /// <summary>
        /// When null, _SetTextAlignment picks the alignment from the property type and the
        /// AB_RightAlign attribute; any non-null value takes precedence over both.
        /// </summary>
        public TextAlignment? ap_TextAlignment
        {
            get { return (TextAlignment?)GetValue(ap_TextAlignmentProperty); }
            set { SetValue(ap_TextAlignmentProperty, value); }
        }

        public static readonly DependencyProperty ap_TextAlignmentProperty =
            DependencyProperty.Register("ap_TextAlignment", typeof(TextAlignment?), typeof(AB_FieldWithLabel), new PropertyMetadata(null, _ap_TextAlignmentChanged));

        /// <summary>
        /// Reruns the alignment choice right away, so the property can be set or cleared at any
        /// time after construction.
        /// </summary>
        private static void _ap_TextAlignmentChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_FieldWithLabel txtBxCtrl = sender as AB_FieldWithLabel;
            if (txtBxCtrl == null) return;
            txtBxCtrl._SetTextAlignment();
        }
        #endregion

        #region Value Property
        /// <summary>
        /// ap_Value is the link between the inner text box and the data: TextBox.Text is bound
        /// two-way to it, and am_SetBinding binds it in turn to ap_Binding.
        /// </summary>
        public static readonly DependencyProperty ap_ValueProperty = 
            DependencyProperty.Register("ap_Value", typeof(string), typeof(AB_FieldWithLabel), new PropertyMetadata(null, _OnValueChanged));
        /// <summary>
        /// Fires on every change of the string, which includes each keystroke because the inner
        /// text binding uses the PropertyChanged trigger.
        /// </summary>
        private static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is AB_InputControlWithLabel)
                ((AB_FieldWithLabel)sender).am_SignalValueChanged();
        }
        #endregion

        /// <summary>
        /// Text Input control / field
        /// </summary>
        public TextBox ap_FieldTextBox { get; set; }

        /// <summary>
        /// Flag indicating if the property type is a numeric type (Byte, SByte, Int16, Int32, Int64, UInt16, UInt32, UInt64, Decimal, Double, Single)
        /// Set in am_OnDataContextChanged
        /// </summary>
        public bool ap_IsNumeric { get; set; }

        /// <summary>
        /// Flag indicating if the property type is a integer type (Byte, SByte, Int16, Int32, Int64, UInt16, UInt32, UInt64)
        /// Set in am_OnDataContextChanged
        /// </summary>
        public bool ap_IsInteger { get; set; }

        /// <summary>
        /// Flag indicating if the property type is a decimal type (Decimal, Double, Single)
        /// Set in am_OnDataContextChanged
        /// </summary>
        public bool ap_IsDecimal { get; set; }

        #region ap_AllowMultilineInput
        /// <summary>
        /// True makes the inner text box accept Enter, wrap text and show a vertical scroll bar
        /// when needed; false restores single-line behaviour.
        /// </summary>
        public bool ap_AllowMultilineInput
        {
            get { return (bool)GetValue(ap_AllowMultilineInputProperty); }
            set { SetValue(ap_AllowMultilineInputProperty, value); }
        }

        public static readonly DependencyProperty ap_AllowMultilineInputProperty =
            DependencyProperty.Register("ap_AllowMultilineInput", typeof(bool), typeof(AB_FieldWithLabel), new PropertyMetadata(false, _ap_AllowMultilineInputChanged));

        /// <summary>
        /// Only changes after construction reach the text box; the default false is never passed
        /// through this callback, so until then the TextBox's own defaults apply.
        /// </summary>
        private static void _ap_AllowMultilineInputChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_FieldWithLabel txtBxCtrl = sender as AB_FieldWithLabel;
            if (txtBxCtrl == null) return;
            TextBox fieldTextBox = txtBxCtrl.ap_FieldTextBox;
            if (fieldTextBox != null)
            {
                if (txtBxCtrl.ap_AllowMultilineInput)
                {
                    fieldTextBox.AcceptsReturn = true;
                    fieldTextBox.TextWrapping = TextWrapping.Wrap;
                    fieldTextBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                }
                else
                {
                    fieldTextBox.AcceptsReturn = false;
                    fieldTextBox.TextWrapping = TextWrapping.NoWrap;
                    fieldTextBox.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                }
            }
        }
        #endregion

        public string ap_Value
        {
            get { return (string)GetValue(ap_ValueProperty); }
            set { SetValue(ap_ValueProperty, value); }
        }

        #region ap_IsPlaceholderTextVisible
        /// <summary>
        /// The placeholder shows only when this is true and ap_PlaceholderText is non-empty, with
        /// the further conditions checked in _SetPlaceHolderVisibility.
        /// </summary>
        public bool ap_IsPlaceholderTextVisible
        {
            get { return (bool)GetValue(ap_IsPlaceholderTextVisibleProperty); }
            set { SetValue(ap_IsPlaceholderTextVisibleProperty, value); }
        }

        public static readonly DependencyProperty ap_IsPlaceholderTextVisibleProperty =
            DependencyProperty.Register("ap_IsPlaceholderTextVisible", typeof(bool), typeof(AB_FieldWithLabel), new PropertyMetadata(false, _OnIsPlaceholderVisibleChanged));
        /// <summary>
        /// Shared by ap_IsPlaceholderTextVisible and ap_PlaceholderText, so a change to either one
        /// recomputes the placeholder's visibility.
        /// </summary>
        private static void _OnIsPlaceholderVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is AB_InputControlWithLabel)
                ((AB_FieldWithLabel)sender)._SetPlaceHolderVisibility();
        }
        #endregion

        #region ap_PlaceholderText
        /// <summary>
        /// Bound two-way to the placeholder TextBlock's text; am_OnInputControlInitialized fills it
        /// from the property description when it is still empty.
        /// </summary>
        public string ap_PlaceholderText
        {
            get { return (string)GetValue(ap_PlaceholderTextProperty); }
            set { SetValue(ap_PlaceholderTextProperty, value); }
        }

        public static readonly DependencyProperty ap_PlaceholderTextProperty =
            DependencyProperty.Register("ap_PlaceholderText", typeof(string), typeof(AB_FieldWithLabel), new PropertyMetadata(null, _OnIsPlaceholderVisibleChanged));
        #endregion

        #region ap_IgnoreStringFormatting
        /// <summary>
        /// True makes am_SetBinding add no converter, converter parameter or StringFormat, and
        /// stops _GetNumberStyles from returning early because of a format attribute.
        /// </summary>
        public bool ap_IgnoreStringFormatting
        {
            get { return (bool)GetValue(ap_IgnoreStringFormattingProperty); }
            set { SetValue(ap_IgnoreStringFormattingProperty, value); }
        }

        public static readonly DependencyProperty ap_IgnoreStringFormattingProperty =
            DependencyProperty.Register("ap_IgnoreStringFormatting", typeof(bool), typeof(AB_FieldWithLabel), new PropertyMetadata(false));
        #endregion

        #region ap_IsTabStop
        /// <summary>
        /// Combined by AND with the inverse of IsReadOnly in the constructor, so the inner text box
        /// becomes a tab stop only when this is true and the control is editable.
        /// </summary>
        public bool ap_IsTabStop
        {
            get { return (bool)GetValue(ap_IsTabStopProperty); }
            set { SetValue(ap_IsTabStopProperty, value); }
        }

        public static readonly DependencyProperty ap_IsTabStopProperty =
            DependencyProperty.Register("ap_IsTabStop", typeof(bool), typeof(AB_FieldWithLabel), new PropertyMetadata(true));
        #endregion
        #endregion

        #region Initialization
        /// <summary>
        /// Runs once per type: the configuration value is parsed into a static flag, which TryParse
        /// leaves false when the value is missing or not "true"/"false". This flag is later handed
        /// to every numeric converter.
        /// </summary>
        static AB_FieldWithLabel()
        {
            bool.TryParse(AB_DataPropertyController.am_GetConfigurationValue("UseBlankForZeroInDetail"), out _UseBlankforZero);
            #region Closure for Updating Styles for Dependency Properties on this class
            {
                //Set the Default Style of this type to a Style for use (overriding global [because of override])
                ap_DefaultStyleProperty.OverrideMetadata(typeof(AB_FieldWithLabel), new PropertyMetadata("AB_FieldWithLabelDefaultStyle", AB_InputControlWithLabel.ap_DefaultStyleChanged));
                // Each state-style property gets a resource key specific to this control while
                // keeping the base class change callbacks, so the base class switches between
                // these keys in the same way for every derived control.
                ap_RequiredStyleProperty.OverrideMetadata(typeof(AB_FieldWithLabel), new PropertyMetadata("AB_FieldWithLabelRequiredStyle", AB_InputControlWithLabel.ap_RequiredStyleChanged));
                ap_InErrorRequiredStyleProperty.OverrideMetadata(typeof(AB_FieldWithLabel), new PropertyMetadata("AB_FieldWithLabelInErrorRequiredStyle", AB_InputControlWithLabel.ap_InErrorRequiredStyleChanged));
                ap_InErrorStyleProperty.OverrideMetadata(typeof(AB_FieldWithLabel), new PropertyMetadata("AB_FieldWithLabelInErrorStyle", AB_InputControlWithLabel.ap_InErrorStyleChanged));
                ap_ReadOnlyStyleProperty.OverrideMetadata(typeof(AB_FieldWithLabel), new PropertyMetadata("AB_FieldWithLabelReadOnlyStyle", AB_InputControlWithLabel.ap_ReadOnlyStyleChanged));
            }
            #endregion
        }

        public AB_FieldWithLabel()
        {
            //Set default style for this control
            this.SetResourceReference(StyleProperty, ap_DefaultStyle);

            //build layer for placeholder
            _GridLayout = new Grid();
            // The TextBox is added before the TextBlock, so the placeholder is drawn on top of the
            // text box; its hit testing is switched off at the end of the constructor so clicks
            // reach the text box underneath.
            _TextPlaceHolder = new TextBlock();
            ap_FieldTextBox = new TextBox();
            _GridLayout.Children.Add(ap_FieldTextBox);
            _GridLayout.Children.Add(_TextPlaceHolder);
            this.Content = _GridLayout;

            // This TextChanged handler only refreshes the placeholder; the validating handler
            // Field_TextChanged is attached further down and runs after it.
            ap_FieldTextBox.LostFocus += ap_TextBox_LostFocus;
            ap_FieldTextBox.TextChanged += ap_FieldTextBox_TextChanged;

            // The PropertyChanged trigger copies every keystroke into ap_Value right away; whether
            // the data source then updates per keystroke or on lost focus depends on ap_Binding's
            // trigger set in am_SetBinding.
            Binding boundValue = new Binding("ap_Value")
            {
                Source = this,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Mode = BindingMode.TwoWay
            };
            ap_FieldTextBox.SetBinding(TextBox.TextProperty, boundValue);

            Binding boundIsReadOnly = new Binding("IsReadOnly")
            {
                Source = this,
                Mode = BindingMode.OneWay
            };
            // Keeps the inner text box's IsReadOnly equal to this control's IsReadOnly at all
            // times, since the binding is one-way from the control.
            ap_FieldTextBox.SetBinding(TextBoxBase.IsReadOnlyProperty, boundIsReadOnly);

            // IsTabStop of the text box becomes (not IsReadOnly) AND ap_IsTabStop: editable with
            // ap_IsTabStop true gives true, and read-only gives false whatever ap_IsTabStop is.
            MultiBinding multiBinding = new MultiBinding();
            multiBinding.Bindings.Add(new Binding()
            {
                Path = new PropertyPath("IsReadOnly"),
                Source = this,
                Converter = new OBMERA.Core.WPF.Base.Converters.InverseBooleanConverter(),
                Mode = BindingMode.OneWay,
            });
            multiBinding.Bindings.Add(new Binding()
            {
                Path = new PropertyPath("ap_IsTabStop"),
                Source = this,
                Mode = BindingMode.OneWay,
            });
            multiBinding.Mode = BindingMode.OneWay;
            multiBinding.Converter = new OBMERA.Core.WPF.Base.Converters.BooleanToBooleanMultiConverter() { ComparisonType = OBMERA.Core.WPF.Base.Converters.BooleanToBooleanMultiConverter.BooleanComparisonType.AND };
            ap_FieldTextBox.SetBinding(Control.IsTabStopProperty, multiBinding);

            // The style override methods below repoint ap_InputControlStyle at a different
            // resource, and this binding carries each change to the text box.
            Binding boundStyle = new Binding("ap_InputControlStyle")
            {
                Source = this,
                Mode = BindingMode.OneWay
            };
            ap_FieldTextBox.SetBinding(FrameworkElement.StyleProperty, boundStyle);

            Binding boundTBHgt = new Binding("ap_TextBoxHeight")
            {
                Source = this,
                Mode = BindingMode.OneWay
            };
            ap_FieldTextBox.SetBinding(FrameworkElement.HeightProperty, boundTBHgt);

            // The background depends on both the configured brush and read-only state. The
            // converter gets the window brush and the read-only brush looked up at construction,
            // which TryFindResource returns as null if the resource is not found.
            MultiBinding fieldBackground = new MultiBinding();
            fieldBackground.Bindings.Add(new Binding("ap_InputControlBackground")
            {
                Source = this,
                Mode = BindingMode.OneWay
            });
            fieldBackground.Bindings.Add(new Binding("IsReadOnly")
            {
                Source = this,
                Mode = BindingMode.OneWay
            });
            fieldBackground.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush, TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, null);
            ap_FieldTextBox.SetBinding(Control.BackgroundProperty, fieldBackground);

            // TargetNullValue supplies the system control text brush whenever
            // ap_InputControlForeground is null.
            Binding boundFieldForeground = new Binding("ap_InputControlForeground")
            {
                Source = this,
                Mode = BindingMode.OneWay,
                TargetNullValue = SystemColors.ControlTextBrush
            };
            ap_FieldTextBox.SetBinding(Control.ForegroundProperty, boundFieldForeground);

            Binding boundPlaceholderString = new Binding("ap_PlaceholderText")
            {
                Source = this,
                Mode = BindingMode.TwoWay
            };
            _TextPlaceHolder.SetBinding(TextBlock.TextProperty, boundPlaceholderString);

            // Despite the variable name, this binding carries the casing setting, converted from
            // AB_CharacterCases to WPF CharacterCasing.
            Binding boundTextAlignment = new Binding("ap_CharacterCasing")
            {
                Source = this,
                Converter = new AB_CharacterCasesToCharacterCasingConverter(),
                Mode = BindingMode.OneWay
            };
            ap_FieldTextBox.SetBinding(TextBox.CharacterCasingProperty, boundTextAlignment);

            //For design time, set the foreground to shade
            if (IsInDesignModeStatic)
            {
                // In a designer the placeholder gets a fixed gray italic look with a small margin;
                // at run time it uses a style from resources.
                _TextPlaceHolder.Margin = new Thickness(3, 3, 0, 0);
                _TextPlaceHolder.Foreground = Brushes.Gray;
                _TextPlaceHolder.FontStyle = FontStyles.Italic;
            }
            else
            {
                _TextPlaceHolder.SetResourceReference(StyleProperty, "AB_PlaceholderTextBlockDefaultStyle");
            }
            // With default values (null placeholder text, flag false) this first call leaves the
            // placeholder collapsed.
            _SetPlaceHolderVisibility();

            ap_FieldTextBox.GotFocus += ap_FieldTextBox_GotFocus;

            // Passing true for handledEventsToo makes both handlers run even when the TextBox has
            // already marked the event handled. The first click on an unfocused box only focuses
            // it, and a double-click selects all text.
            ap_FieldTextBox.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(_SelectivelyIgnoreMouseButton), true);
            ap_FieldTextBox.AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(_SelectTextBoxContents), true);

            // Validation is split: PreviewTextInput checks typed characters before insertion, and
            // Field_TextChanged checks any other change after it happens.
            ap_FieldTextBox.TextChanged += Field_TextChanged;
            ap_FieldTextBox.PreviewTextInput += Field_PreviewTextInput;
            // Each time the text box gets keyboard focus, its whole content is selected, except in
            // the case filtered in the handler.
            ap_FieldTextBox.GotKeyboardFocus += _FieldTextBox_GotKeyboardFocus;
            _TextPlaceHolder.IsHitTestVisible = false;
        }

        /// <summary>
        /// When focus returns from a menu item bound to Copy or Cut the selection is left as it is;
        /// from anywhere else all text is selected.
        /// </summary>
        private void _FieldTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            System.Console.WriteLine(e.OldFocus);
            if (e.OldFocus is MenuItem && (((MenuItem)e.OldFocus).Command == ApplicationCommands.Copy || ((MenuItem)e.OldFocus).Command == ApplicationCommands.Cut))
            {
                
            }
            else
                this._SelectTextBoxContents(sender, e);
        }

        /// <summary>
        /// Clears the error flag on every change. If no PreviewTextInput preceded this change (for
        /// example a paste or a value set in code), the whole text is checked, and when it is
        /// invalid the inserted range is removed again. Otherwise only the casing is applied before
        /// the base class is notified.
        /// </summary>
        private void Field_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ap_ErrorFlag = false;
            if (!_PreviewTested)
            {
                if (this.ap_FieldTextBox.Text.IsNotNullOrEmpty())
                {
                    try
                    {
                        bool check_for_removal = false;
                        if (!this._AreAllValidNumericChars(this.ap_FieldTextBox.Text))
                        {
                            check_for_removal = true;
                        }
                        if (check_for_removal)
                        {
                            // Only the first entry in Changes is examined. Example for an integer
                            // field: "12" with "ab" pasted at the end gives "12ab", Offset 2 and
                            // AddedLength 2; Remove(2, 2) restores "12" and the caret goes back to
                            // index 2.
                            var addedLength = e.Changes.ToArray()[0].AddedLength;
                            var addedOffset = e.Changes.ToArray()[0].Offset;
                            if ((this.ap_FieldTextBox.Text != string.Empty && (1 <= addedLength))
                                && (addedOffset + addedLength <= this.ap_FieldTextBox.Text.Length))
                            {
                                this.ap_FieldTextBox.Text = this.ap_FieldTextBox.Text.Remove(addedOffset, addedLength);
                                this.ap_FieldTextBox.CaretIndex = addedOffset;
                                // Returning here skips the flag reset and the notification below;
                                // assigning Text raises a nested TextChanged that checks the
                                // restored text and does both.
                                return;
                            }
                            else
                                return;

                        }
                        // When the casing actually changes the text, the assignment raises a
                        // nested TextChanged that runs this handler again on the cased text.
                        switch (ap_CharacterCasing)
                        {
                            case AB_CharacterCases.Upper:
                                ap_FieldTextBox.Text = ap_FieldTextBox.Text.ToUpper();
                                break;
                            case AB_CharacterCases.Lower:
                                ap_FieldTextBox.Text = ap_FieldTextBox.Text.ToLower();
                                break;
                            default:
                            case AB_CharacterCases.Normal:
                                break;
                        }
                    }
                    catch { }
                }
            }
            // Reset so that the next change that does not come from typed input is checked in full
            // again.
            _PreviewTested = false;
            this.am_OnInputControlTextChanged();
        }

        /// <summary>
        /// Walks up the visual tree from the click's original source to the enclosing TextBox,
        /// because the source is usually an inner element of the text box template.
        /// </summary>
        private void _SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            DependencyObject parent = e.OriginalSource as UIElement;
            while (parent != null && !(parent is TextBox))
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (TextBox)parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    // If the text box is not yet focused, give it the focus and
                    // stop further processing of this click event.
                    e.Handled = true;
                    // Marking the click handled keeps the TextBox from placing the caret, so the
                    // text selected on focus stays selected.
                    textBox.Focus();
                }
            }
        }

        /// <summary>
        /// Shared by the double-click and keyboard-focus handlers; it acts only when the event's
        /// original source is itself a TextBox.
        /// </summary>
        private void _SelectTextBoxContents(object sender, RoutedEventArgs e)
        {
            var source = e.OriginalSource as TextBox;
            if (source != null)
            {
                source.SelectAll();
            }
        }
        /// <summary>
        /// Losing focus can make the placeholder visible again if the box is empty, and then the
        /// base class gets its lost-focus notification.
        /// </summary>
        private void ap_TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this._SetPlaceHolderVisibility();
            this.am_OnInputControlLostFocus();
        }
        #endregion

        /// <summary>
        /// After base processing, a property format forces the LostFocus trigger so the source is
        /// updated only when editing ends. The type flags are reassigned only when a property model
        /// is given; otherwise they keep the values from the previous data context.
        /// </summary>
        protected override void am_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e, AB_PropertyModel boundPropertyModel)
        {
            base.am_OnDataContextChanged(sender, e, boundPropertyModel);
            if (ap_PropertyMetaData != null && !string.IsNullOrEmpty(ap_PropertyMetaData.ap_Format))
            {
                if (ap_Binding.UpdateSourceTrigger != UpdateSourceTrigger.LostFocus)
                    ap_Binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            }
            if (boundPropertyModel != null)
            {
                ap_IsInteger = AB_BaseHelperMethods.am_IsIntegerType(boundPropertyModel.ap_PropertyInfo.PropertyType);
                ap_IsDecimal = AB_BaseHelperMethods.am_IsDecimalType(boundPropertyModel.ap_PropertyInfo.PropertyType);

                ap_IsNumeric = AB_BaseHelperMethods.am_IsNumericType(boundPropertyModel.ap_PropertyInfo.PropertyType);
                if(ap_IsDecimal)
                {
                    if (this.DataContext != null)
                    {
                        object[] clas;
                        // Reads the AB_Length attribute of the bound property from the data
                        // context's runtime type; only the first one is used, and only when it is
                        // marked for decimals.
                        clas = AB_BaseHelperMethods.am_GetCustomAttributes(this.DataContext.GetType(), boundPropertyModel.ap_PropertyName, typeof(AB_Length));
                        if (clas != null && clas.Count() > 0)
                        {
                            AB_Length lengthDef = clas[0] as AB_Length;
                            if (lengthDef != null && lengthDef.ap_IsForDecimal)
                            {
                                ap_DecimalLength = lengthDef.ap_DecimalLength;
                                ap_DecimalPlaces = lengthDef.ap_DecimalPlaces;
                            }
                        }
                    }
                }
                // Only a non-Normal casing from the model is copied, so a casing set directly on
                // the control is not reset by a property that declares Normal.
                if (boundPropertyModel.ap_CharacterCasing != AB_CharacterCases.Normal)
                {
                    ap_CharacterCasing = boundPropertyModel.ap_CharacterCasing;
                }
                if (boundPropertyModel.ap_LengthObject != null)
                    ap_MaxLength = boundPropertyModel.ap_LengthObject.ap_MaxLength;
                // For numeric properties the MaxLength binding is removed, because their length is
                // checked by digit count in _AreAllValidNumericChars instead.
                am_SetMaxLengthBinding(AB_BaseHelperMethods.am_IsNumericType(boundPropertyModel.ap_PropertyInfo.PropertyType));
            }
            else
            {
                // Without a property model, the previously computed numeric flag decides whether
                // MaxLength applies.
                am_SetMaxLengthBinding(ap_IsNumeric);
            }
            //Set Text Alignment
            _SetTextAlignment();
        }

        /// <summary>
        /// Example: a string property with a max length of 10 gets TextBox.MaxLength 10, while an
        /// int property has the binding cleared, which returns MaxLength to the TextBox default of
        /// 0, meaning no limit.
        /// </summary>
        protected virtual void am_SetMaxLengthBinding(bool isNumeric)
        {
            // If property is not numeric then apply MaxLength, otherwise don't apply MaxLength
            if (!isNumeric)
            {
                Binding boundMaxLength = new Binding("ap_MaxLength")
                {
                    Source = this,
                    Mode = BindingMode.OneWay
                };
                ap_FieldTextBox.SetBinding(TextBox.MaxLengthProperty, boundMaxLength);
            }
            else
            {
                BindingOperations.ClearBinding(ap_FieldTextBox, TextBox.MaxLengthProperty);
            }
        }

        /// <summary>
        /// Order of precedence: the argument, then ap_TextAlignment, then the AB_RightAlign
        /// attribute of the bound property; when none applies, numeric properties align right and
        /// others left. The attribute can only switch to right, and the text box is written only
        /// when the value differs.
        /// </summary>
        private void _SetTextAlignment(TextAlignment? textAlignmentOverride = null)
        {
            if (ap_FieldTextBox == null) return;
            //Set Text Alignment
            TextAlignment textAlignment = TextAlignment.Left;
            if (ap_IsNumeric)
                textAlignment = TextAlignment.Right;
            if(textAlignmentOverride != null)
            {
                textAlignment = textAlignmentOverride.Value;
            }else if (ap_TextAlignment != null)
            {
                textAlignment = ap_TextAlignment.Value;
            }
            else if (this.DataContext != null && ap_PropertyMetaData != null)
            {
                string propertyFunName = ap_PropertyMetaData.ap_PropertyName;
                bool val = AB_BaseHelperMethods.am_HasCustomAttribute(this.DataContext.GetType(), propertyFunName, typeof(AB_RightAlign));
                if (val) textAlignment = TextAlignment.Right;
            }
            if (ap_FieldTextBox.TextAlignment != textAlignment)
                ap_FieldTextBox.TextAlignment = textAlignment;
        }

        /// <summary>
        /// The cached number styles are cleared first so they are recomputed for the new property.
        /// A format from an AB_ApplyFormatBaseAttribute on the data context's type wins over the
        /// metadata format. Numeric properties get a string-to-number converter with the format as
        /// its parameter, while other properties get a plain StringFormat; any format also switches
        /// the trigger to LostFocus.
        /// </summary>
        protected override void am_SetBinding()
        {
            _AllowNumberStyles = null;
            base.am_SetBinding();

            if (!ap_IgnoreStringFormatting && ap_PropertyMetaData != null)
            {
                try
                {
                    string stringFormat = string.Empty;
                    if (this.DataContext != null && ap_PropertyMetaData != null)
                    {
                        AB_ApplyFormatBaseAttribute objectSpecificFormat;
                        objectSpecificFormat = AB_BaseHelperMethods.am_GetCustomAttribute<AB_ApplyFormatBaseAttribute>(this.DataContext.GetType(), ap_PropertyMetaData.ap_PropertyName);
                        if (objectSpecificFormat != null)
                        {
                            stringFormat = objectSpecificFormat.ap_Format;
                        }
                    }
                    if (ap_IsNumeric)
                    {
                        // An existing converter on ap_Binding is left alone, and with it no format
                        // or trigger change is made here for numeric properties.
                        if (ap_Binding.Converter == null)
                        {
                            // Example: a decimal property with no format ends up with this
                            // converter, no converter parameter and the LostFocus trigger from the
                            // branch below; an integer property with no format keeps the trigger
                            // the base class chose.
                            ap_Binding.Converter = new AB_StringToNumberValueConverter(_UseBlankforZero);
                            if (!string.IsNullOrEmpty(stringFormat))
                            {
                                ap_Binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                ap_Binding.ConverterParameter = stringFormat;
                            }
                            //take property based format string unless empty
                            else if (ap_PropertyMetaData != null && !string.IsNullOrWhiteSpace(ap_PropertyMetaData.ap_Format))
                            {
                                ap_Binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                ap_Binding.ConverterParameter = ap_PropertyMetaData.ap_Format;
                            }
                            else
                            {
                                if (ap_IsDecimal)
                                {
                                    ap_Binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(stringFormat))
                    {
                        ap_Binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                        ap_Binding.StringFormat = stringFormat;
                    }
                }
                catch
                {
                }
            }
            // Runs whether or not any formatting was added, so ap_Value is always rebound to the
            // freshly built ap_Binding.
            this.SetBinding(ap_ValueProperty, ap_Binding);
        }

        /// <summary>
        /// An AB_InputNumberStyleAttribute among the metadata attributes wins, and the first one
        /// found is used. If the type also carries a format attribute and formatting is not
        /// ignored, that result is returned as it stands, possibly null. Otherwise a missing value
        /// falls back to defaults chosen by number kind and the system setting for negative entry.
        /// </summary>
        protected NumberStyles? _GetNumberStyles()
        {
            NumberStyles? ret = null;
            if (ap_PropertyMetaData != null)
            {

                if (ap_PropertyMetaData.ap_AttributesForProperty != null)
                {
                    foreach (var att in ap_PropertyMetaData.ap_AttributesForProperty)
                    {
                        AB_InputNumberStyleAttribute nfs = att as AB_InputNumberStyleAttribute;
                        if (nfs != null)
                        {
                            ret = nfs.ap_AcceptableNumberStyle;
                            break;
                        }
                    }
                }
                AB_ApplyFormatBaseAttribute objectSpecificFormat = AB_BaseHelperMethods.am_GetCustomAttributes(this.DataContext.GetType(), ap_PropertyMetaData.ap_PropertyName, typeof(AB_ApplyFormatBaseAttribute)).FirstOrDefault() as AB_ApplyFormatBaseAttribute;
                if (!ap_IgnoreStringFormatting && objectSpecificFormat != null)
                    return ret;
            }
            // Integer defaults: NumberStyles.Integer allows surrounding white space and a leading
            // sign, so "-5" parses; without negative entry only white space is allowed and "-5"
            // fails. Decimal defaults add AllowDecimalPoint; neither default allows thousands
            // separators.
            if (ret == null)
            {
                if (ap_IsInteger)
                {
                    if (AB_SystemController.ap_SystemPropertyMethods.ap_AllowNegativeNumberEntryByDefault)
                        ret = NumberStyles.Integer;
                    else
                        ret = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
                }
                else if (ap_IsDecimal)
                {
                    if (AB_SystemController.ap_SystemPropertyMethods.ap_AllowNegativeNumberEntryByDefault)
                        ret = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
                    else
                        ret = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint;
                }
            }
            return ret;
        }

        #region Validation
        /// <summary>
        /// Non-numeric fields accept any text. For numeric fields, a digit count above ap_MaxLength
        /// fails first: with ap_MaxLength 5, "-123456" has 6 digits and is rejected. Number styles
        /// are computed once and cached until am_SetBinding clears them.
        /// </summary>
        private bool _AreAllValidNumericChars(string str)
        {
            // Check if text is numeric based on metaData format string
            if (!ap_IsNumeric)
                return true; //don't care
            else if (_GetNumericLength(str) > ap_MaxLength)
                return false;
            else
            {
                if (_AllowNumberStyles == null)
                {
                    _AllowNumberStyles = _GetNumberStyles();
                }
                if (ap_IsInteger)
                {
                    try
                    {
                        // A lone "-" would fail TryParse, so it is accepted here when a leading
                        // sign is allowed, letting the user begin typing a negative number.
                        if (_AllowNumberStyles != null &&
                            str.Length == 1 &&
                            ((_AllowNumberStyles.Value & NumberStyles.AllowLeadingSign) == NumberStyles.AllowLeadingSign) &&
                            str[0] == '-')
                            return true;
                        long val;
                        // With a metadata format, NumberStyles.Any is used so formatted text, such
                        // as text with thousands separators, a currency symbol or parentheses,
                        // still parses. Without a format or styles, no parse check is made and the
                        // text passes.
                        if (ap_PropertyMetaData != null && !string.IsNullOrEmpty(ap_PropertyMetaData.ap_Format))
                        {
                            if (!long.TryParse(str, NumberStyles.Any, System.Threading.Thread.CurrentThread.CurrentCulture, out val))
                            {
                                return false;
                            }
                        }
                        else if (_AllowNumberStyles != null)
                        {
                            if (!long.TryParse(str, _AllowNumberStyles.Value, System.Threading.Thread.CurrentThread.CurrentCulture, out val))
                            {
                                return false;
                            }
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (ap_IsDecimal)
                {
                    try
                    {
                        // By operator precedence a lone "." is accepted whenever styles exist,
                        // while a lone "-" is accepted only when a leading sign is allowed.
                        if (_AllowNumberStyles != null &&
                            str.Length == 1  &&
                            (str[0] == '.' ||
                             (_AllowNumberStyles.Value & NumberStyles.AllowLeadingSign) == NumberStyles.AllowLeadingSign &&
                            str[0] == '-'))
                            return true;
                        decimal val;
                        if (ap_PropertyMetaData != null && !string.IsNullOrEmpty(ap_PropertyMetaData.ap_Format))
                        {
                            if (!decimal.TryParse(str, NumberStyles.Any, System.Threading.Thread.CurrentThread.CurrentCulture, out val))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // When no styles are known, the parse check is skipped and only the
                            // decimal-places check below can reject the text.
                            if (_AllowNumberStyles != null && !decimal.TryParse(str, _AllowNumberStyles.Value, System.Threading.Thread.CurrentThread.CurrentCulture, out val))
                            {
                                return false;
                            }
                        }
                        // Length and scale limits apply only when a positive number of decimal
                        // places has been configured.
                        if (ap_DecimalPlaces > 0)
                        {
                            if (!_ValidDecimalNumber(str))
                                return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Accepts a lone currency decimal separator, or a lone sign when signs are allowed, as
        /// partial input. Otherwise the text is parsed with the current culture's default styles
        /// and checked against both limits. Example with length 5 and places 2: "123.45" passes (5
        /// digits, scale 2), "123.456" fails on 6 digits, and "1.50" counts 3 digits because
        /// decimal keeps trailing zeros.
        /// </summary>
        private bool _ValidDecimalNumber(string text)
        {
            if (!(ap_DecimalLength == int.MaxValue))
            {
                if (text.Equals(NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))
                    return true;
                if (_AllowNumberStyles != null &&
                    (_AllowNumberStyles.Value & NumberStyles.AllowLeadingSign) == NumberStyles.AllowLeadingSign &&
                    (text.Equals(NumberFormatInfo.CurrentInfo.NegativeSign) || text.Equals(NumberFormatInfo.CurrentInfo.PositiveSign)))
                    return true;
                decimal val;
                //decimal value
                if (!decimal.TryParse(text, out val))
                    return false;
                int dataLen = _GetNumbersOnlyFromString(val.ToString()).Length;

                if (dataLen > ap_DecimalLength)
                    return false;

                // decimal.GetBits returns four ints, and the fourth holds the scale in bits 16 to
                // 23, which is byte 2 of its bytes on a little-endian machine. The value is
                // converted through double before the scale is read; for 12.34 this gives 2.
                int decimalPlaces = BitConverter.GetBytes(decimal.GetBits((decimal)(double)val)[3])[2];
                if (decimalPlaces > ap_DecimalPlaces)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every non-digit character, so "-1,234.5" becomes "12345"; used both for the
        /// max-length digit count and for the decimal length check.
        /// </summary>
        private static string _GetNumbersOnlyFromString(string stringValue)
        {
            return Regex.Replace(stringValue, @"[^\d]", string.Empty);
        }
        private static int _GetNumericLength(string stringValue)
        {
            string checkStr = _GetNumbersOnlyFromString(stringValue);
            return checkStr.Length;
        }
        /// <summary>
        /// Builds the text that would result from the typed input: appended when the box is empty
        /// or the caret is at the end with no selection, inserted at the caret, or replacing the
        /// selection. The input is cancelled by setting Handled when that text is invalid. Example:
        /// "12" with the caret at 1 and "5" typed is checked as "152".
        /// </summary>
        private void Field_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Set before checking so that the TextChanged raised by an accepted insertion skips
            // the whole-text check already done here.
            _PreviewTested = true;
            if (!string.IsNullOrEmpty(e.Text))
            {
                string text = null;

                if (string.IsNullOrEmpty(ap_FieldTextBox.Text) ||
                    ((ap_FieldTextBox.SelectionLength == 0) && !(ap_FieldTextBox.SelectionStart < ap_FieldTextBox.Text.Length)))
                {
                    if (ap_FieldTextBox.SelectionStart > ap_FieldTextBox.Text.Length)
                    {
                        text = ap_FieldTextBox.Text + "." + e.Text;
                    }
                    else
                    {
                        text = ap_FieldTextBox.Text + e.Text;
                    }
                }
                else
                {
                    if (ap_FieldTextBox.SelectionLength == 0 && ap_FieldTextBox.SelectionStart < ap_FieldTextBox.Text.Length)
                    {
                        text = ap_FieldTextBox.Text.Insert(ap_FieldTextBox.SelectionStart, e.Text);
                    }
                    else if (ap_FieldTextBox.SelectionLength > 0)
                    {
                        text = ap_FieldTextBox.Text.Remove(ap_FieldTextBox.SelectionStart, ap_FieldTextBox.SelectionLength).Insert(ap_FieldTextBox.SelectionStart, e.Text);
                    }
                }
                bool isvalid = _AreAllValidNumericChars(text);
                e.Handled = !isvalid;
            }
        }
        private TextBlock _TextPlaceHolder;
        private Grid _GridLayout;
        /// <summary>
        /// Shared by all instances and read only in the static constructor.
        /// </summary>
        private static bool _UseBlankforZero;
        /// <summary>
        /// Lazily filled by _AreAllValidNumericChars and reset in am_SetBinding; null means not yet
        /// computed, or no styles apply.
        /// </summary>
        private NumberStyles? _AllowNumberStyles = null;
        /// <summary>
        /// Set by Field_PreviewTextInput and reset at the end of Field_TextChanged.
        /// </summary>
        private bool _PreviewTested;
        /// <summary>
        /// Holds the design-mode answer after the first lookup so that later reads do not repeat
        /// it.
        /// </summary>
        private static bool? _isInDesignMode;
        #endregion

        #region Set Input Control Style and etc.
        protected override bool am_SetInputControlFocus()
        {
            // Focus is moved to the inner text box, not this control, and the result of that call
            // is returned.
            return ap_FieldTextBox.Focus();
        }

        /// <summary>
        /// Each state override calls the base first and then points ap_InputControlStyle at a
        /// matching TextBox style; being a resource reference, it follows later changes to that
        /// resource, and the constructor's style binding applies it to the text box.
        /// </summary>
        protected override void am_SetDefaultStyle()
        {
            base.am_SetDefaultStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxDefaultStyle");
        }
        protected override void am_SetReadOnlyWithErrorsStyle()
        {
            base.am_SetReadOnlyWithErrorsStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxReadOnlyInErrorStyle");
        }

        protected override void am_SetInErrorStyle()
        {
            base.am_SetInErrorStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxInErrorStyle");
        }

        protected override void am_SetReadOnlyStyle()
        {
            base.am_SetReadOnlyStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxReadOnlyStyle");
        }

        protected override void am_SetRequiredInErrorStyle()
        {
            base.am_SetRequiredInErrorStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxInErrorRequiredStyle");
        }

        protected override void am_SetRequiredStyle()
        {
            base.am_SetRequiredStyle();
            this.SetResourceReference(ap_InputControlStyleProperty, "AB_TextBoxRequiredStyle");
        }


        #endregion

        #region Visual State handlers for Tooltip
        /// <summary>
        /// Moves ap_ToolTip to its "Closed" visual state with transitions; does nothing when there
        /// is no tooltip.
        /// </summary>
        private void ap_ToolTip_Closed(object sender, RoutedEventArgs e)
        {
            if (ap_ToolTip != null)
            {
                VisualStateManager.GoToState(ap_ToolTip, "Closed", true);
            }
        }

        /// <summary>
        /// Moves ap_ToolTip to its "Open" visual state with transitions, and does nothing when no
        /// tooltip is set.
        /// </summary>
        private void ap_ToolTip_Opened(object sender, RoutedEventArgs e)
        {
            if (ap_ToolTip != null)
            {
                VisualStateManager.GoToState(ap_ToolTip, "Open", true);
            }
        }
        #endregion

        #region Set Overridden Properties
        /// <summary>
        /// Read-only state is one of the placeholder conditions, so visibility is recomputed after
        /// the base has handled the change.
        /// </summary>
        protected override void am_OnIsReadOnlyPropertyChanged(bool? oldValue, bool? newValue)
        {
            base.am_OnIsReadOnlyPropertyChanged(oldValue, newValue);
            _SetPlaceHolderVisibility();
        }

        protected override void am_OnInputControlInitialized()
        {
            base.am_OnInputControlInitialized();
            // The property description becomes the placeholder only when no placeholder text was
            // set, so an explicit value is kept.
            if (ap_PropertyMetaData != null && string.IsNullOrEmpty(ap_PlaceholderText))
            {
                this.ap_PlaceholderText = ap_PropertyMetaData.ap_Description;
            }
        }
        #endregion

        /// <summary>
        /// Flag indicating if the control is hosted in a designer
        /// </summary>
        public static bool IsInDesignModeStatic
        {
            // Reads the default value of the designer mode property as registered for
            // FrameworkElement once and caches it in a static field for later calls.
            get
            {
                if (!_isInDesignMode.HasValue)
                {
                    DependencyProperty designModeProperty = DesignerProperties.IsInDesignModeProperty;
                    _isInDesignMode = (bool)DependencyPropertyDescriptor.FromProperty(designModeProperty, typeof(FrameworkElement)).Metadata.DefaultValue;
                }
                return _isInDesignMode.Value;
            }
        }

        /// <summary>
        /// The placeholder shows only when all of these hold: its text is non-empty, the visibility
        /// flag is true, the text box is empty and not focused, and the control is not read-only;
        /// in every other case it is collapsed.
        /// </summary>
        private void _SetPlaceHolderVisibility()
        {
            Visibility visibility = Visibility.Collapsed;
            if (!string.IsNullOrEmpty(ap_PlaceholderText) && ap_IsPlaceholderTextVisible)
            {
                bool tbHasFocus = ap_FieldTextBox.IsFocused;
                if (string.IsNullOrEmpty(ap_FieldTextBox.Text) && !tbHasFocus && !IsReadOnly)
                {
                    visibility = Visibility.Visible;
                }
            }
            _TextPlaceHolder.Visibility = visibility;

        }

        /// <summary>
        /// Getting focus hides the placeholder so the user types into an uncluttered box.
        /// </summary>
        private void ap_FieldTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            _SetPlaceHolderVisibility();
        }
        /// <summary>
        /// Any text entered hides the placeholder, and clearing the text may show it again if the
        /// box is not focused.
        /// </summary>
        private void ap_FieldTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _SetPlaceHolderVisibility();
        }

    }
}
