/*
 * Makes the list validation attribute available under the MVC validation namespace by deriving
 * from the base library class and adding no behaviour of its own.
 */
using System;

using System.Web;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.ValidationAttributes;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Validation
{
	/**
	 * Makes AB_ListValidationAttribute available in the ...MVC namespaces
	 * @see OBMERA.Core.NORSAVAN.ValidationAttributes.AB_ListValidationAttribute
	 */
	[Obsolete("Use OBMERA.Core.NORSAVAN.ValidationAttributes.AB_ListValidationAttribute instead")]
	public class AB_ListValidationAttribute : OBMERA.Core.NORSAVAN.ValidationAttributes.AB_ListValidationAttribute
	{
		/// <summary>
		/// Passes the error condition, message format string and list values unchanged to the base
		/// constructor, so any checks on them happen there.
		/// </summary>
		public AB_ListValidationAttribute(OBMERA.Core.NORSAVAN.Base.AB_InErrorWhen inErrorWhen, string listErrorMessageFormatString, params object[] listValues)
			: base(inErrorWhen, listErrorMessageFormatString, listValues)
		{
		}
	}
}
