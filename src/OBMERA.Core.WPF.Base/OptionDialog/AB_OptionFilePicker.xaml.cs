/*
 * Lets the user pick a file whose path becomes the option's user value. The dialog opens in the
 * folder of the current value, or in the Personal folder when the value is empty. The dialog
 * filters to PNG files only when IsImageDialog is true. The value is written in the FileOk
 * handler, so cancelling leaves it unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace OBMERA.Core.WPF.Base.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour AB_OptionFilePicker.xaml
    /// </summary>
    public partial class AB_OptionFilePicker : AB_OptionUserControlBase
    {
        /// <summary>
        /// Defaults to false, which sets no filter, so any file can be chosen.
        /// </summary>
        public bool IsImageDialog
        {
            get { return (bool)GetValue(IsImageDialogProperty); }
            set { SetValue(IsImageDialogProperty, value); }
        }
        public static readonly DependencyProperty IsImageDialogProperty =
            DependencyProperty.Register(
                "IsImageDialog",
                typeof(bool),
                typeof(AB_OptionFilePicker),
                new PropertyMetadata(false));

        public AB_OptionFilePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For a current value of C:\Data\logo.png the dialog starts in C:\Data. Passing the window
        /// that contains this control as owner makes the dialog modal to it.
        /// </summary>
        private void OpenBtn_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileOk += new CancelEventHandler(dialog_FileOk);
            if (string.IsNullOrEmpty(this.ap_OptionEntity.OptionUserValue)) openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            else openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.ap_OptionEntity.OptionUserValue);
            if (IsImageDialog) openFileDialog.Filter = "Images (*.png)|*.png;";
            openFileDialog.ShowDialog(Window.GetWindow(this));
        }

        /// <summary>
        /// Runs when the user confirms a file; if the assignment throws, an invalid-file error box
        /// is shown and the exception goes no further.
        /// </summary>
        private void dialog_FileOk(object sender, CancelEventArgs e)
        {
          
            try
            {
                OpenFileDialog openFileDialog = sender as OpenFileDialog;
                this.ap_OptionEntity.OptionUserValue = openFileDialog.FileName;
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.DescriptionResource.InvalidFile, Properties.DescriptionResource.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
