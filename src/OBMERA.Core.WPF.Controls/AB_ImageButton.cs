/*
 * A Button with an extra ap_Source image dependency property, so styles, templates and bindings
 * can attach a picture to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Controls
{
  public class AB_ImageButton : Button 
  {
    public static readonly DependencyProperty ap_SourceProperty =
              DependencyProperty.Register("ap_Source", typeof(ImageSource), typeof(AB_ImageButton));
    public ImageSource ap_Source
    {
      get { return GetValue(ap_SourceProperty) as ImageSource; }
      set { SetValue(ap_SourceProperty, value); }
    }
  }
}
