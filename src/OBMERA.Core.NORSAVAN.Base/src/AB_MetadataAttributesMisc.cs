#region Imports

using System;
using System.Collections.Generic;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	///     This attribute sets the values to be returned when a new record is created.
	///     This allows you to set
	///     1. The mode's that this flag will be processed for.
	///     If not set, the defaults will be returned for New Mode.
	///     Other valid modes for this value:
	///     Delete Mode
	///     Copy Mode
	///     Add Mode
	///     2. Should defaults be returned for all operations in this mode (ApplyDefaultsToAllObjects)
	///     The default condition is that the defaults will only be sent to the client for new records and on
	///     a transaction success.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DefaultValueUse : Attribute
	{
		internal AB_RecordMode[] ap_ModesToReturnDefaultsFor;
		internal bool ap_AlwaysSendDefault;

		public AB_DefaultValueUse(params AB_RecordMode[] ModesToReturnDefaultValue)
		{
			ap_ModesToReturnDefaultsFor = ModesToReturnDefaultValue;
		}

		public AB_DefaultValueUse(bool AlwaysSendDefault)
		{
			ap_AlwaysSendDefault = AlwaysSendDefault;
		}
	}

	/// <summary>
	///     This attribute marks a property as a virtual member and we will avoid calling any extra SPs for Virtual Members
	///     When the inner SQL was generated, we ignore virtual members that have attribute includeInDefautlQuery as false
	///     If setter depends on fields to update its value, provide those in constructor
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_VirtualMember : Attribute
	{
		private List<string> _ReferencedProperties;

		public AB_VirtualMember()
		{
		}

		public AB_VirtualMember(params string[] referencedProperties)
		{
			ap_ReferencedProperties.AddRange(referencedProperties);
		}

		private bool _IncludeInDefaultQuery = false;

		public bool ap_IncludeInDefaultQuery
		{
			get { return _IncludeInDefaultQuery; }
			set { _IncludeInDefaultQuery = value; }
		}

		public List<string> ap_ReferencedProperties
		{
			get
			{
				if (_ReferencedProperties == null)
				{
					_ReferencedProperties = new List<string>();
				}
				return _ReferencedProperties;
			}
			set { _ReferencedProperties = value; }
		}
	}

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DoNotCopy : Attribute
	{
		public AB_DoNotCopy()
		{
		}
	}
}
