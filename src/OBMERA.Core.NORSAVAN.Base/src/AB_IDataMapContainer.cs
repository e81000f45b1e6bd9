using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.DataController;


namespace OBMERA.Core.NORSAVAN.Base
{
	// These classes are to be used by the developer to create any XML map files
	// It is irrelavant to the XML map templates, the xsl, AB_DynamicDataMapConverter
	// or any intermediary.  All he names must match any other data source whether the 
	// names you want in your assembly are DALTAVO or MsSql or some other DB, they all
	// must have the same names

	#region data maps
	public interface AB_IDataMapContainer
	{
		Dictionary<string, AB_DataSourcePropertyReference> ap_FieldMaps { get; set; }

		List<AB_DataMaps> ap_MergedDataMaps { get; set; }

		string ap_PrimaryTable { get; set; }

		Dictionary<string, AB_RelationshipMap> ap_RelationshipMaps { get; set; }

		List<AB_SqlChildRelationshipInfo> ap_ChildRelationships { get; set; }

		bool ap_TableSupportsNullValues { get; set; }

		string ap_AliasedTable { get; set; }

	}
	#endregion
}
