/*
 * Main window of the application, derived from AB_Browser; it registers Splash as its splash
 * window type and overrides the before- and after-command hooks.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.WPF.AcceleratorCustomField
{
    /// <summary>
    /// Interaction logic for Browser.xaml
    /// </summary>
    public partial class Browser : AB_Browser
    {
        public Browser()
        {
            this.ap_SplashWindowType = typeof(Splash);
            InitializeComponent();
            
        }
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // The switch has no cases, so every command ID passes through without extra handling.
            switch (command.ap_CommandID)
            {
									
            }
           
        }
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {

            }
        }
    }
}
