/*
 * A spinner that plays the "canvasAnimation" storyboard on its canvas while spinning. am_Go and
 * am_Stop do the work, and ap_IsSpinning makes repeated calls to either of them do nothing. They
 * are driven either by visibility, when ap_AutoStart is on, or by changes to ap_IsBusy.
 * ap_HideOnStop decides whether stopping also collapses the control.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Controls
{
    public partial class AB_Spinner
    {
        private Storyboard _storyboard;

        public AB_Spinner()
        {
            InitializeComponent();

            // Values set by a consumer arrive after the constructor. A later ap_AutoStart = true
            // is therefore handled in OnAutoStartChanged, which subscribes and shows the control.
            if (ap_AutoStart)
            {
                IsVisibleChanged += OnVisibleChanged;
            }
            else
            {
                Visibility = Visibility.Collapsed;
            }
        }

        public static readonly DependencyProperty ap_ColorProperty = DependencyProperty.Register("ap_Color", typeof (Brush),
            typeof (AB_Spinner), new PropertyMetadata(Brushes.Black));


        public Brush ap_Color
        {
            get { return (Brush) GetValue(ap_ColorProperty); }
            set { SetValue(ap_ColorProperty, value); }
        }

        public bool ap_IsSpinning { get; private set; }


        public static readonly DependencyProperty ap_HideOnStopProperty =
            DependencyProperty.Register("ap_HideOnStop", typeof (bool), typeof (AB_Spinner), new FrameworkPropertyMetadata(false));

        public bool ap_HideOnStop
        {
            get { return (bool) GetValue(ap_HideOnStopProperty); }
            set { SetValue(ap_HideOnStopProperty, value); }
        }

        public static readonly DependencyProperty ap_AutoStartProperty =
            DependencyProperty.Register("ap_AutoStart", typeof (bool), typeof (AB_Spinner), new FrameworkPropertyMetadata(false, OnAutoStartChanged));

        private static void OnAutoStartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinner = (AB_Spinner)d;
            // Setting ap_AutoStart back to false does nothing: the visibility handler stays
            // subscribed and the control stays shown.
            if ((bool)e.NewValue)
            {
                // Removing before adding keeps the handler from being attached twice if the
                // property is set true again.
                spinner.IsVisibleChanged -= spinner.OnVisibleChanged;
                spinner.IsVisibleChanged += spinner.OnVisibleChanged;
                // Becoming visible raises IsVisibleChanged once the control is actually shown,
                // which then starts the animation through OnVisibleChanged.
                spinner.Visibility = Visibility.Visible;
            }
        }

        public bool ap_AutoStart
        {
            get { return (bool) GetValue(ap_AutoStartProperty); }
            set { SetValue(ap_AutoStartProperty, value); }
        }

        public static readonly DependencyProperty ap_IsBusyProperty =
            DependencyProperty.Register("ap_IsBusy", typeof(bool), typeof(AB_Spinner),
                new PropertyMetadata(false, OnIsBusyChanged));

        public bool ap_IsBusy
        {
            get { return (bool)GetValue(ap_IsBusyProperty); }
            set { SetValue(ap_IsBusyProperty, value); }
        }

        private static void OnIsBusyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var spinner = sender as AB_Spinner;            
            // Busy starts the spinner if it is not already spinning. Not busy stops it if it is
            // spinning. Any other case changes nothing.
            if (spinner.ap_IsBusy)
            {
                if (spinner.ap_IsSpinning)
                {                    
                    return;
                }
                if (!spinner.ap_IsSpinning)
                {
                    spinner.am_Go();
                    return;
                }
            }


            if (spinner.ap_IsSpinning)
            {
                spinner.am_Stop();
                return;
            }
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                am_Go();
            }
            else
            {
                am_Stop();
            }
        }

        public void am_Go()
        {
            if (ap_IsSpinning)
            {
                return;
            }
            // The storyboard is looked up again on every start. FindResource throws if the
            // resource cannot be found.
            _storyboard = (Storyboard)FindResource("canvasAnimation");
            // Passing true makes the storyboard controllable, which the Remove call in am_Stop
            // relies on.
            _storyboard.Begin(canvas, true);
            ap_IsSpinning = true;
            Visibility = Visibility.Visible;            
        }

        public void am_Stop()
        {
            if (!ap_IsSpinning)
            {
                return;
            }

            // Remove stops the animation and clears the values it applied to canvas.
            _storyboard.Remove(canvas);
            ap_IsSpinning = false;
            if (ap_HideOnStop)
            {
                Visibility = Visibility.Collapsed;
            }
        }
    }
}
