/*
 * Supplies data maps for query results: no relationship maps, and field maps built from the
 * primary table with the caller's qualifier.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.QueryResultsDataMaps
{
	public class QueryResultsMaps : AB_DataMaps
	{
		public QueryResultsMaps() { }
		public QueryResultsMaps(string qualifier) : base(qualifier) { }

		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// Each call returns a new, empty dictionary.
			var relationshipMaps = new Dictionary<string, AB_RelationshipMap>();

			return relationshipMaps;
		}

		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
		{
			// Set before the builder call so the builder receives this value, not an earlier one.
			ap_PrimaryTable = "";
			return new AB_DataMapsDictionary(ap_PrimaryTable, qualifier).am_ToDictionary();
		}

	}
}
