/*
 * Map region control that carries a region name and takes its style from a shared resource.
 */
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.MapViewing
{
	public class AB_Region : Control
	{

		public string ap_RegionName { get; set; }

		static AB_Region()
		{
		}

		public AB_Region()
		{
			this.SetResourceReference(StyleProperty, "AB_RegionDefaultStyle");

		}
	}
}
