using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// A plain dialog that edits the system's generation configuration (its caller: AB_SystemDetailsWizardPart).
    /// </summary>
    public class AB_SystemConfiguration : Window
    {
        public AB_SystemConfiguration(AB_SystemConfigurationEntity Configuration)
        {
            Title = "System Configuration";
            Width = 800;
            Height = 200;
            Content = new DataGrid { ItemsSource = new[] { Configuration }, CanUserAddRows = false };
        }
    }
}
