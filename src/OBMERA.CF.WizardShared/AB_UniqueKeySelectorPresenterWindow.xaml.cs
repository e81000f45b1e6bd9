/*
 * Window that shows the unique key selector for one module: the constructor hands the module to
 * the embedded selector, and the close button dismisses the window.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.WizardShared
{
    /// <summary>
    /// Interaction logic for AB_UniqueKeySelectorPresenterWindow.xaml
    /// </summary>
    public partial class AB_UniqueKeySelectorPresenterWindow : Window
    {
        #region Fields

        private AB_GenerationModuleEntity _module;

        #endregion
        #region Public Methods

        public AB_UniqueKeySelectorPresenterWindow(AB_GenerationModuleEntity module)
        {
            this._module = module;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the named keySelector element.
            this.keySelector.ap_Module = this._module;
        }

        #endregion
        #region Event Handlers

        private void bClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
