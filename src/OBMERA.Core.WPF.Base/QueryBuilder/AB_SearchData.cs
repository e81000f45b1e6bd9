/*
 * Container for a private list of filter rows and a private list of sort rows.
 */
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
	public class AB_SearchData
	{
		private List<AB_FilterEntity> ap_FilterEntities;
		private List<AB_SortEntity> ap_SortEntity;

		public AB_SearchData() { }
		
	}
}
