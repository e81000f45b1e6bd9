/*
 * A WPF control that shows a nullable DateTime as formatted text in a read-only template text box,
 * edited with the keyboard, the mouse wheel, up/down buttons and a popup calendar. OnApplyTemplate
 * finds the named template parts, builds the calendar popup, wires every handler and creates a
 * BlockManager from the current format string. After that, each edit, selection and redraw is
 * passed to that one BlockManager. The format comes from ap_Format; Custom falls back to
 * ap_CustomFormat, then a format attribute on the bound property, then a default pattern.
 * IsReadOnly, ap_ShowUpDown and ap_ShowCalendarIcon together set two internal visibility
 * properties, and two converters map bool to Visibility.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base {
    [DefaultBindingProperty("ap_Value")]
    public class AB_DateTimePicker : Control {

        #region fields, constants

        /// <summary>
        /// Found as template part "checkBox"; both its Checked and Unchecked events run the same
        /// handler, which copies ap_Checked into the text box's IsEnabled.
        /// </summary>
        private CheckBox _checkBox;
        /// <summary>
        /// Internal rather than private, so other types in the assembly can reach the template text
        /// box.
        /// </summary>
        internal TextBox _textBox;
        private Image _calendarImage;
        /// <summary>
        /// The popup and calendar are created in code, not taken from the template; the popup sits
        /// below the text box and holds the calendar as its child.
        /// </summary>
        private Popup _popUp;
        private System.Windows.Controls.Calendar _calendar;
        /// <summary>
        /// Null until OnApplyTemplate runs, so OnValueChanged renders nothing before then; rebuilt
        /// whenever ap_Format or ap_CustomFormat changes afterwards.
        /// </summary>
        private BlockManager _blockManager;
        /// <summary>
        /// Two-digit month, day and hour, four-digit year and an AM/PM designator; used for Default
        /// and as the last fallback for Custom.
        /// </summary>
        private const string _defaultFormat = "MM/dd/yyyy hh:mm:ss tt";

        #endregion

        #region Dependency Properties

        /// <summary>
        /// NaN is the default, which WPF layout reads as automatic size when the value is bound to
        /// a Height.
        /// </summary>
        public static readonly DependencyProperty ap_TextBoxHeightProperty =
            DependencyProperty.Register("ap_TextBoxHeight", typeof(Double), typeof(AB_DateTimePicker),
                                        new PropertyMetadata(Double.NaN));

        public double ap_TextBoxHeight
        {
            set { SetValue(ap_TextBoxHeightProperty, value); }
            get { return (double)GetValue(ap_TextBoxHeightProperty); }
        }

        public static readonly DependencyProperty ap_ShowCheckBoxProperty =
            DependencyProperty.Register("ap_ShowCheckBox", typeof(bool), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(false));

        public bool ap_ShowCheckBox
        {
            get { return (bool)GetValue(ap_ShowCheckBoxProperty); }
            set { SetValue(ap_ShowCheckBoxProperty, value); }
        }

        /// <summary>
        /// Shares VisiblePropertyChangedCallback with ap_ShowUpDown and IsReadOnly.
        /// </summary>
        public static readonly DependencyProperty ap_ShowCalendarIconProperty =
            DependencyProperty.Register("ap_ShowCalendarIcon", typeof(bool), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(true, new PropertyChangedCallback(VisiblePropertyChangedCallback)));

        /// <summary>
        /// Recomputes both visibilities from all three inputs, whichever one changed, so they
        /// always agree. For example, IsReadOnly true collapses both parts whatever the show flags
        /// say. The callback fires only on a change, so the initial Visible defaults hold only
        /// because they match the defaults of true, true and false.
        /// </summary>
        private static void VisiblePropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs) {
            AB_DateTimePicker att_DateTimePicker = (AB_DateTimePicker) dependencyObject;
            att_DateTimePicker.UpDownVisibility = att_DateTimePicker.IsReadOnly || !att_DateTimePicker.ap_ShowUpDown ? Visibility.Collapsed : Visibility.Visible;
            att_DateTimePicker.CalendarIconVisibility = att_DateTimePicker.IsReadOnly || !att_DateTimePicker.ap_ShowCalendarIcon ? Visibility.Collapsed : Visibility.Visible;
        }

        public bool ap_ShowCalendarIcon
        {
            get { return (bool)GetValue(ap_ShowCalendarIconProperty); }
            set { SetValue(ap_ShowCalendarIconProperty, value); }
        }

        public static readonly DependencyProperty ap_ShowUpDownProperty =
            DependencyProperty.Register("ap_ShowUpDown", typeof(bool), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(true, new PropertyChangedCallback(VisiblePropertyChangedCallback)));


        public bool ap_ShowUpDown
        {
            get { return (bool)GetValue(ap_ShowUpDownProperty); }
            set { SetValue(ap_ShowUpDownProperty, value); }
        }

        /// <summary>
        /// Written only by VisiblePropertyChangedCallback; they have no public setter.
        /// </summary>
        internal static readonly DependencyProperty UpDownVisibilityProperty =
            DependencyProperty.Register("UpDownVisibility", typeof(Visibility), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(Visibility.Visible));

        internal static readonly DependencyProperty CalendarIconVisibilityProperty =
            DependencyProperty.Register("CalendarIconVisibility", typeof(Visibility), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(Visibility.Visible));

        internal Visibility UpDownVisibility
        {
            get { return (Visibility)GetValue(UpDownVisibilityProperty); }
            set { SetValue(UpDownVisibilityProperty, value); }
        }

        internal Visibility CalendarIconVisibility
        {
            get { return (Visibility)GetValue(CalendarIconVisibilityProperty); }
            set { SetValue(CalendarIconVisibilityProperty, value); }
        }

        /// <summary>
        /// Defaults to true; it becomes the text box's IsEnabled when the template is applied and
        /// when the checkbox toggles, and a calendar pick sets it to true.
        /// </summary>
        public static readonly DependencyProperty ap_CheckedProperty =
            DependencyProperty.Register("ap_Checked", typeof(bool), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(true));

        public bool ap_Checked
        {
            get { return (bool)GetValue(ap_CheckedProperty); }
            set { SetValue(ap_CheckedProperty, value); }
        }


        /// <summary>
        /// Supplies the property name that getAttributeFormatString looks up on the DataContext
        /// type.
        /// </summary>
        public static readonly DependencyProperty ap_PropertyMetaDataProperty =
            DependencyProperty.Register("ap_PropertyMetaData", typeof(AB_IPropertyMetadata), typeof(AB_DateTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Any enum value not listed, including Default, falls through to _defaultFormat.
        /// </summary>
        private string FormatString
        {
            get
            {
                switch (ap_Format)
                {
                    case AB_DateTimePickerFormat.Long:
                        return "dddd, MMMM dd, yyyy";
                    case AB_DateTimePickerFormat.Short:
                        return "M/d/yyyy";
                    case AB_DateTimePickerFormat.Time:
                        return "h:mm:ss tt";
                    case AB_DateTimePickerFormat.Custom:
                        return getCustomOrDefaultFormatString();
                    case AB_DateTimePickerFormat.Default:
                        break;
                }
                return _defaultFormat;
            }
        }

        /// <summary>
        /// Precedence: a non-empty ap_CustomFormat, then the attribute format, then the default.
        /// With ap_CustomFormat empty and no attribute, the result is _defaultFormat. An attribute
        /// whose ap_Format is null also ends at the default through the ?? operator.
        /// </summary>
        private string getCustomOrDefaultFormatString() {
            return !string.IsNullOrEmpty(ap_CustomFormat) ? ap_CustomFormat : getAttributeFormatString() ?? _defaultFormat;
        }

        /// <summary>
        /// Returns null when there is no DataContext or metadata, or when the named property on the
        /// DataContext's runtime type has no AB_ApplyFormatBaseAttribute; only the first match is
        /// used.
        /// </summary>
        private string getAttributeFormatString()
        {
            string returnVal = null;
            if (this.DataContext == null || this.ap_PropertyMetaData == null)
                return returnVal;
            var customAttribute = AB_BaseHelperMethods.am_GetCustomAttributes(this.DataContext.GetType(), this.ap_PropertyMetaData.ap_PropertyName, typeof(AB_ApplyFormatBaseAttribute)).FirstOrDefault() as AB_ApplyFormatBaseAttribute;
            if (customAttribute != null)
            {
                returnVal = customAttribute.ap_Format;
            }
            return returnVal;
        }

        public AB_IPropertyMetadata ap_PropertyMetaData
        {
            get
            {
                return (AB_IPropertyMetadata)GetValue(ap_PropertyMetaDataProperty);
            }
            set
            {
                SetValue(ap_PropertyMetaDataProperty, value);
            }
        }

        /// <summary>
        /// Defaults to an empty string, which getCustomOrDefaultFormatString treats as not set.
        /// </summary>
        public static readonly DependencyProperty ap_CustomFormatProperty =
            DependencyProperty.Register("ap_CustomFormat", typeof(String), typeof(AB_DateTimePicker),
                                        new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(PropertyChangedCallback)));

        public String ap_CustomFormat {
            get { return (String)GetValue(ap_CustomFormatProperty); }
            set { SetValue(ap_CustomFormatProperty, value); }
        }

        public static readonly DependencyProperty ap_FormatProperty =
            DependencyProperty.Register("ap_Format", typeof(AB_DateTimePickerFormat), typeof(AB_DateTimePicker),
                new UIPropertyMetadata(AB_DateTimePickerFormat.Default, new PropertyChangedCallback(PropertyChangedCallback)));

        public AB_DateTimePickerFormat ap_Format {
            get { return (AB_DateTimePickerFormat)GetValue(ap_FormatProperty); }
            set { SetValue(ap_FormatProperty, value); }
        }


        /// <summary>
        /// Registered only on ap_CustomFormat and ap_Format, so a change of DataContext or
        /// ap_PropertyMetaData does not rebuild the BlockManager, and the attribute format is read
        /// only when one is built. The initialized guard stops a BlockManager being built before
        /// the template parts exist.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs) {
            AB_DateTimePicker att_DateTimePicker = (AB_DateTimePicker)dependencyObject;
            if (att_DateTimePicker.initialized)
                att_DateTimePicker._blockManager = new BlockManager(att_DateTimePicker, att_DateTimePicker.FormatString);
        }

        /// <summary>
        /// The DateTime.Now default is evaluated once, when the static field is initialised, so
        /// every instance that never sets a value shares that same moment. The property binds
        /// two-way by default, pushes to the source on every change and cannot be animated.
        /// </summary>
        public static readonly DependencyProperty ap_ValueProperty = DependencyProperty.Register("ap_Value", typeof(DateTime?),
                                                                                               typeof(AB_DateTimePicker),
                                                                                               new FrameworkPropertyMetadata
                                                                                                   (DateTime.Now,
                                                                                                    FrameworkPropertyMetadataOptions
                                                                                                        .BindsTwoWayByDefault,
                                                                                                    OnValueChanged,
                                                                                                    CoerceValue,
                                                                                                    true,
                                                                                                    UpdateSourceTrigger.PropertyChanged));
        public DateTime? ap_Value {
            get {
                return (DateTime?)GetValue(ap_ValueProperty);
            }
            set { SetValue(ap_ValueProperty, value); }
        }

        /// <summary>
        /// Redraws the text for the new value; it does nothing until the template has been applied.
        /// </summary>
        private static void OnValueChanged(DependencyObject d,
                                           DependencyPropertyChangedEventArgs e) {
            var root = d as AB_DateTimePicker;
            if (root == null || root._blockManager == null)
                return;
            root._blockManager.Render();
        }

        /// <summary>
        /// Returns the value unchanged, so any DateTime? value, null included, is accepted.
        /// </summary>
        private static object CoerceValue(DependencyObject d, object value) {
            return value;
        }

        /// <summary>
        /// Besides driving visibility, every edit handler checks it before changing anything.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(AB_DateTimePicker), new UIPropertyMetadata(false, new PropertyChangedCallback(VisiblePropertyChangedCallback)));

        public bool IsReadOnly {
            get { return (bool) GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        #endregion

        /// <summary>
        /// Maps a null value to DateTime.MinValue, so time parts and ToString always have a
        /// concrete date.
        /// </summary>
        internal DateTime InternalValue
        {
            get { return ap_Value ?? DateTime.MinValue; }
        }

        /// <summary>
        /// A missing part makes FindName return null and the later event hookup throw, and a part
        /// of the wrong type makes the cast throw. The BlockManager is created only after _textBox
        /// is set, and initialized is set last, so format changes from then on rebuild it. The text
        /// box is read-only, has no caret, drop or context menu, and Focusable is false on the
        /// control itself; text is never typed directly, and the key handler performs each edit.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            _checkBox = (CheckBox)Template.FindName("checkBox", this);
            _textBox = (TextBox)Template.FindName("textBox", this);
            _calendarImage = (Image)Template.FindName("calendar", this);
            _calendar = new System.Windows.Controls.Calendar();
            _popUp = new Popup {
                PlacementTarget = _textBox,
                Placement = PlacementMode.Bottom,
                Child = _calendar
            };
            _checkBox.Checked += _checkBox_Checked;
            _checkBox.Unchecked += _checkBox_Checked;
            MouseWheel += AB_DateTimePicker_MouseWheel;
            Focusable = false;
            _textBox.Cursor = Cursors.Arrow;
            _textBox.AllowDrop = false;
            _textBox.GotFocus += _textBox_GotFocus;
            _textBox.PreviewMouseUp += _textBox_PreviewMouseUp;
            _textBox.PreviewKeyDown += _textBox_PreviewKeyDown;
            _textBox.ContextMenu = null;
            _textBox.IsEnabled = ap_Checked;
            _textBox.IsReadOnly = true;
            _textBox.IsReadOnlyCaretVisible = false;
            _calendarImage.MouseLeftButtonDown += _textBlock_MouseLeftButtonDown;
            _calendar.SelectedDatesChanged += calendar_SelectedDatesChanged;
            var increase = (Button)Template.FindName("PART_Increase", this);
            var decrease = (Button)Template.FindName("PART_Decrease", this);
            increase.Click += IncreaseOnClick;
            decrease.Click += DecreaseOnClick;
            _blockManager = new BlockManager(this, FormatString);
            initialized = true;
        }

        /// <summary>
        /// Steps by -1; the BlockManager decides which part of the date changes.
        /// </summary>
        private void DecreaseOnClick(object sender, RoutedEventArgs routedEventArgs) {
            if (!IsReadOnly) _blockManager.Change(-1, true);
        }

        private void IncreaseOnClick(object sender, RoutedEventArgs routedEventArgs) {
            if (!IsReadOnly) _blockManager.Change(1, true);
        }

        /// <summary>
        /// Each click on the calendar image toggles the popup between open and closed.
        /// </summary>
        private void _textBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (!IsReadOnly)
                _popUp.IsOpen = !_popUp.IsOpen;
        }

        private void _checkBox_Checked(object sender, RoutedEventArgs e) {
            _textBox.IsEnabled = ap_Checked;
        }

        /// <summary>
        /// Only the sign of Delta counts: 120 gives +1 and -120 gives -1, whatever the wheel's
        /// magnitude.
        /// </summary>
        private void AB_DateTimePicker_MouseWheel(object sender, MouseWheelEventArgs e) {
            if (!IsReadOnly) _blockManager.Change(e.Delta < 0 ? -1 : 1, true);
        }

        /// <summary>
        /// Reselection runs both on focus and on the tunnelling mouse-up, before the text box
        /// handles that event.
        /// </summary>
        private void _textBox_GotFocus(object sender, RoutedEventArgs e) {
            if (!IsReadOnly) _blockManager.ReSelect();
        }

        private void _textBox_PreviewMouseUp(object sender, MouseButtonEventArgs e) {
            if (!IsReadOnly) _blockManager.ReSelect();
        }

        /// <summary>
        /// Arrow keys move between parts or step the value. D0 to D9 and NumPad0 to NumPad9 are
        /// consecutive enum values, so subtracting the first gives the digit; D7 gives 7.
        /// </summary>
        private void _textBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (!IsReadOnly) {
                var key = (byte) e.Key;
                switch (e.Key) {
                    case Key.Left:
                        _blockManager.Left();
                        break;
                    case Key.Right:
                        _blockManager.Right();
                        break;
                    case Key.Up:
                        if (!IsReadOnly) _blockManager.Change(1, true);
                        break;
                    case Key.Down:
                        if (!IsReadOnly) _blockManager.Change(-1, true);
                        break;
                }

                if (key >= (byte) Key.D0 && key <= (byte) Key.D9 && !IsReadOnly)
                    _blockManager.ChangeValue(key - (byte) Key.D0);
                else if (key >= (byte) Key.NumPad0 && key <= (byte) Key.NumPad9 && !IsReadOnly)
                    _blockManager.ChangeValue(key - (byte) Key.NumPad0);
            }

            // Every key except Tab is marked handled, even when read-only, so the text box never
            // receives raw typing and Tab can still move focus.
            if (e.Key != Key.Tab) e.Handled = true;
        }

        /// <summary>
        /// An empty AddedItems, as when the selection is cleared, is ignored.
        /// </summary>
        private void calendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsReadOnly || e.AddedItems.Count == 0) return;
            ap_Checked = true;
            if (sender is System.Windows.Controls.Calendar) {
                // The popup built in OnApplyTemplate is the calendar's Parent, so picking a date
                // closes it.
                var parent = (sender as System.Windows.Controls.Calendar).Parent as System.Windows.Controls.Primitives.Popup;
                if (parent != null)
                    parent.IsOpen = false;
            }
            var newValue = ((DateTime)e.AddedItems[0]);
            // Only the date comes from the calendar; the time comes from InternalValue. If the
            // value was 14:30:05, the new day keeps 14:30:05; if it was null, the MinValue time
            // gives midnight.
            ap_Value = new DateTime(newValue.Year, newValue.Month, newValue.Day, InternalValue.Hour, InternalValue.Minute, InternalValue.Second);
            // OnValueChanged renders only when the value actually changes, so this call still
            // redraws when the same date is picked again.
            _blockManager.Render();
        }

        /// <summary>
        /// Uses DateTime's own culture formatting, not FormatString, and a null value prints as
        /// MinValue.
        /// </summary>
        public override string ToString() {
            return InternalValue.ToString();
        }

        /// <summary>
        /// Set once at the end of OnApplyTemplate and never reset.
        /// </summary>
        private bool initialized = false;
    }

    /// <summary>
    /// Convert throws if the value is not a bool, null included; ConvertBack returns true only for
    /// Visible, so Hidden gives false.
    /// </summary>
    public class VisibilityToBoolConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return (Visibility) value == Visibility.Visible;
        }
    }

    /// <summary>
    /// The inverse mapping: true gives Collapsed, and ConvertBack returns true only for Collapsed,
    /// so Hidden gives false.
    /// </summary>
    public class ReverseVisibilityToBoolConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return (Visibility) value == Visibility.Collapsed;
        }
    }
}
