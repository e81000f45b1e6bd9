using OBMERA.Core.WPF.Controls;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_BusyIndicator : ContentControl
    {
        /// <summary>
        /// This is the message string to show.
        /// </summary>
        public static readonly DependencyProperty ap_BusyMessageProperty = DependencyProperty.Register("ap_BusyMessage", typeof(string), typeof(AB_BusyIndicator),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// This is the busy toggle.
        /// </summary>
        public static readonly DependencyProperty ap_IsBusyProperty = DependencyProperty.Register("ap_IsBusy", typeof(bool), typeof(AB_BusyIndicator),
            new PropertyMetadata(false));

        /// <summary>
        /// Accesor to the busy message
        /// </summary>
        public string ap_BusyMessage
        {
            get
            {
                return (string)GetValue(ap_BusyMessageProperty);
            }
            set
            {
                SetValue(ap_BusyMessageProperty, value);
            }
        }

        /// <summary>
        /// Accesor to the busy property.
        /// </summary>
        public bool ap_IsBusy
        {
            get
            {
                return (bool)GetValue(ap_IsBusyProperty);
            }
            set
            {
                SetValue(ap_IsBusyProperty, value);
            }
        }

        /// <summary>
        /// Static Constructor
        /// </summary>
        static AB_BusyIndicator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_BusyIndicator), new FrameworkPropertyMetadata(typeof(AB_BusyIndicator)));
        }
        public AB_SpinnerWithLabel ap_Spinner { get; set; }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }
}
