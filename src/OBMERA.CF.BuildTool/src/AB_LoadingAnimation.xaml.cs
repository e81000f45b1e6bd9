/*
 * Code-behind for a spinning loading indicator. The constructor pulls three storyboards and three
 * gradient brushes from the control's XAML resources and paints the ellipse blue. It then starts
 * the rotation and stops it at once, so the control begins faded out and paused. Callers toggle it
 * with am_Go and am_Stop, which pair a fade storyboard with resuming or pausing the one shared
 * rotation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.CF.BuildTool
{
    public partial class AB_LoadingAnimation : UserControl
    {
        #region Properties
        public Storyboard ap_Rotate;
        public Storyboard ap_FadeIn;
        public Storyboard ap_FadeOut;

        public LinearGradientBrush ap_Red
        {
            get;
            set;
        }

        public LinearGradientBrush ap_Blue
        {
            get;
            set;
        }

        public LinearGradientBrush ap_Green
        {
            get;
            set;
        }

        /// <summary>
        /// Reads and writes the named ellipse's Fill directly, so assigning ap_Red, ap_Green or any
        /// other brush recolors the spinner at once.
        /// </summary>
        public Brush ap_Color
        {
            get
            {
                return ellipse.Fill;
            }
            set
            {
                ellipse.Fill = value;
            }
        } 
        #endregion

        #region Constructor

        public AB_LoadingAnimation()
        {
            InitializeComponent();

            //accessing our tools properties from xaml
            ap_Rotate = (Storyboard)Resources["Rotate"];
            ap_FadeIn = (Storyboard)Resources["FadeIn"];
            ap_FadeOut = (Storyboard)Resources["FadeOut"];

            ap_Red = (LinearGradientBrush)Resources["RedBrush"];
            ap_Blue = (LinearGradientBrush)Resources["BlueBrush"];
            ap_Green = (LinearGradientBrush)Resources["GreenBrush"];

            this.ap_Color = ap_Blue;

            //I start here ;)

                this.ap_Rotate.Begin();

                this.am_Stop();
        }
        #endregion

        #region Class Methods

        public void am_Go()
        {
            ap_FadeIn.Begin();
            ap_Rotate.Resume();
        }

        public void am_Stop()
        {
            ap_FadeOut.Begin();
            ap_Rotate.Pause();
        }
        #endregion
    }
}
