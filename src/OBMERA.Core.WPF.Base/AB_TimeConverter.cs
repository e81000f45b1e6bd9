using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
	public class AB_TimeConverter : AB_TimeConversionHelper, IValueConverter
	{
		#region IValueConverter

		object IValueConverter.Convert(object value, Type targetType, object parameter,
																		 System.Globalization.CultureInfo culture)
		{
			return base.Convert(value, targetType, parameter, culture); //send untouched object to the 'base' converter for further analysis
		}

		object IValueConverter.ConvertBack(object value, Type targetType, object parameter,
																			 System.Globalization.CultureInfo culture)
		{
			return base.ConvertBack(value, targetType, parameter, culture); //send untouched object to the 'base' converter for further analysis
		}
		#endregion
	}
}
