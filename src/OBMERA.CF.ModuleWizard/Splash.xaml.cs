#pragma warning disable

namespace OBMERA.CF.ModuleWizard
{
    #region Name Spaces

    using OBMERA.Core.WPF.Base;

    #endregion

    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash : AB_SplashWindow
    {
        #region Constructor

        /// <summary>
        /// Constructor 
        /// </summary>
        public Splash()
        {
            InitializeComponent();
        }

        #endregion
    }
}
