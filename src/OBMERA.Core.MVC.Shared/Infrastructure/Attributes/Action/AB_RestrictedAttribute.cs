/*
 * Keeps the Action namespace name working as an obsolete alias that adds nothing to the Filter
 * AB_RestrictedAttribute.
 */
namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action {
	using System;
    using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter;

	[Obsolete("Replaced by ...Attributes.Filter.AB_RestrictedAttribute")]
	public class AB_RestrictedAttribute : OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter.AB_RestrictedAttribute {
		public AB_RestrictedAttribute() {

		}
	} // /AB_RestrictedAttribute
} // /OBMERA...Action ns
