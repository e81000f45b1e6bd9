using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// An attached property for TextBox that allows the handling of events that are not handled by TextBox.
    /// For instance the scroll to home on lost focus behavior is fired on PreviewLostKeyboard Focus which a TextBox does not expose.
    /// </summary>
    public class AB_TextBoxBehavior
    {
        public static readonly DependencyProperty HomeOnLostFocusProperty =
           DependencyProperty.RegisterAttached("HomeOnLostFocus", typeof(bool), typeof(AB_TextBoxBehavior), new UIPropertyMetadata(false, OnHomeOnLostFocusChanged));

        public static bool GetHomeOnLostFocus(DependencyObject obj)
        {
            return (bool)obj.GetValue(HomeOnLostFocusProperty);
        }

        public static void SetHomeOnLostFocus(DependencyObject obj, bool value)
        {
            obj.SetValue(HomeOnLostFocusProperty, value);
        }

        public static void OnHomeOnLostFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool oldvalue = (bool)e.OldValue;
            bool newvalue = (bool)e.NewValue;
            TextBox tb = d as TextBox;

            if (tb == null)
                return;

            if (oldvalue == newvalue)
                return;

            if (newvalue)
                tb.LostFocus += new RoutedEventHandler(TextBox_LostFocus);
            else
                tb.LostFocus -= new RoutedEventHandler(TextBox_LostFocus);
        }

        static void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.ScrollToHome();
        }
    }
}
