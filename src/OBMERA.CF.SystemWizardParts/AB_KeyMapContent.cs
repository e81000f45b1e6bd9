/*
 * Code-behind for a XAML user control that only loads its markup through InitializeComponent and
 * adds no state or logic.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.WizardShared;
namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_KeyMapContent.xaml
    /// </summary>
    public partial class AB_KeyMapContent : UserControl
    {

        public AB_KeyMapContent()
        {
            InitializeComponent();
        }
        
    }
}
