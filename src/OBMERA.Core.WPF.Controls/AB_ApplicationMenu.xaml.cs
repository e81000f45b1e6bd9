/*
 * Grid-based menu panel whose constructor only loads the XAML layout with both lists and the
 * toggle button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Controls
{
    /// <summary>
    /// Interaction logic for AB_ApplicationMenu.xaml
    /// </summary>
    public partial class AB_ApplicationMenu : Grid
    {

        public AB_ApplicationMenu()
        {
            InitializeComponent();
        }

    }
}
