/*
 * Records the NumberStyles flags a property's numeric input accepts, e.g. NumberStyles.Integer,
 * for code that reads the attribute.
 */
#region Imports

using System;
using System.Globalization;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_InputNumberStyleAttribute : Attribute
	{
		public AB_InputNumberStyleAttribute(NumberStyles AcceptableNumberStyles)
		{
			ap_AcceptableNumberStyle = AcceptableNumberStyles;
		}

		public NumberStyles ap_AcceptableNumberStyle { get; set; }
	}
}
