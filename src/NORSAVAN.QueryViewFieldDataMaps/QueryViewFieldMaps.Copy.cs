/*
 * Maps the columns of the FWQF table to the properties of AB_QueryViewFieldEntity, with no
 * relationships to other entities. The optional qualifier goes to the base constructor and to the
 * dictionary that builds the field maps. am_LoadFieldMaps sets ap_PrimaryTable before it builds
 * the maps, so that property reflects the last load.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.QueryViewFieldDataMaps
{
    public class QueryViewFieldMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
    {
        public QueryViewFieldMaps()
            :base()
        {
        }
        public QueryViewFieldMaps(String qualifier)
            : base (qualifier)
        {
        }
        /// <summary>
        /// Sets up relationship to other entities, should the entity require this
        /// </summary>
        public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new empty dictionary is returned on each call, so the entity declares no
            // relationship maps.
            return new Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap>();
        }
        /// <returns>Dictionary of the fields in the Entity</returns>
        public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps(String qualifier)
        {
            // The table name must be set before the dictionary is created, because the constructor
            // reads ap_PrimaryTable.
            ap_PrimaryTable = "FWQF";
            OBMERA.Core.NORSAVAN.Base.AB_DataMapsDictionary sv_DataMap = new OBMERA.Core.NORSAVAN.Base.AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            // Each call pairs a column name, which keeps the FWQF prefix, with one entity
            // property, for thirteen mappings in all.
            sv_DataMap.am_AddDataMap("FWQFID", AB_QueryViewFieldEntity.QueryFieldIDProperty);
            sv_DataMap.am_AddDataMap("FWQFQYID", AB_QueryViewFieldEntity.QueryIDProperty);
            sv_DataMap.am_AddDataMap("FWQFDS", AB_QueryViewFieldEntity.DisplaySequenceProperty);
            sv_DataMap.am_AddDataMap("FWQFFN", AB_QueryViewFieldEntity.FieldNameProperty);
            sv_DataMap.am_AddDataMap("FWQFWD", AB_QueryViewFieldEntity.WidthProperty);
            sv_DataMap.am_AddDataMap("FWQFSD", AB_QueryViewFieldEntity.SortDirectionProperty);
            sv_DataMap.am_AddDataMap("FWQFPOS", AB_QueryViewFieldEntity.SortPositionProperty);
            sv_DataMap.am_AddDataMap("FWQFMDNO", AB_QueryViewFieldEntity.ModuleNumberProperty);
            sv_DataMap.am_AddDataMap("FWQFCRUS", AB_QueryViewFieldEntity.CreateUserProperty);
            sv_DataMap.am_AddDataMap("FWQFCRDT", AB_QueryViewFieldEntity.CreateDateProperty);
            sv_DataMap.am_AddDataMap("FWQFLCUS", AB_QueryViewFieldEntity.LastChangeUserProperty);
            sv_DataMap.am_AddDataMap("FWQFLCDT", AB_QueryViewFieldEntity.LastChangedTimeProperty);
            sv_DataMap.am_AddDataMap("FWQFCHN", AB_QueryViewFieldEntity.ModuleChainProperty);
            
            // The built mappings are handed back as a plain dictionary.
            return sv_DataMap.am_ToDictionary();
        }
    }
}
