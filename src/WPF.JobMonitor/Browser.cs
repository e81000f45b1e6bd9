/*
 * Defines the job monitor's main window, which registers Splash as its splash window type. Its
 * hooks that run before and after a command contain only a default branch, so every command passes
 * through them with nothing added.
 */
using OBMERA.Core.WPF.Base;
using WPF.AcceleratorMain;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Resources;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.JobMonitor
{
    /// <summary>
    /// Interaction logic for Browser.xaml
    /// </summary>
    public partial class Browser : AB_Browser
    {

        public Browser()
        {
            // The splash window type is set before InitializeComponent runs.
            ap_SplashWindowType = typeof(Splash);

            InitializeComponent();
        }

        override protected void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        override protected void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

    }


}
