/*
 * Holds the module-and-field pairs that XmlSerializer reads and writes under an IgnoreChangeList
 * root, with each pair as its own IgnoreChangeItems element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBMERA.CF.CodeEnhancer
{
	[XmlRoot("IgnoreChangeList")]
	public class IgnoreChangeList
	{
		[XmlElement("IgnoreChangeItems")]
		public List<IgnoreChangeItem> IgnoreChangeItems { get; set; }
	}

	public class IgnoreChangeItem
	{
		public string ModuleName { get; set; }

		public string FieldName { get; set; }

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to rebuild items when it reads
		/// them.
		/// </summary>
		public IgnoreChangeItem() { }

		/// <param name="moduleName"></param>
		/// <param name="fieldName"></param>
		public IgnoreChangeItem(string moduleName, string fieldName)
		{
			ModuleName = moduleName; FieldName = fieldName;
		}
	}

}
