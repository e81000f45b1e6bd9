namespace OBMERA.CF.DaltavoTools.CreateComponentsFromTextFiles
{
    using System.Windows;

    public partial class App : Application
    {
    }
}
