/*
 * Converts between a time of day held as a TimeSpan and a DateTime. The direction comes from the
 * target type alone, so Convert and ConvertBack share one routine, and a null input gives null for
 * a nullable target or a zero value otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
	//Converts a Nullable<DateTime> to a Nullable<TimeSpan>.
	public class AB_DateTimeToTimeOfDayConverter : IValueConverter
	{
		private TimeSpan? _FromDateTimeToTimeSpan(DateTime? value, Type targetType)
		{
			if (value == null == true)
				return targetType == typeof(Nullable<TimeSpan>) == true ? null : new TimeSpan?(new TimeSpan());
			else
				return new TimeSpan?(value.Value.TimeOfDay);
		}

		private DateTime? _FromTimeSpanToDateTime(TimeSpan? value, Type targetType)
		{
			if (value == null == true)
				return targetType == typeof(Nullable<DateTime>) == true ? null : new DateTime?(new DateTime());
			else
			{
				TimeSpan time = value.Value;
				// Only hours, minutes and seconds are kept, on a fixed 1900-01-01 date; e.g.
				// 1.14:30:15.5 becomes 1900-01-01 14:30:15, dropping the days and milliseconds.
				return new DateTime?(new DateTime(1900, 1, 1, time.Hours, time.Minutes, time.Seconds));
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return _DoConversion(value, targetType);
		}

		private object _DoConversion(object value, Type targetType)
		{
			// A DateTime or DateTime? target builds a DateTime from a TimeSpan, and any other
			// target reads TimeOfDay from a DateTime. Input of the other type arrives as null
			// through the as casts.
			Type tip = targetType != typeof(Nullable<DateTime>) == true ? targetType : typeof(DateTime);

			if (tip == typeof(DateTime))
				return _FromTimeSpanToDateTime(value as TimeSpan?, targetType);
			else
				return _FromDateTimeToTimeSpan(value as DateTime?, targetType);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return _DoConversion(value, targetType);
		}
	}
}
