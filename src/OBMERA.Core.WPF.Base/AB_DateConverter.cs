/*
 * Adapts the inherited date-time converter to WPF's IValueConverter through explicit interface
 * members that forward Convert and ConvertBack unchanged to the base methods.
 */
namespace OBMERA.Core.WPF.Base
{
  using System;
  using System.Windows;
  using System.Windows.Data;

  public class AB_DateConverter : OBMERA.Core.NORSAVAN.DataController.AB_DateTimeConverter, IValueConverter
  {

    #region IValueConverter Members

    object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return base.Convert(value, targetType, parameter, culture);
    }

    object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return base.ConvertBack(value, targetType, parameter, culture);
    }

    #endregion
  }

}
