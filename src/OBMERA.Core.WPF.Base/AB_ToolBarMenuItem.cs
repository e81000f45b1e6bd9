using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Implements a Windows MenuItem, that is identified by an ID rather than by a .Name
    /// </summary>
    public class AB_ToolBarMenuItem : MenuItem
    {
        //Define a Property to say what Command this MenuItem triggers
        public string ap_CommandID
        {
            get { return (string)GetValue(CommandIDProperty); }
            set { SetValue(CommandIDProperty, value); }
        }

        public static readonly DependencyProperty CommandIDProperty =
            DependencyProperty.Register("ap_CommandID", typeof(string), typeof(AB_ToolBarMenuItem), new FrameworkPropertyMetadata(""));
    }
}
