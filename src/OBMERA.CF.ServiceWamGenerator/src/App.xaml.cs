using System.Windows;

namespace OBMERA.CF.ServiceWamGenerator {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
    }
}
