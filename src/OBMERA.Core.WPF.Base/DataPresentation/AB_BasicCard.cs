using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    /// <summary>
    /// When you want to apply another style (example: AB_ContactCardSmallStyle), copy the style you need and include in AB_BasicCard2Styles.xaml.
    /// The style will be available to refer in all XAMLs. If the style is referred in a UserControl, we need to include the attribute
    /// x:Shared="False", so that whenever we use the cards in a UserControls, we don't get any Invalid Parent exceptions.
    /// </summary>
    public class AB_BasicCard : Control
    {
        //Begin: Variable Declaration
        ListBoxItem _ParentListBoxItem;
        Border _InnerBorder;
        //End: Variable Declaration

        public static readonly DependencyProperty ap_IsSelectedProperty = DependencyProperty.Register("ap_IsSelected", typeof(Nullable<bool>), typeof(AB_BasicCard), new PropertyMetadata());
        public Nullable<bool> ap_IsSelected
        {
            get { return GetValue(ap_IsSelectedProperty) as Nullable<bool>; }
            set { SetValue(ap_IsSelectedProperty, value); }
        }

        public static readonly DependencyProperty ap_HeaderProperty = DependencyProperty.Register("ap_Header", typeof(object), typeof(AB_BasicCard), new PropertyMetadata());
        public object ap_Header
        {
            get { return GetValue(ap_HeaderProperty); }
            set { SetValue(ap_HeaderProperty, value); }
        }

        public static readonly DependencyProperty ap_ContentProperty = DependencyProperty.Register("ap_Content", typeof(object), typeof(AB_BasicCard), new PropertyMetadata());
        public object ap_Content
        {
            get { return GetValue(ap_ContentProperty); }
            set { SetValue(ap_ContentProperty, value); }
        }

        static AB_BasicCard()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AB_BasicCard), new FrameworkPropertyMetadata(typeof(AB_BasicCard)));
        }

        public AB_BasicCard()
        {
            Loaded += new RoutedEventHandler(AB_BasicCard_Loaded);
        }

        private void am_RunSelectedBehavior(object sender, RoutedEventArgs e)
        {
            _InnerBorder.SetResourceReference(Control.BackgroundProperty, "AB_Brush_ContactCardGlossySelectedBackground");
        }

        private void am_RunUnselectedBehavior(object sender, RoutedEventArgs e)
        {
            _InnerBorder.SetResourceReference(Control.BackgroundProperty, "AB_Brush_ContactCardGlossyBackground");
        }

        private void AB_BasicCard_Loaded(object sender, RoutedEventArgs e)
        {
            //Get the parent!
            _ParentListBoxItem = _GetParentListBoxItem();
            _InnerBorder = GetTemplateChild("InnerBorder") as Border;
            if (_ParentListBoxItem != null)
            {
                _ParentListBoxItem.Selected += new RoutedEventHandler(am_RunSelectedBehavior);
                _ParentListBoxItem.Unselected += new RoutedEventHandler(am_RunUnselectedBehavior);
            }
        }

        private ListBoxItem _GetParentListBoxItem()
        {
            try
            {
                DependencyObject parentObject = VisualTreeHelper.GetParent(this);
                while (parentObject != null && !(parentObject is ListBoxItem))
                    parentObject = VisualTreeHelper.GetParent(parentObject);
                if (parentObject is ListBoxItem)
                    return (ListBoxItem)(parentObject);
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
