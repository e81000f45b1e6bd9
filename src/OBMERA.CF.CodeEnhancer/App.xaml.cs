using System.Windows;

namespace OBMERA.CF.CodeEnhancer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        public App() : base()
        {
        }
    }
}
