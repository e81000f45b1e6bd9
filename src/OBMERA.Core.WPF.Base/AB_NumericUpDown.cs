/*
 * Provides a whole-number spinner: a templated control whose text box, up button and down button
 * are found by name once the template is applied, and all three work on a single long value. The
 * text box shows that value through a two-way binding. The buttons step it by one, and a key
 * filter lets only unmodified digits and Tab through. Every change to the value runs through one
 * callback that pulls it back inside the minimum and maximum, so typing, clicking and outside
 * bindings are all clamped the same way.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    public class AB_NumericUpDown : Control
    {
        #region classMembers

        private TextBox _TextBox;
        private RepeatButton _bUp;
        private RepeatButton _bDown;

        #endregion classMembers

        #region Constructor

        public AB_NumericUpDown()
        {
            // The template is looked up by resource key while the control is being built, so a
            // resource with that key must be reachable at that point; FindResource throws when it
            // is not.
            Template = FindResource("AB_NumericUpDownTemplate") as ControlTemplate;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The applied template must contain a TextBox named textBox and RepeatButtons named
            // bUp and bDown; the handlers and bindings below are attached to whatever these
            // lookups return.
            _TextBox = Template.FindName("textBox", this) as TextBox;
            _bUp = Template.FindName("bUp", this) as RepeatButton;
            _bDown = Template.FindName("bDown", this) as RepeatButton;

            _bUp.Click += _bUp_Click;
            _bDown.Click += _bDown_Click;
            _TextBox.KeyDown += _TextBox_KeyDown;

            // Text is bound two-way with PropertyChanged, so each accepted keystroke converts the
            // text to a long and writes it straight into the value, where it is clamped; when the
            // text cannot be converted, the value keeps its previous number.
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding("ap_NumericUpDownValue");
            binding.Source = this;
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            binding.Mode = System.Windows.Data.BindingMode.TwoWay;
            _TextBox.SetBinding(TextBox.TextProperty, binding);

            // The width defaults to NaN, which WPF treats as automatic sizing, so the text box
            // sizes to its content until a width is set.
            System.Windows.Data.Binding binding1 = new System.Windows.Data.Binding("ap_TextBoxWidth");
            binding1.Source = this;
            binding1.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            binding1.Mode = System.Windows.Data.BindingMode.TwoWay;
            _TextBox.SetBinding(TextBox.WidthProperty, binding1);
        }
        private void _TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks the key unless it is an unmodified digit or Tab; a digit also needs the current
            // value, written in decimal, to have fewer characters than the maximum. With a maximum of 100, a
            // value of 42 (two characters) still accepts a digit, while 100 (three characters)
            // does not. A minus sign counts as a character.
            if (!_IsNumeric(e.Key) || (e.Key != Key.Tab && !(ap_MaxValue.ToString().Length > ap_NumericUpDownValue.ToString().Length)))
            {
                e.Handled = true;
            }

          
        }
        /// <summary>
        /// Both the top-row and keypad digit ranges count, but any held Shift, Ctrl or Alt makes
        /// the key fail.
        /// </summary>
        private bool _IsNumeric(Key keyVal)
        {
            return (((keyVal >= Key.D0 && keyVal <= Key.D9)
            || (keyVal >= Key.NumPad0 && keyVal <= Key.NumPad9)
            || keyVal == Key.Tab) && (Keyboard.Modifiers == ModifierKeys.None));
        }
        private void _bDown_Click(object sender, RoutedEventArgs e)
        {
            // RepeatButton keeps raising Click while it is held, so the value steps down by one
            // per repeat and stops once it reaches the minimum.
            if (ap_NumericUpDownValue > ap_MinValue)
                ap_NumericUpDownValue--;
        }

        private void _bUp_Click(object sender, RoutedEventArgs e)
        {
            if (ap_NumericUpDownValue < ap_MaxValue)
                ap_NumericUpDownValue++;
        }

        #endregion Constructor
        #region dependencyPropertyMembers

        public long ap_NumericUpDownValue
        {
            get { return (long)GetValue((DependencyProperty)ap_NumericUpDownValueProperty); }
            set { SetValue((DependencyProperty)ap_NumericUpDownValueProperty, value); }
        }
        public static readonly DependencyProperty ap_NumericUpDownValueProperty = DependencyProperty.Register
        ("ap_NumericUpDownValue", typeof(long), typeof(AB_NumericUpDown), new PropertyMetadata(((long)0), new PropertyChangedCallback(_OnValueChanged)));

        /// <summary>
        /// Clamping happens here by setting the property again from inside its own callback; that
        /// nested set re-enters this method with an in-range value, which changes nothing further.
        /// With both bounds at their default of 0, any value is pulled back to 0 until a range is
        /// set. Changing the minimum or maximum does not run this callback.
        /// </summary>
        public static void _OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
             AB_NumericUpDown _NUD = sender as AB_NumericUpDown;
             if (e.NewValue != e.OldValue)
             {
                 if ((long)e.NewValue < _NUD.ap_MinValue)
                     _NUD.SetValue(ap_NumericUpDownValueProperty,_NUD.ap_MinValue);
                 else if ((long)e.NewValue > _NUD.ap_MaxValue)
                     _NUD.SetValue(ap_NumericUpDownValueProperty, _NUD.ap_MaxValue);
             }
        }

        public long ap_MaxValue
        {
            get { return (long)GetValue(ap_MaxValueProperty); }
            set { SetValue(ap_MaxValueProperty, value); }
        }

        public static readonly DependencyProperty ap_MaxValueProperty = DependencyProperty.Register
        ("ap_MaxValue", typeof(long), typeof(AB_NumericUpDown), new PropertyMetadata(((long)0)));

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

        public static readonly DependencyProperty ap_MinValueProperty = DependencyProperty.Register
        ("ap_MinValue", typeof(long), typeof(AB_NumericUpDown), new PropertyMetadata(((long)0)));
        public static readonly DependencyProperty ap_TextBoxWidthProperty = DependencyProperty.Register
       ("ap_TextBoxWidth", typeof(double), typeof(AB_NumericUpDown), new PropertyMetadata(double.NaN));


        public Style ap_TextBoxStyle
        {
            get { return (Style)GetValue(ap_TextBoxStyleProperty); }
            set { SetValue(ap_TextBoxStyleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ap_TextBoxStyle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_TextBoxStyleProperty = DependencyProperty.Register
            ("ap_TextBoxStyle", typeof(Style), typeof(AB_NumericUpDown), new PropertyMetadata(null));

        #endregion dependencyPropertyMembers
    }
}
