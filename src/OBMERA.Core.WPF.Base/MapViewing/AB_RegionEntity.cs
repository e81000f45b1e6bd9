/*
 * Data holder for a region name, set at construction or afterwards.
 */
namespace OBMERA.Core.WPF.Base.MapViewing
{
	public class AB_RegionEntity
	{
		public string ap_RegionName { get; set; }

		public AB_RegionEntity()
		{

		}

		public AB_RegionEntity(string RegionName)
		{
			ap_RegionName = RegionName;
		}
	}
}
