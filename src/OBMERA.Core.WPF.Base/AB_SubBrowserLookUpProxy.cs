using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Resource that holds what a drop-down needs to look records up in a sub-browser: the browser
    /// type name, the drop-down it serves and its view model.
    /// </summary>
    public class AB_SubBrowserLookUpProxy : Freezable
    {
        public static readonly DependencyProperty ParentControlProperty =
            DependencyProperty.Register("ParentControl", typeof(object), typeof(AB_SubBrowserLookUpProxy));

        public object ParentControl
        {
            get { return GetValue(ParentControlProperty); }
            set { SetValue(ParentControlProperty, value); }
        }

        public string BrowserTypeName { get; set; }

        public object ViewModel { get; set; }

        protected override Freezable CreateInstanceCore()
        {
            return new AB_SubBrowserLookUpProxy();
        }
    }
}
