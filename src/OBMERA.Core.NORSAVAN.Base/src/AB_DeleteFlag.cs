/*
 * Property marker that records the two values the flag holds when active and when deleted.
 */
#region Imports

using System;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DeleteFlag : AB_AuditStampAttribute
	{
		public object ap_ActiveValue { get; set; }
		public object ap_DeletedValue { get; set; }

		public AB_DeleteFlag(object ActiveValue, object DeletedValue)
		{
			ap_ActiveValue = ActiveValue;
			ap_DeletedValue = DeletedValue;
		}
	}
}
