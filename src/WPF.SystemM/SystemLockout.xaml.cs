/*
 * Modal window that lets a user schedule a lockout for one system entity. The entity constructor
 * binds the window to the entity, pre-fills a lockout time when none is set and subscribes to the
 * view model's async update event. Lock_Click fills the remaining defaults and starts the save
 * with the window disabled. The completion handler either closes with DialogResult true or
 * re-enables the window and shows an error, while Cancel closes with DialogResult false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemMViewModel;

namespace WPF.SystemM
{
    /// <summary>
    /// Interaction logic for SystemLockout.xaml
    /// </summary>
    public partial class SystemLockout : Window
    {
        /// <summary>
        /// Created only in the entity constructor; the parameterless constructor leaves it null.
        /// </summary>
        SystemMViewModel _Vm = null;
      

        public AB_SystemEntity CurrentEntiy
        {
            get { return (AB_SystemEntity)GetValue(CurrentEntiyProperty); }
            set { SetValue(CurrentEntiyProperty, value); }
        }

        /// <summary>
        /// Backing dependency property for CurrentEntiy, registered with a null default.
        /// </summary>
        public static readonly DependencyProperty CurrentEntiyProperty =
        DependencyProperty.Register("CurrentEntiy", typeof(AB_SystemEntity), typeof(SystemLockout), new UIPropertyMetadata(null));
                    
            


        public SystemLockout()
        {
            this.InitializeComponent();
        }

        public SystemLockout(AB_SystemEntity SystemEntity)
        {
            this.InitializeComponent();

            this.CurrentEntiy = SystemEntity;
            // Title and DataContext come from the entity, so bindings in the window resolve
            // against the entity itself.
            this.Title = String.Format("Lock System: {0}",CurrentEntiy.SystemName);
            this.DataContext = CurrentEntiy;
            
            // Only when no lockout time exists does the warning period default to 15 minutes and
            // the time become now plus that period: at 10:00 with no warning set the time is
            // 10:15, while an existing warning of 30 gives 10:30.
            if (!CurrentEntiy.LockoutTime.HasValue)
            {
                if (!CurrentEntiy.LockoutWarningMinutes.HasValue)
                {
                    CurrentEntiy.LockoutWarningMinutes = 15;
                }
                if (!CurrentEntiy.LockoutTime.HasValue)
                {
                    CurrentEntiy.LockoutTime = DateTime.Now.Add(new TimeSpan(0, CurrentEntiy.LockoutWarningMinutes.Value, 0));
                }
            }

            if (_Vm == null)
            {
                _Vm = new SystemMViewModel();
            }

            // Subscribed once per window; the handler closes the window or re-enables it when the
            // save finishes.
            _Vm.ae_UpdateAsyncCompleted += new EventHandler<AB_UpdateCompletedEventArgs>(_Vm_ae_UpdateAsyncCompleted);
           
        }


        private void Lock_Click(object sender, RoutedEventArgs e)
        {
            // The save is refused while no lockout time is set.
            if (!CurrentEntiy.LockoutTime.HasValue)
            {
                MessageBox.Show("Please select a time for lockout to begin", "Invalid Lockout Time", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (!CurrentEntiy.LockoutWarningMinutes.HasValue)
            {
                CurrentEntiy.LockoutWarningMinutes = 15;
            }

            if (String.IsNullOrEmpty(CurrentEntiy.LockoutMessage))
            {
                CurrentEntiy.LockoutMessage = "System is down for maintenance.";
            }
            // Sends the whole entity, with empty strings for the other three arguments.
            var dargs = new AB_UpdateInputArgs<AB_SystemEntity>(CurrentEntiy, "", "", "");
            _Vm.am_UpdateAsync(dargs);

            // Disabled while the save runs so a second update cannot be started; the completion
            // handler re-enables it on every outcome.
            IsEnabled = false;
           
        }

        void _Vm_ae_UpdateAsyncCompleted(object sender, AB_UpdateCompletedEventArgs e)
        {
            // Only a return code of exactly "OK" counts as success; a null result or any other
            // code goes to the error branch.
            if (e.ap_UpdateReturnArgs != null && e.ap_UpdateReturnArgs.ap_ReturnCode == "OK")
            {
                this.IsEnabled = true;
                this.DialogResult = true;
                Close();
            }
            else
            {
                this.IsEnabled = true;
                // Shows the first returned message text, or a fixed message when no result came
                // back.
                MessageBox.Show(e.ap_UpdateReturnArgs != null ? e.ap_UpdateReturnArgs.ap_Messages[0].Text : "The system could not be locked.", "Unable to Lockout System", MessageBoxButton.OK, MessageBoxImage.Hand);
            }  
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {           
            // Setting DialogResult ends ShowDialog with false for the caller.
            this.DialogResult = false;
            Close();
        }
    }
}
