/*
 * A modal picker over a list of AB_Window items. am_ShowMoreWindowsDialog binds the list, blocks
 * in ShowDialog, and returns the item that was selected when OK or a double-click closed the
 * dialog. Closing the dialog any other way leaves _SelectedWindow unset, so the caller gets null.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_MoreWindowsDialog.xaml
    /// </summary>
    public partial class AB_MoreWindowsDialog : Window
    {
        AB_Window _SelectedWindow = null;
        public AB_MoreWindowsDialog()
        {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            _Return();
        }

        private void LstBox_Windows_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _Return();
        }

        private void _Return()
        {
            // The as-cast yields null when nothing is selected.
            _SelectedWindow = LstBox_Windows.SelectedItem as AB_Window;
            this.Close();
        }

        public AB_Window am_ShowMoreWindowsDialog(ObservableCollection<AB_Window> Windows)
        {
            LstBox_Windows.ItemsSource = Windows;
            ShowDialog();
            return _SelectedWindow;
        }
    }
}
