using System;
using System.Diagnostics;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This converter can be used when binding a date to a control
    /// e.g. <see cref="System.Windows.Controls.TextBlock"/>
    /// for display in a different format than what is modeled within
	/// </summary>
	public class AB_DateConverter
	{
		private string dateMask;
		private int yearStartPosition = 0;
		private int dayStartPosition = 4;
		private int monthStartPosition = 6;
		/// <summary>
        /// Converts a date value from yyyyMMdd to a DateTime instance
		/// </summary>
		/// <param name="value">
        /// The value of the date e.g. 20110101
		/// </param>
		/// <param name="targetType">
        /// The target type
		/// </param>
		/// <param name="parameter">
        /// The parameter containing the format e.g. yyyyMMdd - if it does not match yyyyMMdd format
        /// then yyyyMMdd will be used anyway
		/// </param>
		/// <param name="culture">
        /// The culture - not used
		/// </param>
		/// <returns>
        /// An instance of DateTime
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string sourceValue;
			int day, month, year;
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
				return new DateTime(year, month, day);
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
        /// Sets the start position of the date component within the format string
        /// </summary>
        /// <param name="parameter">
        /// The parameter containing the format e.g. yyyyMMdd - if it does not match yyyyMMdd format
        /// then yyyyMMdd will be used anyway
        /// </param>
        private void _SetUpStartPos(object parameter)
        {
            if (parameter == null || parameter is string == false)
                dateMask = AB_DataPropertyController.ap_SystemDateFormat;
            else
                dateMask = (parameter as string).ToUpperInvariant();
            yearStartPosition = dateMask.IndexOf('Y');
            dayStartPosition = dateMask.IndexOf('D');
            monthStartPosition = dateMask.IndexOf('M');
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> formatted datetime component
        /// </summary>
        /// <param name="value">
        /// The instance of <see cref="System.DateTime"/> to format
        /// </param>
        /// <param name="targetType">
        /// The target type
        /// </param>
        /// <param name="parameter">
        /// The format for the output
        /// </param>
        /// <param name="culture">
        /// The culture - not used
        /// </param>
        /// <returns>
        /// An instance of string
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
                string converted = dateMask;
                converted = converted.Replace("YYYY", year);
                converted = converted.Replace("DD", day);
                converted = converted.Replace("MM", month);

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
