/*
 * Code-behind for the loading popup. The constructor starts the animation once the visual tree
 * exists, and clicking the underlined line swaps it for the explanation text. The swap is one-way,
 * because nothing restores the line.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_LoadingModInfoPopupContent.xaml
    /// </summary>
    public partial class AB_LoadingModInfoPopupContent : UserControl
    {
        public Controls.AB_LoadingAnimation ap_LoadingAnimation
        {
            get { return loadingAnimation; }
        }

        public AB_LoadingModInfoPopupContent()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which assigns the named loadingAnimation
            // field.
            loadingAnimation.am_Go();
        }

        private void Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            txtBlock_Why.Visibility = Visibility.Collapsed;
            txtBlock_Info.Visibility = Visibility.Visible;
        }
    }
}
