/*
 * Maps a stored record count to the item shown, where -1 appears as "All", and maps "All" back to
 * -1. Other values pass through unchanged.
 */
using System;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Controls
{
  public class RecordCountConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return null;
      }

      // Any non-null value that is not a boxed int makes this cast throw an InvalidCastException.
      if ((int)value == -1)
      {
        return "All";
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return null;
      }

      // Any string other than "All" maps back to null.
      if (value is string)
      {
        if ((string)value == "All")
        {
          return -1;
        }
        return null;
      }
      else
      {
        return value;
      }
    }
  }
}
