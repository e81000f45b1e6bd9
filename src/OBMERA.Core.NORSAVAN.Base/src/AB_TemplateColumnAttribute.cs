/*
 * Abstract base for data-free template column attributes such as alignment and format attributes.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	public abstract class AB_TemplateColumnAttribute : Attribute
	{
		protected AB_TemplateColumnAttribute()
		{
		}
	}
}
