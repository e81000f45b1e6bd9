/*
 * Holds a fixed literal value sent under a tag name, with an AB_DataShouldBePassed setting for
 * when it is passed; the constructor only stores its three arguments.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// Defines a new broadcast data tag map
	/// </summary>
	public class AB_LiteralValue
	{
		public string ap_TagName { get; set; }
		public string ap_LiteralValue { get; set; }
		public AB_DataShouldBePassed ap_WhenDataShouldBePassed { get; set; }

		public AB_LiteralValue(string TagName, string LiteralValue, AB_DataShouldBePassed WhenDataShouldBePassed)
		{
			this.ap_LiteralValue = LiteralValue;
			this.ap_TagName = TagName;
			this.ap_WhenDataShouldBePassed = WhenDataShouldBePassed;
		}
	}
}
