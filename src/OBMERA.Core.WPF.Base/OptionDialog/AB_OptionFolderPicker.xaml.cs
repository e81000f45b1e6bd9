/*
 * Lets the user pick a folder with the Windows Forms folder browser and stores its path as the
 * option's user value. An empty value roots the browser at the Personal folder; otherwise the
 * current path is preselected. The value changes only when the dialog returns OK.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour AB_OptionFolderPicker.xaml
    /// </summary>
    public partial class AB_OptionFolderPicker : AB_OptionUserControlBase
    {
        public AB_OptionFolderPicker()
        {
            InitializeComponent();
        }

        private void OpenBtn_Click(object sender, RoutedEventArgs e)
        {
            using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (string.IsNullOrEmpty(this.ap_OptionEntity.OptionUserValue)) folderBrowserDialog.RootFolder = Environment.SpecialFolder.Personal;
                else
                    folderBrowserDialog.SelectedPath = this.ap_OptionEntity.OptionUserValue;

                var dialogResult = folderBrowserDialog.ShowDialog();

                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.ap_OptionEntity.OptionUserValue = folderBrowserDialog.SelectedPath;
                }
            }
        }
    }
}
