/*
 * A TextBox that takes its control template from the resource key AB_DropDownTemplate. It exposes
 * placeholder text and brush properties, plus a HasText flag that a template can bind to. HasText
 * is recomputed on every TextChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DropdownTextBox : TextBox
    {

        public static DependencyProperty ap_PlaceholderTextProperty = DependencyProperty.Register("ap_PlaceholderText",
                                                                                         typeof(string),
                                                                                         typeof(AB_DropdownTextBox),
                                                                                         new PropertyMetadata(null));
        public string ap_PlaceholderText
        {
            get { return (string)GetValue(ap_PlaceholderTextProperty); }
            set { SetValue(ap_PlaceholderTextProperty, value); }
        }
        public static DependencyProperty ap_PlaceholderColorProperty
            = DependencyProperty.Register("ap_PlaceholderColor", typeof(Brush), typeof(AB_DropdownTextBox),
                                          new PropertyMetadata(null));

        public Brush ap_PlaceholderColor
        {
            get { return (Brush)GetValue(ap_PlaceholderColorProperty); }
            set { SetValue(ap_PlaceholderColorProperty, value); }
        }

        /// <summary>
        /// Only the private setter writes this, from TextChangedCallback, so HasText stays false
        /// until the first text change.
        /// </summary>
        static DependencyProperty HasTextProperty
             = DependencyProperty.Register("HasText", typeof(bool), typeof(AB_DropdownTextBox),
                                           new PropertyMetadata(false));

        public bool HasText
        {
            get { return (bool)GetValue(HasTextProperty); }
            private set { SetValue(HasTextProperty, value); }
        }

        public AB_DropdownTextBox()
        {
            // This runs before the control joins a tree, so only application and theme resources
            // can match. If the key is missing, null is assigned to Template as is.
            Template = TryFindResource("AB_DropDownTemplate") as ControlTemplate;
            TextChanged += new TextChangedEventHandler(TextChangedCallback);
        }

        void TextChangedCallback(object sender,
                                 System.Windows.Controls.TextChangedEventArgs e)
        {
            // Example: "" gives false and "a" gives true.
            HasText = Text.Length != 0;
        }
    }
}
