using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_NavigationPaneControl.xaml
    /// </summary>
    /// <remarks>
    /// This Class provides a Control that can be used in an application to provide Navigation around those Data Pages that are in a NavigableCategory
    /// </remarks>
    public partial class AB_NavigationPaneControl : System.Windows.Controls.UserControl
    {
        //===============================================================================================================
        //Construct
        //===============================================================================================================
        #region Constuct
        public AB_NavigationPaneControl()
            : base()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(MyNavigationPaneControl_Loaded);
        }
        private void MyNavigationPaneControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion Construct
        //===============================================================================================================
        //EventHandlers
        //===============================================================================================================
        #region EventHandlers

        //Here we capture whether a user has just clicked the mouse on a Node of the Tree, if so we need to hide the whole panel
        private void myTreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Only want to Collapse the Treeview if the TextBlock or Image has just been clicked
            if (e.OriginalSource is TextBlock || e.OriginalSource is Image)
            {
                this.Visibility = Visibility.Collapsed;
            }
        }
        #endregion EventHandlers
        //===============================================================================================================

    }
}
