/*
 * An Expander with two extra dependency properties: a header icon source string and a preview
 * flag. Both are registered in the static constructor, together with a default style key so that
 * the theme style keyed to AB_Expander applies.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_Expander : Expander
    {
        public static readonly DependencyProperty ap_HeaderIconSourceProperty;
        public static readonly DependencyProperty ap_ShowPreviewProperty;

        public string ap_HeaderIconSource
        {
            get { return (string)GetValue(ap_HeaderIconSourceProperty); }
            set { SetValue(ap_HeaderIconSourceProperty, value); }
        }

        /// <summary>
        /// The wrapper is named ap_IsPreviewEnabled, but it reads and writes the property
        /// registered under the name ap_ShowPreview.
        /// </summary>
        public bool ap_IsPreviewEnabled
        {
            get { return (bool)GetValue(ap_ShowPreviewProperty); }
            set { SetValue(ap_ShowPreviewProperty, value); }
        }

        static AB_Expander()
        {
            ap_HeaderIconSourceProperty = DependencyProperty.Register("ap_HeaderIconSource", typeof(string),
                                                                       typeof(AB_Expander),
                                                                       new UIPropertyMetadata(null));

            ap_ShowPreviewProperty = DependencyProperty.Register("ap_ShowPreview", typeof(bool),
                                                                 typeof(AB_Expander),
                                                                 new UIPropertyMetadata(false));

            // Without this override, the control would keep Expander's default style key and pick
            // up the base Expander theme style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_Expander),
                                                     new FrameworkPropertyMetadata(typeof(AB_Expander)));
        }
    }
}
