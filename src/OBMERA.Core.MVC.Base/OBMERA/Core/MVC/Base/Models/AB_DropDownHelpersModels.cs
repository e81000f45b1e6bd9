using System;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Models
{
	/// <summary>
	/// How much data needs to be returned on drop down calls?
	/// None, Assigned value labels, status of some kind, the whole table?
	/// </summary>
	public enum AB_DropDownDataMode { ALL, ONE, PAGED, ONDEMAND, NONE }


	/// <summary>
	/// Is there a default for "no value"? (ie, PROP_PROVIDERS ID = 0 ... but PROP_LATITUDE doesn't have a zero, since it is a float ... so it would return -1.
	/// Should this return the first item in the list, negative one, zero, what?
	/// Flags used to allow for future options.
	/// Eventually we'll also want to specify if the default is number or string format.
	/// </summary>
	[Flags]
	public enum AB_DropDownNoValue
	{
		EMPTYSTRING = 0x000,
		ZERO = 0x001
	}
}
