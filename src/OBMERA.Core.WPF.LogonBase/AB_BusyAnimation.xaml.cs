/*
 * A user control that runs a rotation storyboard and fades the control in or out, with all three
 * storyboards taken from its resources. The constructor begins the rotation and then stops it at
 * once, so the control starts paused and faded out. am_Start fades in and resumes the rotation,
 * and am_Stop does the reverse. When ap_AutoRun is true, the Loaded handler starts it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.LogonBase {
    public partial class AB_BusyAnimation : UserControl {
        #region AutoProperty

        protected Storyboard ap_Rotate, ap_FadeIn, ap_FadeOut;

        // 楕円の塗りつぶし色
        public Brush ap_FillColor {
            get { return this.ellipse.Fill; }
            set { this.ellipse.Fill = value; }
        }

        public bool ap_AutoRun { get; set; }

        #endregion

        #region Constructor

        // 引数なしコンストラクタ.
        public AB_BusyAnimation() {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(this.AB_BusyAnimation_Loaded);

            this.ap_Rotate = this.Resources[ "Rotate" ] as Storyboard;
            this.ap_FadeIn = this.Resources[ "FadeIn" ] as Storyboard;
            this.ap_FadeOut = this.Resources[ "FadeOut" ] as Storyboard;

            // Pause and Resume only act on a storyboard that has already begun, so Rotate is begun
            // here before am_Stop pauses it.
            this.ap_Rotate.Begin();
            this.am_Stop();
        }

        #endregion

        #region Event Method

        // Controlのロード終了イベント.
        private void AB_BusyAnimation_Loaded( object sender, RoutedEventArgs e ) {
            // ap_AutoRun is read only at Loaded, so it must be set before the control loads.
            if( this.ap_AutoRun == true ) {
                this.am_Start();
            }
        }

        #endregion

        #region Public Method

        public void am_Start() {
            this.ap_FadeIn.Begin();
            this.ap_Rotate.Resume();
        }

        public void am_Stop() {
            this.ap_FadeOut.Begin();
            this.ap_Rotate.Pause();
        }

        #endregion
    }
}
