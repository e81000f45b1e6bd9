/*
 * A Grid whose content comes entirely from its XAML, which InitializeComponent builds.
 */
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Controls
{
  public partial class AB_RibbonTabControl : Grid
  {
    public AB_RibbonTabControl()
    {
      InitializeComponent();
    }
  }
}
