/*
 * Supplies the data maps for query group entities: no relationship maps, and field maps that tie
 * two columns of the FWQG table to the query condition ID and query group ID properties.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryGroupDataMaps
{
    public class QueryGroupMaps : AB_DataMaps
    {
        #region **** constructors ****
        public QueryGroupMaps() : base() { }
        public QueryGroupMaps(string qualifier) : base(qualifier) { }
        #endregion
        #region **** property maps and data source references ****
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // This dictionary is returned empty, so query groups declare no relationships.
            Dictionary<string, AB_RelationshipMap> R = new Dictionary<string, AB_RelationshipMap>();

            
            return R;
        }
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set before building the dictionary, because the next line passes this table name to
            // it.
            this.ap_PrimaryTable = "FWQG";
            AB_DataMapsDictionary fieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // map data source properties to property maps
            fieldMaps.am_AddDataMap("FWQGQCID", AB_QueryGroupEntity.QueryConditionIDProperty);
            fieldMaps.am_AddDataMap("FWQGID", AB_QueryGroupEntity.QueryGroupIDProperty);
            return fieldMaps.am_ToDictionary();
        }
        #endregion
    }
}
