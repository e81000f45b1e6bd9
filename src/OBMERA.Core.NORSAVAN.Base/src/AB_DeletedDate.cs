/*
 * Audit-stamp marker attribute derived from AB_AuditStampAttribute; no data, once per property.
 */
#region Imports

using System;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DeletedDate : AB_AuditStampAttribute
	{
		public AB_DeletedDate()
		{
		}
	}
}
