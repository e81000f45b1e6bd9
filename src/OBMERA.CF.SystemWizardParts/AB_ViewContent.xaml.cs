/*
 * Keeps two checkboxes in step: one handler checks and disables cbIsRelView and locks cbIsDefault,
 * the unchecked handler clears and enables cbIsRelView and unlocks cbIsDefault; ap_IsDefault
 * reports cbIsDefault's state.
 */
using System.Windows.Controls;
using System.Windows;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ViewContent.xaml
    /// </summary>
    public partial class AB_ViewContent : UserControl
    {
        /// <summary>
        /// Reads IsChecked.Value, so cbIsDefault must not be in the indeterminate (null) state.
        /// </summary>
        public bool ap_IsDefault { get { return cbIsDefault.IsChecked.Value; } }
        public AB_ViewContent()
        {
            InitializeComponent();
            // Sets cbIsRelView's starting enablement from cbIsDefault's initial state.
            cbIsRelView.IsEnabled = !cbIsDefault.IsChecked.Value;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            cbIsRelView.IsEnabled = !cbIsDefault.IsChecked.Value;
            cbIsRelView.IsChecked = true;
            cbIsDefault.IsEnabled = false;
        }

        private void cbIsDefault_Unchecked(object sender, RoutedEventArgs e)
        {
            cbIsRelView.IsEnabled = !cbIsDefault.IsChecked.Value;
            cbIsRelView.IsChecked = false;
            cbIsDefault.IsEnabled = true;
        }
        
    }
}
