/*
 * Defines an attached flag that any element can carry to say whether filtering is allowed. An
 * element that never sets it reads true.
 */
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public static class AB_FilterColumn
    {
        public static readonly DependencyProperty ap_AllowFilterProperty =
            DependencyProperty.RegisterAttached("ap_AllowFilter", typeof(bool), typeof(AB_FilterColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The Get/Set naming pattern lets XAML set the value as AB_FilterColumn.ap_AllowFilter.
        /// </summary>
        public static bool Getap_AllowFilter(DependencyObject obj)
        {
            return (bool)obj.GetValue(ap_AllowFilterProperty);
        }

        public static void Setap_AllowFilter(DependencyObject obj, bool value)
        {
            obj.SetValue(ap_AllowFilterProperty, value);
        }
    }
}
