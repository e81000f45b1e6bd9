/*
 * Code-behind that only loads the control's XAML content in its constructor and adds no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_DropdownContent.xaml
    /// </summary>
    public partial class AB_DropdownContent : UserControl
    {
        public AB_DropdownContent()
        {
            InitializeComponent();
        }
    }
}
