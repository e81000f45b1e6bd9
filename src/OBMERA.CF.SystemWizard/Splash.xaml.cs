/*
 * Code-behind for the splash window named by both wizards; its constructor only loads the
 * XAML-defined content through InitializeComponent.
 */
using OBMERA.Core.WPF.Base;
using System.Windows;
using static OBMERA.Core.WPF.Base.AB_SystemController;

namespace OBMERA.CF.SystemWizard
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash
    {
        #region Constructors
        public Splash()
        {
            InitializeComponent();
        }

        #endregion
    }
}
