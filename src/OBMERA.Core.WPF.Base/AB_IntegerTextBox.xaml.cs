/*
 * A TextBox that accepts only integer text within ap_MinValue and ap_MaxValue. KeyDown swallows
 * every key except unmodified digits, Tab, and minus when negatives are allowed, and records the
 * text as it was before the key. TextChanged then puts that recorded text back whenever the new
 * text does not parse as an int or breaks a bound. Changing either bound rewrites text that now
 * falls outside it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
	public class AB_IntegerTextBox : TextBox
	{
		private string _prevValue = "";

		public AB_IntegerTextBox()
		{
			KeyDown += _TextBox_KeyDown;
			TextChanged += _TextBox_TextChanged;
		}

		private void _TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Shifted digits are rejected because _IsNumeric requires no modifiers; minus keys
			// pass only when ap_MinValue is below zero.
			if (!_IsNumeric(e.Key) && e.Key != Key.Tab && !(ap_MinValue < 0 && (e.Key == Key.OemMinus || e.Key == Key.Subtract))) //allow tab key to move to next control
			{
				e.Handled = true;
			}
			// Captured before the key's character reaches Text, so a rejected edit in TextChanged
			// reverts to the text from before this keystroke.
			_prevValue = Text;
		}

		private void _TextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// An empty box and a lone "-" are kept as in-between states while typing, even though
			// neither parses.
			if (Text == "" || Text == "-" && ap_MinValue < 0)
				return;
			if (!int.TryParse(Text, out var intValue))
			{
				Text = _prevValue;
			}
			else if (intValue > ap_MaxValue || intValue < ap_MinValue && intValue < 0)
				Text = _prevValue;
		}

		private bool _IsNumeric(Key keyVal)
		{
			return (keyVal >= Key.D0 && keyVal <= Key.D9 || keyVal >= Key.NumPad0 && keyVal <= Key.NumPad9) && Keyboard.Modifiers == ModifierKeys.None;
		}


		public static readonly DependencyProperty ap_MaxValueProperty = DependencyProperty.Register("ap_MaxValue",
			typeof(int), typeof(AB_IntegerTextBox), new PropertyMetadata((int)2147483647, (sender, e) =>
			{
				if (e.NewValue == e.OldValue) return;

				if (!(sender is AB_IntegerTextBox numericTextBox) || !int.TryParse(numericTextBox.Text, out var numeric)) return;

				// Clamps existing text to the new maximum, e.g. text "500" with ap_MaxValue set to
				// 100 becomes "100"; text that does not parse is left alone.
				if (numeric > (int)e.NewValue)
					numericTextBox.Text = e.NewValue.ToString();
			}));

		public int ap_MaxValue
		{
			get => (int)GetValue(ap_MaxValueProperty);
			set => SetValue(ap_MaxValueProperty, value);
		}

		public static readonly DependencyProperty ap_MinValueProperty = DependencyProperty.Register("ap_MinValue",
			typeof(int), typeof(AB_IntegerTextBox), new PropertyMetadata(-2147483648, (sender, e) =>
			{
				if (e.NewValue == e.OldValue) return;

				if (!(sender is AB_IntegerTextBox numericTextBox) || !int.TryParse(numericTextBox.Text, out var numeric)) return;

				// Mirrors the maximum case, e.g. text "-50" with ap_MinValue set to -10 becomes
				// "-10".
				if (numeric < (int)e.NewValue)
					numericTextBox.Text = e.NewValue.ToString();
			}));

		public int ap_MinValue
		{
			get => (int)GetValue(ap_MinValueProperty);
			set => SetValue(ap_MinValueProperty, value);
		}

		/// <summary>
		/// if the value is in bounds returns 0
		/// If the value is greater than maxValue returns 1
		/// If the value is lower than minValue returns -1
		/// </summary>
		public static int am_IsValidValue(AB_IntegerTextBox textBox, int value)
		{
			if (value > textBox.ap_MaxValue) return 1;

			return value < textBox.ap_MinValue ? -1 : 0;
		}
	}
}
