using System;
using System.Diagnostics;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This converter can be used when binding a date and time to a control
    /// e.g. <see cref="System.Windows.Controls.TextBlock"/>
    /// for display in a different format than what is modeled within
	/// </summary>
	public class AB_DateTimeConverter
	{
		private string dateMask;
		private int yearStartPosition = 0;
		private int dayStartPosition = 4;
		private int monthStartPosition = 6;
		private int hourStartPos = 8;
		private int minuteStartPos = 10;
		private int secondsStartPos = 12;
		/// <summary>
        /// Converts a date time componented from the format yyyyMMdd HH:mm:ss to a DateTime instance
		/// </summary>
		/// <param name="value">
        /// The value to convert
		/// </param>
		/// <param name="targetType">
        /// The targeted type 
		/// </param>
		/// <param name="parameter">
        /// The parameter that should be of type string e.g. yyyyMMdd
		/// </param>
		/// <param name="culture">
        /// The culture - not used
		/// </param>
		/// <returns>
        /// An instance of <see cref="System.DateTime"/>
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string sourceValue;
			int day, month, year, hour = 0, minutes = 0, seconds = 0;
			try
			{
				if (value == null)
					return null;
				sourceValue = value.ToString();
				if (string.IsNullOrEmpty(sourceValue))
					return null;
				_SetUpStartPos(parameter);
				day = int.Parse(sourceValue.Substring(dayStartPosition, 2));
				month = int.Parse(sourceValue.Substring(monthStartPosition, 2));
				year = int.Parse(sourceValue.Substring(yearStartPosition, 4));
				if (hourStartPos >= 0 && (hourStartPos + 2) <= sourceValue.Length)
					hour = int.Parse(sourceValue.Substring(hourStartPos, 2));
				if (minuteStartPos >= 0 && (minuteStartPos + 2) <= sourceValue.Length)
					minutes = int.Parse(sourceValue.Substring(minuteStartPos, 2));
				if (secondsStartPos >= 0 && (secondsStartPos + 2) <= sourceValue.Length)
					seconds = int.Parse(sourceValue.Substring(secondsStartPos, 2));
				return new DateTime(year, month, day, hour, minutes, seconds);
			}
			catch
			{
				if (value == null)
					value = "null value";
				Debug.WriteLine("AB_DateConverter Error: Cannot convert value: " + value.ToString() + " to a valid date");
				return null;
			}
		}
        /// <summary>
        /// Set start position for date and time components
        /// </summary>
        /// <param name="parameter">
        /// The parameter that should be of type string e.g. yyyyMMdd
        /// </param>
        private void _SetUpStartPos(object parameter)
        {
            if (parameter == null || parameter is string == false)
                dateMask = AB_DataPropertyController.ap_SystemDateTimeFormat;
            else
                dateMask = parameter as string;
            yearStartPosition = dateMask.IndexOf('Y');
            dayStartPosition = dateMask.IndexOf('D');
            monthStartPosition = dateMask.IndexOf('M');
            hourStartPos = dateMask.IndexOf("hh");
            minuteStartPos = dateMask.IndexOf("mm");
            secondsStartPos = dateMask.IndexOf("ss");
        }
        /// <summary>
        /// Converts a DateTime instance to a formatted date time string
        /// </summary>
        /// <param name="value">
        /// The DateTime value to convert to a string
        /// </param>
        /// <param name="targetType">
        /// The targeted type
        /// </param>
        /// <param name="parameter">
        /// The parameter that should be of type string e.g. yyyyMMdd
        /// </param>
        /// <param name="culture">
        /// The culture - not used
        /// </param>
        /// <returns>
        /// An instance of type string
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value == null || value is DateTime == false)
                    return null;
                DateTime source = (DateTime)value;
                _SetUpStartPos(parameter);

                string year = source.Year.ToString();
                string month = _PrependZeroIfNeeded(source.Month.ToString());
                string day = _PrependZeroIfNeeded(source.Day.ToString());
                string hour = _PrependZeroIfNeeded(source.Hour.ToString());
                string minute = _PrependZeroIfNeeded(source.Minute.ToString());
                string second = _PrependZeroIfNeeded(source.Second.ToString());
                string converted = dateMask;
                converted = converted.Replace("YYYY", year);
                converted = converted.Replace("DD", day);
                converted = converted.Replace("MM", month);
                converted = converted.Replace("hh", hour);
                converted = converted.Replace("mm", minute);
                converted = converted.Replace("ss", second);

                if (targetType == typeof(int) || targetType == typeof(int?))
                    return int.Parse(converted);
                return converted;
            }
            catch
            {
                Debug.WriteLine("AB_DateConverter Error: Cannot convert from DateTime");
                return null;
            }
        }
        private string _PrependZeroIfNeeded(string s)
        {
            if (s.Length < 2)
                s = "0" + s;
            return s;
        }
	}
}
