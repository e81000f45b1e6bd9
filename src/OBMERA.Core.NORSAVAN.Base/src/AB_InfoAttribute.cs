/*
 * Property attribute that resolves extra info text by name from a resource type's public static
 * properties, with a fallback value and optional record modes.
 */
using System;
using System.Linq;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property)]
	public class AB_InfoAttribute : Attribute
	{
		public string Name { get; set; }
		public Type ResourceType { get; set; }
		public string FallbackValue { get; set; }
		public AB_RecordMode[] AllowedRecordModes { get; protected set; }
		public string InfoDisplayTemplateName { get; set; }

		public AB_InfoAttribute()
		{
		}

		public AB_InfoAttribute(params AB_RecordMode[] displayRecordModes)
		{
			AllowedRecordModes = displayRecordModes;
		}

		public string GetAdditionalInfo()
		{
			// ResourceType must be set; Name is matched exactly, and a found property whose value
			// is not a string yields null rather than the fallback.
			var infoProperties = ResourceType.GetProperties(BindingFlags.Static | BindingFlags.Public);
			PropertyInfo property = infoProperties.FirstOrDefault(p => p.Name == Name);

			if (property == null)
				return FallbackValue;

			object retVal = property.GetValue(null, null);
			return retVal as string;
		}
	}
}
