using System.Windows;
using Microsoft.Win32;

namespace OBMERA.CF.ReferenceUpdater
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
