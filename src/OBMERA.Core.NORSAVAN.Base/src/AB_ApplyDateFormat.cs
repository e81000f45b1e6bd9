/*
 * Marks a property for display with the current culture's short date pattern, captured when the
 * attribute is constructed.
 */
using System;
using System.Globalization;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ApplyDateFormat : AB_ApplyFormatBaseAttribute
	{
		public AB_ApplyDateFormat()
		{
			this.ap_Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		}
	}
}
