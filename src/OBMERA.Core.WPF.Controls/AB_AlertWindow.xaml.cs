/*
 * Shows a non-modal alert window whose title and message live in dependency properties that the
 * window's own XAML binds to, and closes when OK is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Controls
{
    /// <summary>
    /// Interaction logic for AB_AlertWindow.xaml
    /// </summary>
    public partial class AB_AlertWindow : Window
    {

        public static readonly DependencyProperty ap_MessageTitleProperty = DependencyProperty.Register("ap_MessageTitle", typeof(string), typeof(AB_AlertWindow), new UIPropertyMetadata(null));
        public string ap_MessageTitle
        {
            get { return (string)GetValue(ap_MessageTitleProperty); }
            set { SetValue(ap_MessageTitleProperty, value); }
        }

        public static readonly DependencyProperty ap_MessageTextProperty = DependencyProperty.Register("ap_MessageText", typeof(string), typeof(AB_AlertWindow), new UIPropertyMetadata(null));
        public string ap_MessageText
        {
            get { return (string)GetValue(ap_MessageTextProperty); }
            set { SetValue(ap_MessageTextProperty, value); }
        }

        public AB_AlertWindow()
        {
            InitializeComponent();
            // The window is its own data context, so the XAML bindings to ap_MessageTitle and
            // ap_MessageText read these properties.
            this.DataContext = this;
            
        }

        public AB_AlertWindow(string Title, string Message,bool StayOnTop)
            : this()
        {
            this.DataContext = this;
            // When StayOnTop is false, Topmost keeps its default value.
            if (StayOnTop)
            {
                this.Topmost = true;
            }
            ap_MessageTitle = Title;
            ap_MessageText = Message;
            // Show opens the window without blocking, so the constructor returns while the alert
            // is still open.
            Show();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
