/*
 * A busy indicator whose storyboards and gradient brushes all come from its own XAML resources by
 * key. The constructor starts the rotation and then calls am_Stop at once, so a new control begins
 * faded out with the spin paused. am_Go fades it in and resumes the spin, and am_Stop reverses
 * both. ap_Color starts as the blue brush when nothing has set it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Controls
{
  public partial class AB_LoadingAnimation : UserControl 
  {
    public Storyboard ap_Rotate;
    public Storyboard ap_FadeIn;
    public Storyboard ap_FadeOut;
    public LinearGradientBrush ap_Red { get; set; }
    public LinearGradientBrush ap_Blue { get; set; }
    public LinearGradientBrush ap_Green { get; set; }
    public LinearGradientBrush ap_White { get; set; }

    public static readonly DependencyProperty ap_ColorProperty =
        DependencyProperty.Register("ap_Color", typeof(Brush), typeof(AB_LoadingAnimation), new PropertyMetadata(null));
    public Brush ap_Color
    {
      get
      {
        return (Brush)GetValue(ap_ColorProperty);
      }
      set
      {
        SetValue(ap_ColorProperty, value);
      }
    }
    public AB_LoadingAnimation()
    {
      InitializeComponent();
      // The lookups use as, so a key missing from the resources yields null, and ap_Rotate.Begin
      // below then throws a NullReferenceException.
      ap_Rotate = Resources["Rotate"] as Storyboard;
      ap_FadeIn = Resources["FadeIn"] as Storyboard;
      ap_FadeOut = Resources["FadeOut"] as Storyboard;
      ap_Red    = Resources["RedBrush"] as LinearGradientBrush;
      ap_Blue   = Resources["BlueBrush"] as LinearGradientBrush;
      ap_Green  = Resources["GreenBrush"] as LinearGradientBrush;
      ap_White  = Resources["WhiteBrush"] as LinearGradientBrush;
      //set initial brush to blue
      if (ap_Color == null)
      {
        // This runs before any attribute written on the element in markup is applied, so an
        // ap_Color set there replaces this blue default.
        ap_Color = ap_Blue;
      }
      // The storyboard must be begun before Pause and Resume have anything to act on, so it is
      // begun here and paused straight away by am_Stop.
      ap_Rotate.Begin();
      am_Stop();
    }
    /// <summary>
    /// Can be called repeatedly: the fade restarts each time, and resuming a spin that is already
    /// running changes nothing.
    /// </summary>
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
  }
}
