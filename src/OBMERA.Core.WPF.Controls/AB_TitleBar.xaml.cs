namespace OBMERA.Core.WPF.Controls
{
    /// <summary>
    /// Interaction logic for AB_TitleBar.xaml
    /// </summary>
    public partial class AB_TitleBar
    {
        public AB_TitleBar()
        {
            InitializeComponent();
        }
    }

}
