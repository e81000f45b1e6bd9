/*
 * Pairs a property name with a tag name and an AB_DataShouldBePassed setting.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
	/// Defines a new broadcast data tag map
	/// </summary>
	public class AB_PropertyMap
	{
		public string ap_PropertyName { get; set; }
		public string ap_TagName { get; set; }
		public AB_DataShouldBePassed ap_WhenDataShouldBePassed { get; set; }

		/// <summary>
		/// For when the tag and property share a name; both fields get the same string.
		/// </summary>
		public AB_PropertyMap(string PropertyNameAndTagName, AB_DataShouldBePassed WhenDataShouldBePassed)
		{
			this.ap_PropertyName = PropertyNameAndTagName;
			this.ap_TagName = PropertyNameAndTagName;
			this.ap_WhenDataShouldBePassed = WhenDataShouldBePassed;
		}

		/// <summary>
		/// The tag name comes first here, before the property name.
		/// </summary>
		public AB_PropertyMap(string TagName, string PropertyName, AB_DataShouldBePassed WhenDataShouldBePassed)
		{
			this.ap_PropertyName = PropertyName;
			this.ap_TagName = TagName;
			this.ap_WhenDataShouldBePassed = WhenDataShouldBePassed;
		}
	}
}
