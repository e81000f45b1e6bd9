/*
 * Abstract template-column attribute that carries a settable format string for its subclasses to
 * fill in.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public abstract class AB_ApplyFormatBaseAttribute : AB_TemplateColumnAttribute
	{
		public string ap_Format { get; set; }

		protected AB_ApplyFormatBaseAttribute()
		{
		}
	}
}
