/*
 * Template column marker attribute with no data beyond its type.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_RightAlign : AB_TemplateColumnAttribute
	{
		public AB_RightAlign()
		{
		}
	}
}
