using System.Windows;

namespace OBMERA.CF.Wizard {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application    {
    }
}
