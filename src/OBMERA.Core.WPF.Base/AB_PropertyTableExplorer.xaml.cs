using OBMERA.Core.NORSAVAN.DataController;
using System.Windows;
namespace OBMERA.Core.WPF.Base
{
    /// <example>
    /// This example shows how to create the AB_PropertyTableExplorer and inject it into the NavigationFrame.
    /// <code>
    /// AB_PropertyTableExplorer PropertyTable = new AB_PropertyTableExplorer(Initialization);
    /// NavigationControl.Content = PropertyTable;
    /// </code>
    /// </example>
    public class AB_PropertyTableExplorer : AB_ModuleExplorerBase
    {
        public AB_PropertyTableExplorer(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
            if (InitializationArgs.ap_ModuleEntity != null)
            {
                InitializationArgs.ap_ModuleEntity.AssemblyName = "PropCodeValue";
                InitializationArgs.ap_ModuleEntity.Namespace = "PropCodeValue";
            }
        }
    }
}
