using System.Windows;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.MetaDataViewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

    }
}
