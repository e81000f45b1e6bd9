using NORSAVAN.PropCodeTableDataEntity;
using System.Windows;

namespace OBMERA.ImportExportUtility.WPF
{
    public partial class App : System.Windows.Application
    {
    }
}
