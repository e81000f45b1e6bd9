/*
 * Shows the proxy settings grid while the use-proxy checkbox is checked and collapses it while it
 * is unchecked.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.LogonBase
{
    /// <summary>
    /// Interaction logic for AB_ConnectionOptions.xaml
    /// </summary>
    public partial class AB_ConnectionOptions : UserControl
    {
        public AB_ConnectionOptions()
        {
            InitializeComponent();

            // These handlers are attached after InitializeComponent, so a check state set in
            // markup does not run them.
            CheckBoxUseProxy.Checked += CheckBoxUseProxy_Checked;
            CheckBoxUseProxy.Unchecked += CheckBoxUseProxy_Unchecked;
        }

        private void CheckBoxUseProxy_Unchecked(object sender, RoutedEventArgs e)
        {
            // Collapsed rather than Hidden, so the grid takes up no layout space.
            GridProxy.Visibility = Visibility.Collapsed;
        }

        private void CheckBoxUseProxy_Checked(object sender, RoutedEventArgs e)
        {
            GridProxy.Visibility = Visibility.Visible;
        }
    }
}
