/*
 * Header content for the map tab. Its ap_Title dependency property defaults to a resource string,
 * and the control sets DataContext to itself before InitializeComponent so markup bindings without
 * a source resolve against the control.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    public partial class AB_MapHeader : UserControl
    {
        public static readonly DependencyProperty ap_TitleProperty = DependencyProperty.Register("ap_Title", typeof(string), typeof(AB_MapHeader), new UIPropertyMetadata(Properties.DescriptionResource.GoogleMap));
        public string ap_Title
        {
            get { return (string)GetValue(ap_TitleProperty); }
            set { SetValue(ap_TitleProperty, value); }
        }
        public AB_MapHeader()
        {
            DataContext = this;
            InitializeComponent();
        }
    }
}
