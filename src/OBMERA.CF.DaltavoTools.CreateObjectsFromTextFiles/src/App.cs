using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace OBMERA.CF.DaltavoTools.CreateObjectsFromTextFiles
{
    [SuppressMessage("Microsoft.Performance", "CA1812 : Internal Class is never instantiated", Scope="type", Target="CsPsTestLib.App")]
    public partial class App : System.Windows.Application
    {
    }
}
