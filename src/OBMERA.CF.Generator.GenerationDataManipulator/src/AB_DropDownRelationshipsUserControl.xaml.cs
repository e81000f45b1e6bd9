using System.Windows.Controls;

namespace OBMERA.CF.Generator.GenerationDataManipulator
{
    /// <summary>
    /// Picks the module to add a drop down to (FK) and the module containing the drop down (PK),
    /// and marks the key fields that the drop down maps between them.
    /// </summary>
    public partial class AB_DropDownRelationshipsUserControl : UserControl
    {
        public AB_DropDownRelationshipsUserControl()
        {
            InitializeComponent();
        }

        public DataGrid ap_dgModulesInSystemFKModule
        {
            get { return dgModulesInSystemFKModule; }
        }

        public DataGrid ap_dgModulesInSystemPKModule
        {
            get { return dgModulesInSystemPKModule; }
        }
    }
}
