using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryDataMaps
{
    /// <summary>
    /// This class creates the data maps for the Query table and its related fields.  
    /// This allows the program to transpose data from a storage medium to/from in-memory objects.  
    /// The program does this via a call to <see cref="AB_DataMaps.am_LoadRelationshipMaps()">AB_DataMaps.am_LoadRelationshipMaps()</see> and 
    /// <see cref="AB_DataMaps.am_LoadFieldMaps">AB_DataMaps.am_LoadFieldMaps()</see>.
    /// </summary>
    public class QueryMaps : AB_DataMaps
	{
        /// <summary>
        /// Creates the data maps for a Query.
        /// </summary>
        public QueryMaps()
            : base()
        {

        }

        /// <summary>
        /// You can pass a value to the constructor from your derived class to use as a qualifier to load the field maps into.
        /// </summary>
        /// <param name="qualifier">The qualifier to load the field maps into.</param>
        public QueryMaps(string qualifier) : 
			base(qualifier)
		{

		}

        
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> map = new Dictionary<string, AB_RelationshipMap>();
			
			AB_RelationshipMap rm = new AB_RelationshipMap( ap_PrimaryTable,  "FWUS", JoinType.Inner, true);
rm.ap_JoinConditions.Add( new AB_JoinCondition(  new AB_QueryField(ap_PrimaryTable, "FWQUUSID"), "=", new AB_QueryField("FWUS", "FWUSID")));
map.Add("FWUS", rm);
rm = new AB_RelationshipMap( ap_PrimaryTable,  "FWSY", JoinType.Inner, true);
rm.ap_JoinConditions.Add( new AB_JoinCondition(  new AB_QueryField(ap_PrimaryTable, "FWQYSYNO"), "=", new AB_QueryField("FWSY", "FWSYNO")));
map.Add("FWSY", rm);
rm = new AB_RelationshipMap( ap_PrimaryTable,  "FWMD", JoinType.Inner, true);
rm.ap_JoinConditions.Add( new AB_JoinCondition(  new AB_QueryField(ap_PrimaryTable, "FWQYMDNO"), "=", new AB_QueryField("FWMD", "FWMDNO")));
map.Add("FWMD", rm);

			return map;
        }

        /// <summary>
        /// Loads the fieldmaps for the Query table.
        /// Also contains the fields of the related tables that should be loaded.
        /// </summary>
        /// <param name="qualifier">You can pass a qualifier to load only a certain group of fields into the fieldmaps.</param>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = "FWQY";
			var map = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            map.am_AddDataMap("FWQYID", (AB_IPropertyMetadata)AB_QueryEntity.QueryIDProperty); 
map.am_AddDataMap("FWQYNM", (AB_IPropertyMetadata)AB_QueryEntity.NameProperty); 
map.am_AddDataMap("FWQYDS", (AB_IPropertyMetadata)AB_QueryEntity.DescriptionProperty); 
map.am_AddDataMap("FWQYSYNO", (AB_IPropertyMetadata)AB_QueryEntity.SystemNumberProperty); 
map.am_AddDataMap("FWQYMDNO", (AB_IPropertyMetadata)AB_QueryEntity.ModuleNumberProperty); 
map.am_AddDataMap("FWQYTYPE", (AB_IPropertyMetadata)AB_QueryEntity.TypeProperty); 
map.am_AddDataMap("FWQUUSID", (AB_IPropertyMetadata)AB_QueryEntity.UserIDProperty); 
var FWQYLKUS_datamap = map.am_AddDataMap("FWQYLKUS", (AB_IPropertyMetadata)AB_QueryEntity.LockedtoUserProperty); FWQYLKUS_datamap.ap_DbTrueEquivalent = "Y"; FWQYLKUS_datamap.ap_DbFalseEquivalent = "N"; 
map.am_AddDataMap("FWQYLRUS", (AB_IPropertyMetadata)AB_QueryEntity.LastRunUserProperty); 
map.am_AddDataMap("FWQYLRDT", (AB_IPropertyMetadata)AB_QueryEntity.LastRunDatetimeProperty); 
map.am_AddDataMap("FWQYTE", (AB_IPropertyMetadata)AB_QueryEntity.TimeExecutedProperty); 
map.am_AddDataMap("FWQYCRUS", (AB_IPropertyMetadata)AB_QueryEntity.CreateUserProperty); 
map.am_AddDataMap("FWQYCRDT", (AB_IPropertyMetadata)AB_QueryEntity.CreateDateTimeProperty); 
map.am_AddDataMap("FWQYLCUS", (AB_IPropertyMetadata)AB_QueryEntity.LastChangeUserProperty); 
map.am_AddDataMap("FWQYLCDT", (AB_IPropertyMetadata)AB_QueryEntity.LastChangeDateProperty); 
var FWQYDST_datamap = map.am_AddDataMap("FWQYDST", (AB_IPropertyMetadata)AB_QueryEntity.IsDistinctProperty); FWQYDST_datamap.ap_DbTrueEquivalent = "Y"; FWQYDST_datamap.ap_DbFalseEquivalent = "N"; 
map.am_AddDataMap("FWUSUS", (AB_IPropertyMetadata)AB_QueryEntity.UserNameProperty, "FWUS"); 
map.am_AddDataMap("FWSYNM", (AB_IPropertyMetadata)AB_QueryEntity.SystemNameProperty, "FWSY"); 
map.am_AddDataMap("FWSYDS", (AB_IPropertyMetadata)AB_QueryEntity.SystemDescriptionProperty, "FWSY"); 
map.am_AddDataMap("FWMDNM", (AB_IPropertyMetadata)AB_QueryEntity.ModuleNameProperty, "FWMD"); 
map.am_AddDataMap("FWMDDS", (AB_IPropertyMetadata)AB_QueryEntity.ModuleDescriptionProperty, "FWMD"); 
			return map.am_ToDictionary();
        }
        
	}
}
