/*
 * Lets the signed-in user change their password. Once the window loads, it finds its input boxes
 * and buttons in its control template. Save first checks that the new and confirmation passwords
 * match, then sends the system number, username, old password and new password to the view model.
 * On an "OK" reply, the returned password is kept in AB_DataPropertyController and the stored
 * LogonBase password setting is blanked. Any other reply shows each returned message and leaves
 * the window open.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.LogonBase.Properties;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ChangePasswordDialog : AB_Window
    {
        protected Button ap_SaveBtn;
        protected Button ap_CancelBtn;
        private PasswordBox ap_PasswordBox;
        private PasswordBox ap_NewPasswordBox;
        private PasswordBox ap_ConfirmNewPasswordBox;
        /// <summary>
        /// Created once in the constructor and reused for every Save click.
        /// </summary>
        private AB_FrameworkViewModel ap_ViewModel;

        public AB_ChangePasswordDialog()
        {
            // The title uses the username as it stands when the window is constructed; a later
            // change to ap_Username does not update it.
            this.Title = string.Format(DescriptionResource.ChangePasswordFor, AB_DataPropertyController.ap_Username);
            this.Width = 400;
            this.Height = 170;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Template parts exist only after the template is applied, so the lookups wait for
            // Loaded instead of running in the constructor.
            this.Loaded += new RoutedEventHandler(AB_ChangePasswordDialog_Loaded);

            ap_ViewModel = new AB_FrameworkViewModel();
        }

        private void AB_ChangePasswordDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Each FindName lookup expects the template to define a part with exactly this name; a
            // missing part yields null and the subscription on the next line throws.
            ap_PasswordBox = (PasswordBox)this.Template.FindName("txtPassword", this);
            ap_PasswordBox.GotFocus += new RoutedEventHandler(PasswordBox_GotFocus);
            ap_NewPasswordBox = (PasswordBox)this.Template.FindName("txtNewPassword", this);
            ap_NewPasswordBox.GotFocus += new RoutedEventHandler(PasswordBox_GotFocus);
            ap_ConfirmNewPasswordBox = (PasswordBox)this.Template.FindName("txtConfirmNewPassword", this);
            ap_ConfirmNewPasswordBox.GotFocus += new RoutedEventHandler(PasswordBox_GotFocus);
            ap_SaveBtn = (Button)this.Template.FindName("btnSave", this);
            ap_SaveBtn.Click += new RoutedEventHandler(ap_SaveBtn_Click);
            // With IsDefault set, pressing Enter in the window triggers Save.
            ap_SaveBtn.IsDefault = true;
            ap_CancelBtn = (Button)this.Template.FindName("btnCancel", this);
            ap_CancelBtn.Click += new RoutedEventHandler(ap_CancelBtn_Click);
        }

        private void PasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            _SelectAllForPasswordBox(sender as PasswordBox);
        }

        private void _SelectAllForPasswordBox(PasswordBox passBox)
        {
            // Selecting everything on focus lets typing replace an existing entry; an empty box is
            // left untouched.
            if (!string.IsNullOrEmpty(passBox.Password))
            {
                passBox.SelectAll();
            }
        }

        private void ap_CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ap_SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            am_HandleResetPassword();
        }

        /// <summary>
        /// An override replaces the whole Save path; the base version only runs the match check and
        /// the change request.
        /// </summary>
        protected virtual void am_HandleResetPassword()
        {
            _ValidatePassword();         
        }

        private void _ValidatePassword()
        {
            // String equality is ordinal and case-sensitive; two empty boxes count as a match and
            // still reach the view model.
            if (ap_NewPasswordBox.Password == ap_ConfirmNewPasswordBox.Password)
            {
                AB_ChangePasswordInputArgs agruments = new AB_ChangePasswordInputArgs(AB_DataPropertyController.ap_SystemNumber, AB_DataPropertyController.ap_Username, ap_PasswordBox.Password, ap_NewPasswordBox.Password);
                AB_ChangePasswordReturnArgs returnArgs = ap_ViewModel.am_ChangePassword(agruments);

                // Only the exact code "OK" counts as success.
                if (returnArgs.ap_ReturnCode == "OK")
                {
                    MessageBox.Show(DescriptionResource.PasswordChanged, DescriptionResource.PasswordChanged);
                    AB_DataPropertyController.ap_PassWord = returnArgs.ap_Password;
                    // Blanking and saving the setting leaves no stored password in the LogonBase
                    // settings after a change.
                    OBMERA.Core.WPF.LogonBase.Properties.Settings.Default.PassWord = "";
                    OBMERA.Core.WPF.LogonBase.Properties.Settings.Default.Save();
                    Close();
                }
                else
                {
                    // Each message gets its own box, shown one after another, and the window stays
                    // open so the user can try again.
                    foreach (AB_Message mess in returnArgs.ap_Messages)
                    {
                        MessageBox.Show(mess.Text);
                    }
                }
            }
            else
            {
                // A mismatch stops here without calling the view model.
                MessageBox.Show(DescriptionResource.ConfirmPasswordInvalid);
            }
        }
    }
}
