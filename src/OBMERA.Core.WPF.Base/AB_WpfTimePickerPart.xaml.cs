/*
 * Edits a nullable TimeSpan through three text boxes for hours, minutes and seconds. Typing only
 * sets a has-input flag. When a box loses focus with that flag set, its text is checked against
 * the text saved on focus, and then _AssignDepProp rechecks all three boxes and writes a new
 * ap_Value. The ap_Value change callback rewrites the boxes as two-digit text and raises
 * ae_ValueChanged, so values set from code or a binding reach the boxes by the same path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_WpfTimePickerPart.xaml
	/// </summary>
	public partial class AB_WpfTimePickerPart : UserControl
	{
		#region DependencyProperties

		public static readonly DependencyProperty ap_ValueProperty =
				   DependencyProperty.Register("ap_Value",
								 typeof(TimeSpan?),
								 typeof(AB_WpfTimePickerPart),
								 new FrameworkPropertyMetadata((TimeSpan?)null,
															   new PropertyChangedCallback(ValueBindingPropertyChanged)));

		public TimeSpan? ap_Value
		{
			get { return (TimeSpan?)GetValue(ap_ValueProperty); }
			set { SetValue(ap_ValueProperty, value); }
		}

		/// <summary>
		/// Runs only when the stored value changes. A null new value makes NewValue.Value throw, so
		/// the catch shows 00:00:00. A null old value is replaced by 12:00:00 as the fallback for
		/// each part, and days are dropped, so 1.02:03:04 shows as 02, 03, 04.
		/// </summary>
		private static void ValueBindingPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			AB_WpfTimePickerPart myControl = obj as AB_WpfTimePickerPart;

			TimeSpan? NewValue = (TimeSpan?)e.NewValue;

			TimeSpan OldValue;
			if (e.OldValue == null)
			{
				OldValue = new TimeSpan(12, 0, 0);
			}
			else
			{
				OldValue = (TimeSpan)e.OldValue;
			}

			try
			{
				// For a non-negative value the parts are in range, so the checks only pad them:
				// Hours 9 gives "9" and then "09". A negative part falls back to the old value's
				// part.
				myControl.PART_TxtBxHours.Text = _CheckHours(NewValue.Value.Hours.ToString(), OldValue.Hours.ToString());
				myControl.PART_TxtBxMinutes.Text = _CheckMinutesAndSeconds(NewValue.Value.Minutes.ToString(), OldValue.Minutes.ToString());
				myControl.PART_TxtBxSeconds.Text = _CheckMinutesAndSeconds(NewValue.Value.Seconds.ToString(), OldValue.Seconds.ToString());
			}
			catch
			{
				myControl.PART_TxtBxHours.Text = "00";
				myControl.PART_TxtBxMinutes.Text = "00";
				myControl.PART_TxtBxSeconds.Text = "00";
			}

			if (myControl.ae_ValueChanged != null)
				myControl.ae_ValueChanged(myControl, new EventArgs());
		}

		public static readonly DependencyProperty IsReadOnlyProperty =
							DependencyProperty.Register("IsReadOnly",
										 typeof(bool),
										 typeof(AB_WpfTimePickerPart),
										 new UIPropertyMetadata(false));

		public bool IsReadOnly
		{
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}
		#endregion  //DependencyProperties

		#region Accessors

		public int ap_Hours
		{
			get
			{
				// Throws FormatException while the box holds empty or non-numeric text.
				return int.Parse(PART_TxtBxHours.Text);
			}
			set
			{
				// Pads to two digits (7 becomes "07"), then _AssignDepProp rebuilds ap_Value from
				// all three boxes.
				if (value < 24 && value >= 0)
				{
					//Save the new value.
					String text = value.ToString();
					if (text.Length == 1)
						text = "0" + text;
					PART_TxtBxHours.Text = text;

					_AssignDepProp();
				}
				else
				{
					throw new ArgumentOutOfRangeException("The value for the hours textblock must be between 0 and 23");
				}
			}
		}

		public int ap_Minutes
		{
			get
			{
				return int.Parse(PART_TxtBxMinutes.Text);
			}
			set
			{
				if (value < 60 && value >= 0)
				{
					//Save the new value.
					String text = value.ToString();
					if (text.Length == 1)
						text = "0" + text;
					PART_TxtBxMinutes.Text = text;

					_AssignDepProp();
				}
				else
				{
					throw new ArgumentOutOfRangeException("The value for the minutes textblock must be between 0 and 59");
				}
			}
		}

		public int ap_Seconds
		{
			get
			{
				return int.Parse(PART_TxtBxSeconds.Text);
			}
			set
			{
				if (value < 60 && value >= 0)
				{
					//Save the new value.
					String text = value.ToString();
					if (text.Length == 1)
						text = "0" + text;
					PART_TxtBxSeconds.Text = text;

					_AssignDepProp();
				}
				else
				{
					throw new ArgumentOutOfRangeException("The value for seconds must be between 0 and 59");
				}
			}
		}
		#endregion //Accessors

		public AB_WpfTimePickerPart()
		{
			InitializeComponent();

			// The third argument, true, makes these handlers run even after the TextBox has marked
			// TextInput handled, which it does when it inserts typed text. Without it the
			// has-input flags would never be set.
			PART_TxtBxHours.AddHandler(UIElement.TextInputEvent, new TextCompositionEventHandler(PART_TxtBxHours_TextInput), true);
			PART_TxtBxMinutes.AddHandler(UIElement.TextInputEvent, new TextCompositionEventHandler(PART_MinutesAndSeconds_TextInput), true);
			PART_TxtBxSeconds.AddHandler(UIElement.TextInputEvent, new TextCompositionEventHandler(PART_MinutesAndSeconds_TextInput), true);

			PART_TxtBxHours.LostFocus += PART_TxtBxHours_LostFocus;
			PART_TxtBxMinutes.LostFocus += PART_TxtBxMinutesOrSeconds_LostFocus;
			PART_TxtBxSeconds.LostFocus += PART_TxtBxMinutesOrSeconds_LostFocus;
		}

		#region Event Handlers

		/// <summary>
		/// Marks non-numeric input handled so the TextBox does not insert it: "7" passes, while "a"
		/// or "-" is blocked. Empty text is left alone.
		/// </summary>
		private void TxtBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			if (e.Text == "")
				return;

			int val = 0;
			e.Handled = int.TryParse(e.Text, out val) ? false : true;
		}

		private void PART_TxtBxHours_LostFocus(object sender, RoutedEventArgs e)
		{
			// Only text typed since the last check is validated. Losing focus without typing
			// leaves the box and ap_Value untouched.
			if (_HrsHasInput)
			{
				_HrsHasInput = false;
				// _CurHrsValue holds the text from the last GotFocus, and while it is null
				// _CheckHours falls back to "12".
				PART_TxtBxHours.Text = _CheckHours(PART_TxtBxHours.Text, _CurHrsValue);
				_AssignDepProp();
			}
		}

		private string _CurHrsValue;
		private bool _HrsHasInput;
		private void PART_TxtBxHours_TextInput(object sender, TextCompositionEventArgs e)
		{
			_HrsHasInput = true;
		}

		private void PART_TxtBxHours_GotFocus(object sender, RoutedEventArgs e)
		{
			_CurHrsValue = PART_TxtBxHours.Text;
		}

		/// <summary>
		/// Returns CurrentText padded to two digits when it parses to 0..23, and otherwise returns
		/// OldValue unpadded: "7" gives "07", while "24", "ab" or "" give OldValue. An empty
		/// OldValue becomes "12".
		/// </summary>
		private static string _CheckHours(string CurrentText,
												string OldValue)
		{
			//Make sure OldValue is not empty when used in the conditions below.
			if (String.IsNullOrEmpty(OldValue) == true)
				OldValue = "12";

			if (String.IsNullOrEmpty(CurrentText) == true)
			{
				CurrentText = OldValue;
			}
			else
			{
				if (CurrentText.Length == 1)
					CurrentText = "0" + CurrentText;
			}

			try
			{
				int input = int.Parse(CurrentText);
				if (input > 23)
					CurrentText = OldValue;
				else if (input < 0)
					CurrentText = OldValue;
			}
			catch
			{
				CurrentText = OldValue;
			}

			return CurrentText;
		}

		/// <summary>
		/// Checks each box against the matching part of the current value, or of 12:00:00 while
		/// ap_Value is null, then sets ap_Value from the three boxes. Setting a TimeSpan equal to
		/// the current one does not run the change callback, so ae_ValueChanged is raised only when
		/// the time differs.
		/// </summary>
		private void _AssignDepProp()
		{
			//Initially, the depend prop ap_Value is null and one of your
			//parts is null. 
			if (PART_TxtBxHours != null &&
				PART_TxtBxMinutes != null &&
				PART_TxtBxSeconds != null)
			{
				//Always create a new object because AB_WpfTimePickerPart
				//registers its callback to handle a new object and not
				//internal changes on the DP with the same object.
				TimeSpan current = ap_Value ?? new TimeSpan(12, 0, 0);
				PART_TxtBxHours.Text = _CheckHours(PART_TxtBxHours.Text, current.Hours.ToString());
				PART_TxtBxMinutes.Text = _CheckMinutesAndSeconds(PART_TxtBxMinutes.Text, current.Minutes.ToString());
				PART_TxtBxSeconds.Text = _CheckMinutesAndSeconds(PART_TxtBxSeconds.Text, current.Seconds.ToString());
				ap_Value = new TimeSpan(int.Parse(PART_TxtBxHours.Text),
										int.Parse(PART_TxtBxMinutes.Text),
										int.Parse(PART_TxtBxSeconds.Text));
			}
		}

		private string _CurMinutesOrSecondsVal;
		private void PART_TxtBxMinutesOrSeconds_GotFocus(Object sender, RoutedEventArgs e)
		{
			_CurMinutesOrSecondsVal = ((TextBox)sender).Text;
		}

		private void PART_TxtBxMinutesOrSeconds_LostFocus(Object sender, RoutedEventArgs e)
		{
			// _CurMinutesOrSecondsVal and _MinOrSecondsHasInput are shared by the minutes and
			// seconds boxes. The saved text comes from whichever of them got focus last, and the
			// flag is cleared by whichever loses focus first.
			if (_MinOrSecondsHasInput)
			{
				_MinOrSecondsHasInput = false;
				((TextBox)sender).Text = _CheckMinutesAndSeconds(((TextBox)sender).Text,
																_CurMinutesOrSecondsVal);

				_AssignDepProp();
			}
		}

		private bool _MinOrSecondsHasInput;
		private void PART_MinutesAndSeconds_TextInput(object sender, TextCompositionEventArgs e)
		{
			_MinOrSecondsHasInput = true;
		}

		/// <summary>
		/// Follows the same rule as _CheckHours with the range 0..59 and "00" as the fallback for
		/// an empty OldValue: "5" gives "05", and "75" gives OldValue.
		/// </summary>
		private static string _CheckMinutesAndSeconds(string NewValue,
																		string OldValue)
		{
			//Make sure OldValue is not empty when used in the conditions below.
			if (String.IsNullOrEmpty(OldValue) == true)
				OldValue = "00";

			if (String.IsNullOrEmpty(NewValue) == true)
			{
				NewValue = OldValue;
			}
			else
			{
				if (NewValue.Length == 1)
					NewValue = "0" + NewValue;
			}

			try
			{
				int input = int.Parse(NewValue);
				if (input > 59)
					NewValue = OldValue;
				else if (input < 0)
					NewValue = OldValue;
			}
			catch
			{
				NewValue = OldValue;
			}

			return NewValue;
		}
		#endregion //Event Handlers

		#region Misc.
		public void am_SetFocus()
		{
			PART_TxtBxHours.Focus();
		}
		#endregion

		#region Events
		public event EventHandler ae_ValueChanged;
		#endregion  //Events

		#region Dispose
		public void Dispose()
		{
		}
		#endregion //Dispose

	}//Class
}//Namespace
