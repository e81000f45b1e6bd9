/*
 * Splash window that, after building its XAML, fills its version and environment text from the
 * accelerator version and configuration name held by AB_DataPropertyController.
 */
using System;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;

namespace WPF.AcceleratorMain
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash : AB_SplashWindow
    {
        public Splash()
        {
            InitializeComponent();
            ap_Version = String.Format("Version {0}", AB_DataPropertyController.ap_AcceleratorVersion);
            ap_EnvironmentInfo = String.Format("{0}", AB_DataPropertyController.ap_AcceleratorConfigurationName);
        }
    }
}
