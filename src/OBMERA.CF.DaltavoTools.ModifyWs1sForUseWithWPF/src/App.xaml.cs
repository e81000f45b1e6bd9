using System.Windows;

namespace OBMERA.CF.DaltavoTools.ModifyWs1sForUseWithWPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
