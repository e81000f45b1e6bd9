/*
 * Shows a lockout countdown. am_DisplayShutdownWarning makes the control visible and starts a
 * one-second timer. Each tick reads the remaining and total lockout seconds from
 * AB_SystemController to redraw the LockoutTimer animation and refresh the message. When either
 * value is missing, the tick calls am_CancelLockout, which hides everything and releases the
 * timer; that method can also be called directly.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows;
using System.Windows.Controls;
using System.Timers;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_ShutdownNotification.xaml
    /// </summary>
    public partial class AB_ShutdownNotification : UserControl
    {
        /// <summary>
        /// Null whenever no countdown is running; am_CancelLockout relies on that to skip stopping
        /// a timer.
        /// </summary>
        private Timer ap_RefreshTimer;

        public AB_ShutdownNotification()
        {
            InitializeComponent();
            // Setting the control as its own data context lets bindings in its markup resolve
            // against ap_Visibility and ap_LockoutMessage.
            this.DataContext = this;
            LockoutTimer.Visibility = Visibility.Hidden;
        }

        #region Public dependency properties
        public Visibility ap_Visibility
        {
            get { return (Visibility)this.GetValue(ap_VisibilityProperty); }
            set { this.SetValue(ap_VisibilityProperty, value); }
        }
        /// <summary>
        /// Starts Collapsed, so the control takes no layout space until a warning is displayed.
        /// </summary>
        public static readonly DependencyProperty ap_VisibilityProperty =
            DependencyProperty.Register("ap_Visibility", typeof(Visibility), typeof(AB_ShutdownNotification),
                new UIPropertyMetadata(Visibility.Collapsed));



        public string ap_LockoutMessage
        {
            get { return (string)this.GetValue(ap_LockoutMessageProperty); }
            set { this.SetValue(ap_LockoutMessageProperty, value); }
        }
        public static readonly DependencyProperty ap_LockoutMessageProperty =
            DependencyProperty.Register("ap_LockoutMessage", typeof(string), typeof(AB_ShutdownNotification),
            new UIPropertyMetadata(null));
        #endregion

        public void am_DisplayShutdownWarning()
        {
            ap_Visibility = Visibility.Visible;
            LockoutTimer.am_Initialize();
            LockoutTimer.am_UpdateAnimation((int)59);
            ap_LockoutMessage = AB_SystemController.ap_LockoutMessage;
            LockoutTimer.Visibility = Visibility.Visible;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            ap_RefreshTimer = new Timer(1000);
            ap_RefreshTimer.Elapsed += ap_RefreshTimer_Elapsed;
            ap_RefreshTimer.Start();
        }

        public void am_CancelLockout()
        {
            ap_LockoutMessage = null;
            ap_Visibility = Visibility.Collapsed;
            LockoutTimer.Visibility = Visibility.Hidden;
            // Returning here makes a cancel before any warning, or a second cancel, do nothing
            // beyond the reset above.
            if (ap_RefreshTimer == null) return;
            ap_RefreshTimer.Stop();
            ap_RefreshTimer.Elapsed -= ap_RefreshTimer_Elapsed;
            ap_RefreshTimer = null;
        }

        private void ap_RefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Invoke moves the update onto the UI thread, which owns the control and its
            // dependency properties.
            this.Dispatcher.Invoke(() =>
            {
                if (AB_SystemController.ap_SecondsToLockout.HasValue && AB_SystemController.ap_TotalLockoutSeconds.HasValue)
                {
                    LockoutTimer.Visibility = Visibility.Visible;
                    LockoutTimer.am_UpdateAnimation((int)_CalculateSlices(AB_SystemController.ap_TotalLockoutSeconds.Value, AB_SystemController.ap_SecondsToLockout.Value));
                    ap_LockoutMessage = AB_SystemController.ap_LockoutMessage;
                }
                else
                {
                    am_CancelLockout();
                }

            });
        }

        /// <summary>
        /// Maps the remaining time onto 60 slices of the warning duration, truncated toward zero.
        /// Example: a total of 120 s with 30 s left gives a slice size of 2 and 15 slices. With 0 s
        /// left, the method returns 0 before dividing.
        /// </summary>
        private double _CalculateSlices(double WarningDuration, double SecondsToLockout)
        {
            double slicesize = WarningDuration / 60;
            if (SecondsToLockout == 0)
            {
                return 0;
            }

            double remainingslices = (int)(SecondsToLockout / slicesize);
            return remainingslices;
        }
    }
}
