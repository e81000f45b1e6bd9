/*
 * Holds one name and value pair, both kept as text.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
	public class AB_PostDataElement
	{
		public string ap_Name {get; set;}
		public string ap_Value {get;set;}
	}
}
