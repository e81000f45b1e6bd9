/*
 * A modal dialog for editing one string. The constructor seeds ap_Text with the current value and
 * attaches the style by resource key, and that style supplies the template. OnApplyTemplate wires
 * the template's OK and Cancel buttons to set DialogResult and close the window. Once the window
 * has loaded, focus goes to the template's text box. The caller reads ap_Text back after
 * ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleTabHeaderRenameWindow : Window
    {
        /// <summary>
        /// Holds the edited text, which defaults to an empty string; callers read the result from
        /// ap_Text after the dialog closes.
        /// </summary>
        public static readonly DependencyProperty ap_TextProperty = DependencyProperty.Register("ap_Text",
                                                                                                  typeof(string),
                                                                                                  typeof(AB_ModuleTabHeaderRenameWindow),
                                                                                                  new PropertyMetadata(""));

        private TextBox moduleTag;

        public AB_ModuleTabHeaderRenameWindow(string tag)
        {
            ap_Text = tag;
            // The style is resolved by key at run time, so the template, and with it the OK/Cancel
            // wiring in OnApplyTemplate, exists only if a resource with this key is found.
            this.SetResourceReference(StyleProperty, "AB_ModuleTabHeaderRenameWindowStyle");
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // OnApplyTemplate normally runs before Loaded, so moduleTag is usually set by now; the
            // check covers a template that has no ModuleText part.
            if (moduleTag != null) FocusManager.SetFocusedElement(this, moduleTag);
        }

        public string ap_Text
        {
            get { return (string)GetValue(ap_TextProperty); }
            set { SetValue(ap_TextProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // FindName returns null for a part the template lacks, so each button is optional and
            // is wired only if present.
            var _okButton = (Button)Template.FindName("PART_OkButton", this);
            var _cancelButton = (Button)Template.FindName("PART_CancelButton", this);
            if (_okButton != null)
            {
                _okButton.Click += OkButton_Click;
            }
            if (_cancelButton != null)
            {
                _cancelButton.Click += CancelButton_Click;
            }

            moduleTag = (TextBox)Template.FindName("ModuleText", this);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // false makes ShowDialog return false, so the caller keeps the old name.
            DialogResult = false;
            Close();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a true result makes the caller apply ap_Text.
            DialogResult = true;
            Close();
        }
    }
}
