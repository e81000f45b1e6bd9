using System.Windows;

namespace OBMERA.CF.RefactorToolUI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

    }
}
