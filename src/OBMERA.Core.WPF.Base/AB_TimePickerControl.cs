/*
 * Implements a WPF time entry control that keeps a nullable TimeSpan (ap_Value) in step with
 * separate hour, minute, second and AM/PM segments shown in templated text boxes. Setting ap_Value
 * clamps it to MinTime..MaxTime and then splits it into the segment properties under the
 * isUpdatingTime guard. Changing any segment rebuilds ap_Value through SetNewTime unless that
 * guard is set. Keyboard handlers, the step buttons and auto-advance after two typed digits all
 * act on currentlySelectedTextBox, the segment that last got focus. Each accepted value change
 * raises the bubbling ap_ValueChanged routed event and then the plain ae_ValueChanged event.
 * Template parts are looked up in OnApplyTemplate, and until then the part fields are null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Time picker control with hour, minute, second and meridiem segments.
	///
	/// Sample Usage:
	/// 
	/// 	&lt;AB_TimePickerControl ap_Value="{Binding StartTime}" IsReadOnly="False" ap_SecondsVisibility="Collapsed" MinTime="01:00:00" MaxTime="23:00:00" ap_Meridiem="PM" ap_IsMilitaryTime="False" /&gt;
	/// </summary>
    [TemplatePart(Name = "PART_Hours", Type = typeof(AB_IntegerTextBox))]
    [TemplatePart(Name = "PART_Minutes", Type = typeof(AB_IntegerTextBox))]
    [TemplatePart(Name = "PART_Seconds", Type = typeof(AB_IntegerTextBox))]
    [TemplatePart(Name = "PART_Meridiem", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_IncreaseTime", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_DecrementTime", Type = typeof(ButtonBase))]
    public class AB_TimePickerControl : Control
    {
        #region Fields

        /// <summary>
        /// Template parts stay null if the template lacks them or has not been applied yet.
        /// </summary>
        private AB_IntegerTextBox PART_Hours;
        private AB_IntegerTextBox PART_Minutes;
        private AB_IntegerTextBox PART_Seconds;
        private TextBox PART_Meridiem;
        /// <summary>
        /// Segment box that last received focus. The step buttons and the Up/Down keys change this
        /// segment, and null means no segment has been focused yet.
        /// </summary>
        private TextBox currentlySelectedTextBox;
        /// <summary>
        /// When true, the next ap_Value change skips rewriting the segments and clears the flag,
        /// but the change events are still raised.
        /// </summary>
        private bool _dontUpdateTime=false;

        #endregion
        #region DependencyProperties

        /// <summary>
        /// Dependency property for time.
        /// </summary>
        public static readonly DependencyProperty ap_ValueProperty = DependencyProperty.Register("ap_Value", typeof(TimeSpan?),
            typeof(AB_TimePickerControl), new FrameworkPropertyMetadata(null, ValueBindingPropertyChanged, ForceValidap_Value));
        /// <summary>
        /// Dependency property for readonly setting
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(AB_TimePickerControl), new UIPropertyMetadata(false));
        /// <summary>
        /// Dependency property for Seconds visibility
        /// </summary>
        public static readonly DependencyProperty ap_SecondsVisibilityProperty =
            DependencyProperty.Register("ap_SecondsVisibility", typeof(Visibility), typeof(AB_TimePickerControl), new UIPropertyMetadata(Visibility.Visible));
        /// <summary>
        /// Dependency property for min time setting
        /// </summary>
        public static readonly DependencyProperty MinTimeProperty =
            DependencyProperty.Register("MinTime", typeof(TimeSpan), typeof(AB_TimePickerControl), new UIPropertyMetadata(TimeSpan.MinValue, (sender, e) =>
            {
                // Re-coercing pulls the current ap_Value into the new range at once. For example,
                // raising MinTime to 08:00 turns a value of 07:30 into 08:00.
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                abTimePicker.CoerceValue(ap_ValueProperty);
            }));
        /// <summary>
        /// Dependency property for max time setting
        /// </summary>
        public static readonly DependencyProperty MaxTimeProperty =
            DependencyProperty.Register("MaxTime", typeof(TimeSpan), typeof(AB_TimePickerControl), new UIPropertyMetadata(TimeSpan.MaxValue, (sender, e) =>
            {
                // Same re-coercion for the upper bound: lowering MaxTime to 17:00 clamps a value
                // of 18:15 to 17:00.
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                abTimePicker.CoerceValue(ap_ValueProperty);
            }));
        /// <summary>
        /// Hour segment as displayed. It is 1–12 in 12-hour mode and 0–23 in military mode when
        /// filled from ap_Value. Any change rebuilds ap_Value through SetNewTime.
        /// </summary>
        internal static readonly DependencyProperty ap_HourProperty = DependencyProperty.Register("ap_Hour", typeof(int?),
            typeof(AB_TimePickerControl), new UIPropertyMetadata(null, (sender, e) =>
            {
                if (e.NewValue == e.OldValue) return;
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                SetNewTime(abTimePicker);
            }));
        /// <summary>
        /// Minute segment. As with the hour, a change rebuilds ap_Value unless the segments are
        /// being filled from it.
        /// </summary>
        internal static readonly DependencyProperty ap_MinuteProperty = DependencyProperty.Register("ap_Minute", typeof(int?),
            typeof(AB_TimePickerControl), new UIPropertyMetadata(null, (sender, e) =>
            {
                if (e.NewValue == e.OldValue) return;
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                SetNewTime(abTimePicker);
            }));
        internal static readonly DependencyProperty ap_SecondProperty = DependencyProperty.Register("ap_Second", typeof(int?),
            typeof(AB_TimePickerControl), new UIPropertyMetadata(null, (sender, e) =>
            {
                if (e.NewValue == e.OldValue) return;
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                SetNewTime(abTimePicker);
            }));
        /// <summary>
        /// Dependency property for am/pm flag
        /// </summary>
        public static readonly DependencyProperty ap_MeridiemProperty = DependencyProperty.Register("ap_Meridiem", typeof(AB_Meridiem?),
            typeof(AB_TimePickerControl), new UIPropertyMetadata(null, (sender, e) =>
            {
                // A new AM/PM rebuilds ap_Value, so switching 09:15 to PM gives 21:15.
                if (e.NewValue == e.OldValue) return;
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                SetNewTime(abTimePicker);
            }));
        /// <summary>
        /// Dependency property for military clock setting
        /// </summary>
        public static readonly DependencyProperty ap_IsMilitaryTimeProperty =
            DependencyProperty.Register("ap_IsMilitaryTime", typeof(bool), typeof(AB_TimePickerControl), new UIPropertyMetadata(false, (sender, e) =>
            {
                if (e.NewValue == e.OldValue) return;
                AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
                TextBox meridiem = abTimePicker.PART_Meridiem;
                // Before the template is applied there is no meridiem box, so nothing is converted
                // here; OnApplyTemplate hides the box later if needed.
                if (meridiem == null) return;
                bool isMilitary = (bool)e.NewValue;
                meridiem.Visibility = isMilitary ? Visibility.Collapsed : Visibility.Visible;
                // With a null value only the box visibility changes, and the hour segment is left
                // alone.
                if (abTimePicker.ap_Value == null) return;
                // A hidden meridiem box can no longer be the step target, so the next step falls
                // back to focusing hours.
                if (abTimePicker.currentlySelectedTextBox == meridiem)
                {
                    abTimePicker.currentlySelectedTextBox = null;
                }
                int hour = abTimePicker.ap_Hour ?? 0;
                if (isMilitary)
                {
                    // Switching to 24-hour uses the current AM/PM: 3 PM becomes 15 and 12 AM
                    // becomes 0.
                    hour = ConvertTo24Hour(hour, abTimePicker.ap_Meridiem ?? AB_Meridiem.AM);
                }
                else
                {
                    // Switching back maps 15 to 3 and 0 to 12. ap_Meridiem still holds the value
                    // derived from the last time, so SetNewTime rebuilds the same time.
                    if (hour > 12) hour -= 12;
                    else if (abTimePicker.ap_Hour == 0) hour = 12;
                }
                // Writing the hour runs SetNewTime with the new mode already in effect, which
                // recomputes ap_Value from the converted segments.
                abTimePicker.ap_Hour = hour;
            }));

        #endregion

        #region Properties

        /// <summary>
        /// ap_Value gets/sets the time as a TimeSpan
        /// </summary>
        public TimeSpan? ap_Value
        {
            get { return (TimeSpan?)GetValue(ap_ValueProperty); }
            set { SetValue(ap_ValueProperty, value); }
        }

        /// <summary>
        /// Runs after coercion. It splits the new value into segments and raises both change
        /// events, and does nothing while isUpdatingTime is set.
        /// </summary>
        private static void ValueBindingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;

            // A null value is split as 00:00, so the segments show 12:00:00 AM (or hour 0 in
            // military mode) instead of clearing.
            TimeSpan newtime = e.NewValue == null ? new TimeSpan() : (TimeSpan)e.NewValue;
            TimeSpan? oldtime = null;
            if (e.OldValue != null) oldtime = (TimeSpan)e.OldValue;

            if (!abTimePicker.isUpdatingTime)
            {
                if(abTimePicker._dontUpdateTime)
                {
                    abTimePicker._dontUpdateTime=false;
                }
                else
                {
                    // The guard stops each segment write below from calling SetNewTime and writing
                    // a partly updated time back into ap_Value.
                    abTimePicker.BeginUpdateap_Value();
                    // The meridiem is set before the hour because ConvertTo12Hour reads it through
                    // ap_Meridiem.Value. For example, 14:05 gives PM and then hour 2.
                    abTimePicker.ap_Meridiem = newtime.Hours < 12 ? AB_Meridiem.AM : AB_Meridiem.PM;
                    abTimePicker.ap_Hour = !abTimePicker.ap_IsMilitaryTime ? ConvertTo12Hour(newtime.Hours, abTimePicker.ap_Meridiem.Value) : newtime.Hours;
                    abTimePicker.ap_Minute = newtime.Minutes;
                    abTimePicker.ap_Second = newtime.Seconds;
                    abTimePicker.EndUpdateap_Value();
                }
                // The routed event carries the coerced current value as the new time and the
                // previous value, which may be null, as the old time.
                abTimePicker.OnTimeSelectedChanged(abTimePicker.ap_Value, oldtime);
                if (abTimePicker.ae_ValueChanged != null) abTimePicker.ae_ValueChanged(abTimePicker, new EventArgs());
            }
        }

        /// <summary>
        /// Coercion clamps a non-null value into MinTime..MaxTime while null passes through. With
        /// 01:00–23:00, a value of 00:30 becomes 01:00 and 23:30 becomes 23:00.
        /// </summary>
        private static object ForceValidap_Value(DependencyObject sender, object value)
        {
            AB_TimePickerControl abTimePicker = (AB_TimePickerControl)sender;
            if (value == null) return null;
            TimeSpan? time = (TimeSpan?)value;
            if (time < abTimePicker.MinTime)
            {
                return abTimePicker.MinTime;
            }
            return time > abTimePicker.MaxTime ? abTimePicker.MaxTime : time;
        }

        /// <summary>
        /// IsReadOnly gets/sets true if the user cannot change the time value of the ap_Value property
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// ap_SecondsVisibility gets/sets the visibility of the seconds segment
        /// </summary>
        public Visibility ap_SecondsVisibility
        {
            get { return (Visibility)GetValue(ap_SecondsVisibilityProperty); }
            set { SetValue(ap_SecondsVisibilityProperty, value); }
        }

        /// <summary>
        /// MinTime gets/sets the minimum selectable time
        /// </summary>
        public TimeSpan MinTime
        {
            get { return (TimeSpan)GetValue(MinTimeProperty); }
            set { SetValue(MinTimeProperty, value); }
        }

        /// <summary>
        ///     MaxTime gets/sets the maximum selectable time
        /// </summary>
        public TimeSpan MaxTime
        {
            get { return (TimeSpan)GetValue(MaxTimeProperty); }
            set { SetValue(MaxTimeProperty, value); }
        }

        internal int? ap_Hour
        {
            get { return (int?)GetValue(ap_HourProperty); }
            set { SetValue(ap_HourProperty, value); }
        }

        internal int? ap_Minute
        {
            get { return (int?)GetValue(ap_MinuteProperty); }
            set { SetValue(ap_MinuteProperty, value); }
        }

        internal int? ap_Second
        {
            get { return (int?)GetValue(ap_SecondProperty); }
            set { SetValue(ap_SecondProperty, value); }
        }

        /// <summary>
        /// ap_Meridiem gets/sets the meridiem
        /// </summary>
        public AB_Meridiem? ap_Meridiem
        {
            get { return (AB_Meridiem?)GetValue(ap_MeridiemProperty); }
            set { SetValue(ap_MeridiemProperty, value); }
        }

        /// <summary>
        /// ap_IsMilitaryTime gets/sets whether the interface is in military (24hr) or 12hr interface
        /// </summary>
        public bool ap_IsMilitaryTime
        {
            get { return (bool)GetValue(ap_IsMilitaryTimeProperty); }
            set { SetValue(ap_IsMilitaryTimeProperty, value); }
        }

        #endregion

        #region Events

        /// <summary>
        ///     <para>ap_ValueChanged</para>
        /// </summary>
        public event AB_TimeSelectedChangedEventHandler ap_ValueChanged
        {
            add { AddHandler(AB_TimePickerControl.ap_ValueChangedEvent, value); }
            remove { RemoveHandler(AB_TimePickerControl.ap_ValueChangedEvent, value); }
        }
        /// <summary>
        /// Bubbling routed event raised by OnTimeSelectedChanged with
        /// AB_TimeSelectedChangedRoutedEventArgs.
        /// </summary>
        public static readonly RoutedEvent ap_ValueChangedEvent = EventManager.RegisterRoutedEvent("ap_ValueChanged", RoutingStrategy.Bubble, typeof(AB_TimeSelectedChangedEventHandler), typeof(AB_TimePickerControl));

        #endregion

        #region Constructor

        static AB_TimePickerControl()
        {
            // Sets the default style key to this type, so the control takes its template from a
            // style keyed by AB_TimePickerControl.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AB_TimePickerControl), new FrameworkPropertyMetadata(typeof(AB_TimePickerControl)));
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Looks up each part and wires its handlers, skipping any part that is missing. Code that
        /// uses a part directly, such as am_SetFocus, needs it present.
        /// </summary>
        public override void OnApplyTemplate()
        {
            PART_Hours = GetTemplateChild("PART_Hours") as AB_IntegerTextBox;
            if (PART_Hours != null)
            {
                PART_Hours.TextChanged += HoursTextChanged;
                PART_Hours.KeyUp += HoursKeyUp;
                PART_Hours.GotFocus += TextGotFocus;
                // The numeric boxes get the mouse handler that focuses without placing the caret,
                // so a first click keeps the select-all done by TextGotFocus.
                PART_Hours.PreviewMouseDown += TextBox_SelectivelyIgnoreMouseButton;
            }

            PART_Minutes = GetTemplateChild("PART_Minutes") as AB_IntegerTextBox;
            if (PART_Minutes != null)
            {
                PART_Minutes.TextChanged += MinutesTextChanged;
                PART_Minutes.KeyUp += MinutesKeyUp;
                PART_Minutes.GotFocus += TextGotFocus;
                PART_Minutes.PreviewMouseDown += TextBox_SelectivelyIgnoreMouseButton;
            }

            PART_Seconds = GetTemplateChild("PART_Seconds") as AB_IntegerTextBox;
            if (PART_Seconds != null)
            {
                PART_Seconds.TextChanged += SecondsTextChanged;
                PART_Seconds.KeyUp += SecondsKeyUp;
                PART_Seconds.GotFocus += TextGotFocus;
                PART_Seconds.PreviewMouseDown += TextBox_SelectivelyIgnoreMouseButton;
            }

            PART_Meridiem = GetTemplateChild("PART_Meridiem") as TextBox;
            if (PART_Meridiem != null)
            {
                // The military-time callback skips visibility while this part is null, so a
                // control created in military mode hides the box here.
                if (ap_IsMilitaryTime) PART_Meridiem.Visibility = Visibility.Collapsed;
                // Typed characters are swallowed by MeridiemTextChanged, so AM/PM changes only
                // through MeridiemKeyUp and the step buttons.
                PART_Meridiem.PreviewTextInput += MeridiemTextChanged;
                PART_Meridiem.KeyUp += MeridiemKeyUp;
                PART_Meridiem.GotFocus += TextGotFocus;
            }

            // The step buttons act on whichever segment currentlySelectedTextBox names.
            ButtonBase increment = GetTemplateChild("PART_IncreaseTime") as ButtonBase;
            if (increment != null) increment.Click += IncreaseTime;

            ButtonBase decrement = GetTemplateChild("PART_DecrementTime") as ButtonBase;
            if (decrement != null) decrement.Click += DecrementTime;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Plain event raised right after ap_ValueChangedEvent with empty EventArgs.
        /// </summary>
        public event EventHandler ae_ValueChanged;

		public void Dispose()
		{

		}

		#endregion


        #region TextBox Events

        /// <summary>
        /// A triple click selects all text. Any other click on an unfocused box focuses it and is
        /// marked handled, so no caret is placed and the select-all done on focus survives. A click
        /// on an already focused box places the caret normally.
        /// </summary>
        private void TextBox_SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // A triple click selects all text.
            if (e.ClickCount == 3)
            {
                ((TextBox)sender).SelectAll();
            }
            else
            {
                // Find the TextBox
                DependencyObject parent = e.OriginalSource as UIElement;
                // The click can come from an element inside the box's own template, so the visual
                // tree is walked up to the owning TextBox.
                while (parent != null && !(parent is TextBox))
                {
                    parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);
                }

                if (parent != null)
                {
                    var textBox = (TextBox)parent;
                    if (!textBox.IsKeyboardFocusWithin)
                    {
                        // If the text box is not yet focussed, give it the focus and
                        // stop further processing of this click event.
                        textBox.Focus();
                        e.Handled = true;
                    }
                }
            }
        }

        private void TextGotFocus(object sender, RoutedEventArgs e)
        {
            var tb = (TextBox)sender;
            // Recording the box makes it the step target. Selecting all lets typed digits replace
            // the old ones, which MoveToNeighbour then counts.
            _SetSelectedTextBox(tb);
            tb.SelectAll();
        }

        private void _SetSelectedTextBox(TextBox selectedBox)
        {
            currentlySelectedTextBox = selectedBox;
        }

        #endregion

        #region Segment Changed

        /// <summary>
        /// After two digits are typed with the caret at the end, focus jumps to the next segment.
        /// </summary>
        private void HoursTextChanged(object sender, TextChangedEventArgs e) { MoveToNeighbour(PART_Hours, PART_Minutes); }

        private void MinutesTextChanged(object sender, TextChangedEventArgs e)
        {
            // With seconds not visible, minutes do not advance at all, not even to the meridiem.
            if (ap_SecondsVisibility == Visibility.Visible) MoveToNeighbour(PART_Minutes, PART_Seconds);
        }

        private void SecondsTextChanged(object sender, TextChangedEventArgs e)
        {
            // Seconds advance to the meridiem only in 12-hour mode.
            if (!ap_IsMilitaryTime) MoveToNeighbour(PART_Seconds, PART_Meridiem);
        }

        /// <summary>
        /// Marking text input handled blocks typing into the meridiem box.
        /// </summary>
        private void MeridiemTextChanged(object sender, TextCompositionEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region KeyUp

        /// <summary>
        /// Only Up and Down step the focused segment; other keys are ignored here.
        /// </summary>
        private void IncrementDecrementTime(Key selectedKey)
        {
            if (selectedKey == Key.Up)
                IncrementDecrementTime(true);
            else if (selectedKey == Key.Down)
                IncrementDecrementTime(false);
        }

        private void HoursKeyUp(object sender, KeyEventArgs e)
        {
            // Hours is the leftmost segment, so it has no left neighbour.
            TryFocusNeighbourControl(PART_Hours, null, PART_Minutes, e.Key);
            IncrementDecrementTime(e.Key);
        }

        private void MinutesKeyUp(object sender, KeyEventArgs e)
        {
            // Right from minutes goes to seconds only when they are visible; otherwise focus
            // stays.
            TryFocusNeighbourControl(PART_Minutes, PART_Hours, ap_SecondsVisibility == Visibility.Visible ? PART_Seconds : null, e.Key);
            IncrementDecrementTime(e.Key);
        }

        private void SecondsKeyUp(object sender, KeyEventArgs e)
        {
            // Right from seconds goes to the meridiem only in 12-hour mode.
            TryFocusNeighbourControl(PART_Seconds, PART_Minutes, ap_IsMilitaryTime ? null : PART_Meridiem, e.Key);
            IncrementDecrementTime(e.Key);
        }

        private void MeridiemKeyUp(object sender, KeyEventArgs e)
        {
            // Every key is marked handled, and a read-only box ignores all of them.
            e.Handled = true;
            // This reads the meridiem box's own IsReadOnly, not the control's IsReadOnly.
            if (PART_Meridiem.IsReadOnly) return;
            switch (e.Key)
            {
                case Key.Up:
                case Key.Down:
                    // Up and Down toggle AM/PM while A and P set it directly; each change rebuilds
                    // ap_Value.
                    _SwapMeridiem();
                    break;
                case Key.A:
                    ap_Meridiem = AB_Meridiem.AM;
                    break;
                case Key.P:
                    ap_Meridiem = AB_Meridiem.PM;
                    break;
                case Key.Left:
                    // Left returns to the nearest visible numeric segment.
                    if (ap_SecondsVisibility == Visibility.Visible) PART_Seconds.Focus();
                    else PART_Minutes.Focus();
                    break;
                case Key.Right:
                    // Right does nothing because the meridiem is the last segment.
                    break;
            }
        }

        private void _SwapMeridiem()
        {
            // A null meridiem compares unequal to AM, so swapping it yields AM.
            ap_Meridiem = ap_Meridiem == AB_Meridiem.AM ? AB_Meridiem.PM : AB_Meridiem.AM;
        }

        #endregion

        #region Timer

        private void DecrementTime(object sender, RoutedEventArgs e)
        {
            IncrementDecrementTime(false);
        }

        private void IncreaseTime(object sender, RoutedEventArgs e)
        {
            IncrementDecrementTime(true);
        }

        /// <summary>
        /// Steps the segment that last had focus by one. The control's IsReadOnly blocks this for
        /// both buttons and keys.
        /// </summary>
        private void IncrementDecrementTime(bool increment)
        {
            if (IsReadOnly) return;
            // Focusing hours runs TextGotFocus, which records it as selected, so the step goes to
            // hours.
            if (currentlySelectedTextBox == null) PART_Hours.Focus();

            // TextGotFocus is attached only to the four segment boxes, so any selection other than
            // the numeric boxes is the meridiem and toggles AM/PM.
            if (PART_Hours == currentlySelectedTextBox)
                ap_Hour = IncrementDecrementNumber(PART_Hours, increment);
            else if (PART_Minutes == currentlySelectedTextBox)
                ap_Minute = IncrementDecrementNumber(PART_Minutes, increment);
            else if (PART_Seconds == currentlySelectedTextBox)
                ap_Second = IncrementDecrementNumber(PART_Seconds, increment);
            else
                _SwapMeridiem();

            // Re-selects the segment text so the next keystroke still replaces it.
            if(currentlySelectedTextBox!=null)currentlySelectedTextBox.SelectAll();

        }

		/// <summary>
		/// Returns the stepped number without writing it to the box. The caller stores it in the
		/// matching segment property, which then updates ap_Value.
		/// </summary>
		public static int IncrementDecrementNumber(AB_IntegerTextBox textBox, bool increment)
        {
            int currentNumber;
            // A failed parse leaves currentNumber at 0, so an empty box steps to 1 or -1 before
            // validation.
            int.TryParse(textBox.Text, out currentNumber);
            int inc = increment ? 1 : -1;
            int validResult = AB_IntegerTextBox.am_IsValidValue(textBox, currentNumber + inc);
            int returnValue = currentNumber + inc;
            // A result of -1 from am_IsValidValue is replaced with the box's ap_MaxValue and 1
            // with ap_MinValue; any other result keeps currentNumber + inc.
            switch (validResult)
            {
                case -1:
                    returnValue = textBox.ap_MaxValue;
                    break;
                case 1:
                    returnValue = textBox.ap_MinValue;
                    break;
            }
            return returnValue;
        }

        #endregion

        #region Utilities

        private static void TryFocusNeighbourControl(TextBox currentControl, TextBox leftControl, TextBox rightControl, Key keyPressed)
        {
            // Arrow keys leave a box only when the caret is already at the matching edge, so Left
            // and Right still move the caret inside the text.
            if (keyPressed == Key.Left && leftControl != null && currentControl.CaretIndex == 0)
            {
                leftControl.Focus();
            }
            else if (keyPressed == Key.Right && rightControl != null && currentControl.CaretIndex == currentControl.Text.Length)
            {
                rightControl.Focus();
            }
        }

        private static void MoveToNeighbour(TextBox current, TextBox neighbour)
        {
            // Needs both caret and length at 2, so typing a single digit or editing inside a full
            // box keeps focus.
            if (current.CaretIndex == 2 && neighbour != null && current.Text.Length == 2) neighbour.Focus();
        }

        private static void SetNewTime(AB_TimePickerControl abTimePicker)
        {
            if (!abTimePicker.isUpdatingTime)
            {
                // Missing segments count as 0 and a missing meridiem as AM. For example, 12 AM
                // with 30 minutes gives 00:30, and 12 PM gives 12:30. The assignment is then
                // coerced and flowed back into the segments.
                TimeSpan newtime = new TimeSpan(abTimePicker.ap_IsMilitaryTime ? abTimePicker.ap_Hour.GetValueOrDefault() : ConvertTo24Hour(abTimePicker.ap_Hour.GetValueOrDefault(), abTimePicker.ap_Meridiem.GetValueOrDefault(AB_Meridiem.AM)),
                    abTimePicker.ap_Minute.GetValueOrDefault(), abTimePicker.ap_Second.GetValueOrDefault());
                abTimePicker.ap_Value = newtime;
            }
        }

        private static int ConvertTo24Hour(int hour, AB_Meridiem meridiem)
        {
            // Hours below 12 add 12 for PM (3 PM gives 15). 12 AM maps to 0, while 12 PM and any
            // hour above 12 pass through unchanged.
            if (hour < 12) return hour + (meridiem == AB_Meridiem.AM ? 0 : 12);
            return hour == 12 && meridiem == AB_Meridiem.AM ? 0 : hour;
        }

        private static int ConvertTo12Hour(int hour, AB_Meridiem meridiem)
        {
            // 0 becomes 12, so midnight shows as 12 AM. 1–12 pass through, and hours above 12 drop
            // 12 when PM (18 gives 6).
            if (hour == 0) return 12;
            return hour > 12 ? hour - (meridiem == AB_Meridiem.AM ? 0 : 12) : hour;
        }

        /// <summary>
        /// Set while ValueBindingPropertyChanged writes the segments, so SetNewTime does not feed
        /// partial values back into ap_Value.
        /// </summary>
        private bool isUpdatingTime;

        private void BeginUpdateap_Value()
        {
            isUpdatingTime = true;
        }

        private void EndUpdateap_Value()
        {
            isUpdatingTime = false;
        }

        private void OnTimeSelectedChanged(TimeSpan? newTime, TimeSpan? oldTime)
        {
            AB_TimeSelectedChangedRoutedEventArgs arg = new AB_TimeSelectedChangedRoutedEventArgs(AB_TimePickerControl.ap_ValueChangedEvent) { ap_NewTime = newTime, ap_OldTime = oldTime };
            // Raises the bubbling event from this control so ancestors can handle it.
            RaiseEvent(arg);
        }

        /// <summary>
        /// Call this method to begin editing the value entered by the user.
        /// </summary>
        public void am_SetFocus()
        {
            // Focusing runs TextGotFocus, so the hour text is selected and becomes the step
            // target.
            PART_Hours.Focus();
        }

        #endregion
    }
}
