/*
 * Converts command text into tooltip text by removing the markers WPF uses for access keys.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
   public class AB_CleanUpCommandToolTipConverter : IValueConverter
   {
       public object Convert(object value, Type targetType, object parameter, CultureInfo culture)         
       {
           
           if (value == null) return "";
           string tempString = value.ToString();
           // Every '&' and '_' is removed, so "Save _As" becomes "Save As"; a null value gives an
           // empty string.
           return tempString.Replace("&", "").Replace("_", "");
       }

       public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)         
       {
           throw new NotImplementedException();
       }

   }
}
