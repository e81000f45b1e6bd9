/*
 * Property attribute marking a template column as center aligned.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_CenterAlign : AB_TemplateColumnAttribute
	{
		public AB_CenterAlign()
		{
		}
	}
}
