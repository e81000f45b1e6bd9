/*
 * Property attribute giving a default string search type and split string, which default to
 * Contains and a single space.
 */
using System;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DefaultStringSearchTypeAttribute : Attribute
	{
		public AB_StringSearchTypes ap_StringSearchType { get; set; }
		public string ap_SplitString { get; set; }

		public AB_DefaultStringSearchTypeAttribute(AB_StringSearchTypes searchType = AB_StringSearchTypes.Contains, string splitString = " ")
		{
			this.ap_StringSearchType = searchType;
			this.ap_SplitString = splitString;
		}
	}
}
