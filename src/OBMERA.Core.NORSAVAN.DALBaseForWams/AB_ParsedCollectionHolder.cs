/*
 * Groups a parsed entity list with its list name and the collection map that describes it.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
	using System.Collections;

	public class AB_ParsedCollectionHolder
	{
		public IList ap_Entities { get; set; }
		public string ap_ListName { get; set; }
		public AB_CollectionMap ap_CollectionMap { get; set; }
	}
}
