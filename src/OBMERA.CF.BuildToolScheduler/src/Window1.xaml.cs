/*
 * Tray-only main window whose constructor does all the work. It hides itself, shows a notify icon
 * and balloon, and runs the whole build pass synchronously. Any exception message appears in a
 * message box, then the icon is hidden and the application shuts down.
 */
using System;
using System.Windows;

namespace OBMERA.CF.BuildToolScheduler
{
    public partial class Window1 : Window
    {
        private BuildToolSchedulerBP bp = new BuildToolSchedulerBP();

        public Window1()
        {
            InitializeComponent();
            var notifyIcon = new System.Windows.Forms.NotifyIcon();
            notifyIcon.Icon = Properties.Resources.schedule;
            Hide();
            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(30, "OBMERA.CF.BuildToolScheduler", "OBMERA.CF.BuildToolScheduler is running", System.Windows.Forms.ToolTipIcon.Info);
            try
            {
                bp.RunAppLogic();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Hiding the icon before shutdown keeps a stale tray icon from lingering.
                notifyIcon.Visible = false;
                Application.Current.Shutdown();
            }
        }
    }
}
