/*
 * Declares two empty WPF Application classes in separate namespaces, and App.xaml binds only the
 * first one.
 */
using System.Windows;

namespace OBMERA.Core.Core22.WebServicesTesterBase
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}

namespace OBMERA.Core.NORSAVAN.WebServicesTesterBase
{
    public class App : Application
    {
    }
}
