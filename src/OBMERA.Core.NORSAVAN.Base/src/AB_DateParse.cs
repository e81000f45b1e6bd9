/*
 * Property attribute that records a Type to be used as the date parser; the constructor only
 * stores it.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DateParse : Attribute
	{
		private Type _ParserType;

		public Type ap_ParserType
		{
			get { return this._ParserType; }
			set { this._ParserType = value; }
		}

		public AB_DateParse(Type formatType)
		{
			this.ap_ParserType = formatType;
		}
	}
}
