using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// Explorer control for developer configurable modules
    /// </summary>
    internal class AB_CustomExplorer : AB_ModuleExplorerBase {
    }

}
