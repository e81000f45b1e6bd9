using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Implements a Control that can be used in an application to carry Commands on the Current Business Framework object
    /// </summary>
    class AB_ToolBarButton : System.Windows.Controls.Button
    {
        public string ap_CommandID
        {
            get { return (string)GetValue(CommandIDProperty); }
            set { SetValue(CommandIDProperty, value); }
        }

        public static readonly DependencyProperty CommandIDProperty =
            DependencyProperty.Register("ap_CommandID", typeof(string), typeof(AB_ToolBarButton), new FrameworkPropertyMetadata(""));
    }
}
