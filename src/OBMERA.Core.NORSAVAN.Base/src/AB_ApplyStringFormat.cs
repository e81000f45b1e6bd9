/*
 * Property attribute whose format string is whatever the caller passes to the constructor.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ApplyStringFormat : AB_ApplyFormatBaseAttribute
	{
		public AB_ApplyStringFormat(string format)
		{
			this.ap_Format = format;
		}
	}
}
