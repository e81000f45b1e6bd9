/*
 * Pairs an AB_Spinner with a TextBlock label and arranges both in Panel according to
 * ap_LabelPosition. The inner spinner and the label are created in code, and ap_IsBusy is bound
 * two-way to the spinner's own ap_IsBusy. Because of that, setting busy here triggers both this
 * control's callback and the spinner's, and the spinner's ap_IsSpinning guard makes the second
 * start or stop do nothing. The layout is built on Loaded and rebuilt whenever ap_LabelPosition
 * changes. Color and label text are pushed into the child elements by property-changed callbacks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Controls
{
    public partial class AB_SpinnerWithLabel
    {
        public AB_SpinnerWithLabel()
        {
            // The inner spinner neither auto-starts nor stays visible after stopping, so its
            // visibility is driven only through this control.
            ap_Spinner = new AB_Spinner { ap_HideOnStop = true, ap_AutoStart = false };
            // Because the binding is two-way, a busy change made on the inner spinner also flows
            // back here and runs IsBusy_DependencyPropertyChanged.
            var binding = new Binding{Path =new PropertyPath("ap_IsBusy"),
            Mode=BindingMode.TwoWay,
            Source=this};
            BindingOperations.SetBinding(ap_Spinner,AB_Spinner.ap_IsBusyProperty,binding);

            // The label exists before InitializeComponent because the ap_LabelMargin callback uses
            // ap_Label without checking for null. The text is copied only once here, and later
            // changes arrive through the ap_LabelText callback.
            ap_Label = new TextBlock { Text = ap_LabelText };
            InitializeComponent();

            Loaded += AB_SpinnerWithLabel_Loaded;
        }

        void AB_SpinnerWithLabel_Loaded(object sender, RoutedEventArgs e)
        {
            // ap_AutoStart defaults to true for this control, so it starts spinning on load unless
            // it is turned off.
            if (ap_AutoStart)
            {
                am_StartSpinner();
            }
            _SetupLabelPosition();
        }

        private void _SetupLabelPosition()
        {
            // Clearing first matters because the same two elements are re-added on each call. An
            // element can have only one parent, so adding it again without clearing would fail.
            Panel.Children.Clear();
            // Left and Right lay the pair out side by side, and Top and Bottom stack them. With
            // the default Bottom, the panel is vertical with the spinner above the label.
            if (ap_LabelPosition == AB_SpinnerLabelPosition.Left ||
                ap_LabelPosition == AB_SpinnerLabelPosition.Right)
                Panel.Orientation = Orientation.Horizontal;
            else Panel.Orientation = Orientation.Vertical;
            // For Left and Top the label is added first, so it appears before the spinner.
            if (ap_LabelPosition == AB_SpinnerLabelPosition.Left ||
                ap_LabelPosition == AB_SpinnerLabelPosition.Top)
            {
                Panel.Children.Add(ap_Label);
                Panel.Children.Add(ap_Spinner);
            }
            else
            {
                Panel.Children.Add(ap_Spinner);
                Panel.Children.Add(ap_Label);
            }
        }

        public static readonly DependencyProperty ap_LabelPositionProperty = DependencyProperty.Register("ap_LabelPosition", typeof (AB_SpinnerLabelPosition),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(AB_SpinnerLabelPosition.Bottom, (sender, args) =>
        {
            var spin = (AB_SpinnerWithLabel)sender;
            spin._SetupLabelPosition();

        }));
        public AB_SpinnerLabelPosition ap_LabelPosition
        {
            get { return (AB_SpinnerLabelPosition) GetValue(ap_LabelPositionProperty); }
            set { SetValue(ap_LabelPositionProperty, value); }
        }

        public static readonly DependencyProperty ap_SpinnerProperty = DependencyProperty.Register("ap_Spinner", typeof (AB_Spinner),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(null));
        public AB_Spinner ap_Spinner
        {
            get { return (AB_Spinner) GetValue(ap_SpinnerProperty); }
            set { SetValue(ap_SpinnerProperty, value); }
        }

        public static readonly DependencyProperty ap_LabelMarginProperty = DependencyProperty.Register("ap_LabelMargin", typeof (Thickness),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(new Thickness(1), (sender, args) =>
        {
            var spin = (AB_SpinnerWithLabel)sender;
            if (args.NewValue != null)
            {
                // The margin is written straight onto the label, so it replaces any margin set on
                // ap_Label directly.
                spin.ap_Label.Margin = (Thickness)args.NewValue;
            }
        }));

        public Thickness ap_LabelMargin
        {
            get { return (Thickness) GetValue(ap_LabelMarginProperty); }
            set { SetValue(ap_LabelMarginProperty, value); }
        }

        public static readonly DependencyProperty ap_LabelTextProperty = DependencyProperty.Register("ap_LabelText", typeof (string),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata("Loading...", (sender, args) =>
        {
            var spin = (AB_SpinnerWithLabel)sender;
            // The check covers a text change made before the label has been created.
            if (spin.ap_Label != null)
            {
                spin.ap_Label.Text = spin.ap_LabelText;
            }
        }));
        public string ap_LabelText
        {
            get { return (string) GetValue(ap_LabelTextProperty); }
            set { SetValue(ap_LabelTextProperty, value); }
        }

        public static readonly DependencyProperty ap_LabelProperty = DependencyProperty.Register("ap_Label", typeof (TextBlock),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(null));

        public TextBlock ap_Label
        {
            get { return (TextBlock) GetValue(ap_LabelProperty); }
            set { SetValue(ap_LabelProperty, value); }
        }

        /// <summary>
        /// This is separate from the inner spinner's ap_HideOnStop. It only controls whether
        /// am_StopSpinner hides this whole control.
        /// </summary>
        public static readonly DependencyProperty ap_HideOnStopProperty = DependencyProperty.Register("ap_HideOnStop", typeof (bool),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(true));
        public bool ap_HideOnStop
        {
            get { return (bool) GetValue(ap_HideOnStopProperty); }
            set { SetValue(ap_HideOnStopProperty, value); }
        }

        public static readonly DependencyProperty ap_AutoStartProperty = DependencyProperty.Register("ap_AutoStart", typeof (bool),
        typeof (AB_SpinnerWithLabel), new FrameworkPropertyMetadata(true));
        public bool ap_AutoStart
        {
            get { return (bool) GetValue(ap_AutoStartProperty); }
            set { SetValue(ap_AutoStartProperty, value); }
        }

        public static readonly DependencyProperty ap_IsBusyProperty = DependencyProperty.Register("ap_IsBusy", typeof(bool),
        typeof(AB_SpinnerWithLabel), new PropertyMetadata(false, IsBusy_DependencyPropertyChanged));
        public bool ap_IsBusy
        {
            get { return (bool) GetValue(ap_IsBusyProperty); }
            set { SetValue(ap_IsBusyProperty, value); }
        }

        private static void IsBusy_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // Each busy change maps straight to start or stop. Repeated values never reach here,
            // because the dependency property raises the callback only on an actual change.
            var spin = dependencyObject as AB_SpinnerWithLabel;
            if (spin.ap_IsBusy)
            {
                spin.am_StartSpinner();
            }
            else
            {
                spin.am_StopSpinner();
            }
        }

        public static readonly DependencyProperty ap_ColorProperty = DependencyProperty.Register("ap_Color", typeof(Brush),
        typeof(AB_SpinnerWithLabel), new PropertyMetadata(Brushes.Black, Color_PropertyChangedCallback));
        public Brush ap_Color
        {
            get { return (Brush)GetValue(ap_ColorProperty); }
            set { SetValue(ap_ColorProperty, value); }
        }

        private static void Color_PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var spin = dependencyObject as AB_SpinnerWithLabel;
            if (spin == null)
            {
                return;
            }
            // The brush flows one way, to the inner spinner only. Both properties default to
            // Black, so they match before the first change.
            spin.ap_Spinner.ap_Color = spin.ap_Color;
        }

        public void am_StartSpinner()
        {
            // The control is made visible before the spinner starts, because a control hidden by
            // am_StopSpinner would otherwise keep the spinner out of view.
            Visibility = Visibility.Visible;
            ap_Spinner.am_Go();
            ap_IsSpinning = true;
        }

        public void am_StopSpinner()
        {
            if (ap_HideOnStop)
            {
                // Hidden keeps the control's layout space while nothing is shown, unlike the inner
                // spinner, which collapses.
                Visibility = Visibility.Hidden;
            }
            ap_Spinner.am_Stop();
            ap_IsSpinning = false;
        }

        public bool ap_IsSpinning { get; private set; }
    }
}
