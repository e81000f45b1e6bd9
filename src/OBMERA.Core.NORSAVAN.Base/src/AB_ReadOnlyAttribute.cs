/*
 * Data-free marker attribute; only its presence on a property matters.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ReadOnlyAttribute : Attribute
	{
		public AB_ReadOnlyAttribute()
		{
		}
	}
}
