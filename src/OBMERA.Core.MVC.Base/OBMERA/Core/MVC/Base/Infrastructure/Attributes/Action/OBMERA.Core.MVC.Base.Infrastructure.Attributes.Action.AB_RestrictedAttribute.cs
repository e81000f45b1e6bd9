using System;

using System.Web;
using System.Web.Mvc;

using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/**
	 * Enhanced the AuthorizeAttribute to verify the user has authenticated over SSL, or if a specific user (+ pass) is chosen,
	 * they are using those credentials. Return false on failures
	 */

	[Obsolete("Replaced by ...Attributes.Filter.AB_RestrictedAttribute")]
	public class AB_RestrictedAttribute : OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter.AB_RestrictedAttribute
	{
	}
}
