/*
 * Splash window derived from AB_SplashWindow; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.WPF.AcceleratorCustomField
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash : AB_SplashWindow
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
