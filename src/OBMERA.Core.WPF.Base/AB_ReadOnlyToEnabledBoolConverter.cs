using System;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
	public class AB_ReadOnlyToEnabledBoolConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter,
													System.Globalization.CultureInfo culture)
		{
			//bool's are automatically assigned to bool?, so be sure to check for both of them....
			if (value is bool || (value is Nullable<bool> && value != null))
			{
				//return true if it is Enabled, return false if it is Readonly
				return !(bool)value;
			}
			else
			{
				return true;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter,
															System.Globalization.CultureInfo culture)
		{
			//bool's are automatically assigned to bool?, so be sure to check for both of them....
			if (value is bool || (value is Nullable<bool> && value != null))
			{
				//return true if it is Enabled, return false if it is Readonly
				return !(bool)value;
			}
			else
			{
				return false;
			}
		}
	}
}
