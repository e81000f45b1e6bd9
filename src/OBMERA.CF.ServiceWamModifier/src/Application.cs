using System.Windows;

namespace OBMERA.CF.ServiceWamModifier
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
