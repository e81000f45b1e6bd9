using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// A plain dialog that edits the system-level project names (its caller: AB_SystemDetailsWizardPart).
    /// </summary>
    public class AB_SystemLevelProjectNames : Window
    {
        public AB_SystemLevelProjectNames(AB_SystemNamingStdEntity NamingStandards)
        {
            Title = "System Level Project Names";
            Width = 800;
            Height = 200;
            Content = new DataGrid { ItemsSource = new[] { NamingStandards }, CanUserAddRows = false };
        }
    }
}
