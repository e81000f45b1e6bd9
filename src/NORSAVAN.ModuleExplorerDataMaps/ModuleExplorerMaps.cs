/*
 * Describes to the data framework how the module explorer entity is stored. am_LoadFieldMaps pairs
 * each entity property with a column, a field type and a table. am_LoadRelationshipMaps states how
 * the child table FWCX is joined to the primary table FWME. Columns from both tables go into one
 * field dictionary. The FWCX field maps name the same table that the relationship dictionary uses
 * as its key and join target. Both methods build new dictionaries on each call, and the only state
 * they leave behind is the ap_PrimaryTable value set during field loading.
 */
using System;

using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleExplorerDataMaps
{
    public class ModuleExplorerMaps : AB_DataMaps
    {

        #region Entity Property to Database Map Collection

        /// <summary>
        /// Populates the maps collection for entity property to database object name map
        /// </summary>
        /// <param name="Qualifier"></param>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        {
            // A new dictionary is built on every call, keyed by each map's ap_DbName.
            // Dictionary.Add throws ArgumentException when two maps share a name, so each column
            // can appear only once.
            Dictionary<string, AB_DataSourcePropertyReference> Maps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must be set before any map is built, because every constructor below reads
            // ap_PrimaryTable as an argument at the moment it is called. Moving this line lower
            // would give those maps whatever table value the property held before.
            ap_PrimaryTable = "FWME";

            // PK(s)
            AB_DataSourcePropertyReference Map;
            // The two key columns, module number and command ID, are the same pair the FWCX join
            // matches on in am_LoadRelationshipMaps. Every map in this method passes a one-item
            // list holding "*ALL" and hands the caller's Qualifier through unchanged.
            Map = new AB_DataSourcePropertyReference("FWMEMDNO", AB_ModuleExplorerEntity.ModuleNumberProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECMID", AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);

            // Name, description and the three component columns are plain character fields.
            // ExplorerComponent, ExplorerBarComponent and ContentWindowComponent are the values
            // the view model reads and overwrites when it decides which detail fields to show.
            Map = new AB_DataSourcePropertyReference("FWMENM", AB_ModuleExplorerEntity.ModuleExplorerNameProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEDS", AB_ModuleExplorerEntity.ModuleExplorerDescriptionProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECM", AB_ModuleExplorerEntity.ExplorerComponentProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEBCM", AB_ModuleExplorerEntity.ExplorerBarComponentProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECWCM", AB_ModuleExplorerEntity.ContentWindowComponentProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEWMNM", AB_ModuleExplorerEntity.WAMNameProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEWRNM", AB_ModuleExplorerEntity.WebroutineNameProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            // Boolean properties are given their database equivalents, "Y" for true and "N" for
            // false. These are set on the map after it is constructed and before it is added, so
            // the stored entry carries them. The next line repeats this for AllowPositionTo.
            Map = new AB_DataSourcePropertyReference("FWMEFLTR", AB_ModuleExplorerEntity.AllowFilterProperty, AB_EntityFieldType.Bool, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Map.ap_DbTrueEquivalent = "Y"; Map.ap_DbFalseEquivalent = "N"; Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEPOSN", AB_ModuleExplorerEntity.AllowPositionToProperty, AB_EntityFieldType.Bool, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Map.ap_DbTrueEquivalent = "Y"; Map.ap_DbFalseEquivalent = "N"; Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMESRHD", AB_ModuleExplorerEntity.SearchDefaultProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMESYFL", AB_ModuleExplorerEntity.SystemFlagProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACFL", AB_ModuleExplorerEntity.ActiveFlagProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            // The audit columns for active state, creation and last change all follow one pattern.
            // Date and time are Number fields, and user, system user, job and job number are
            // character fields, all on the primary table.
            Map = new AB_DataSourcePropertyReference("FWMEACDT", AB_ModuleExplorerEntity.ActiveChangeDateProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACTM", AB_ModuleExplorerEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACUS", AB_ModuleExplorerEntity.ActiveChangeUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACSU", AB_ModuleExplorerEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACJB", AB_ModuleExplorerEntity.ActiveChangeJobProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMEACJN", AB_ModuleExplorerEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRDT", AB_ModuleExplorerEntity.CreateDateProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRTM", AB_ModuleExplorerEntity.CreateTimeProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRUS", AB_ModuleExplorerEntity.CreateUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRSU", AB_ModuleExplorerEntity.CreateSystemUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRJB", AB_ModuleExplorerEntity.CreateJobProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMECRJN", AB_ModuleExplorerEntity.CreateJobNumberProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCDT", AB_ModuleExplorerEntity.LastChangeDateProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCTM", AB_ModuleExplorerEntity.LastChangeTimeProperty, AB_EntityFieldType.Number, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCUS", AB_ModuleExplorerEntity.LastChangeUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCSU", AB_ModuleExplorerEntity.LastChangeSystemUserProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCJB", AB_ModuleExplorerEntity.LastChangeJobProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            Map = new AB_DataSourcePropertyReference("FWMELCJN", AB_ModuleExplorerEntity.LastChangeJobNumberProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier); Maps.Add(Map.ap_DbName, Map);
            // Unlike every other column mapped above, this map passes null instead of
            // ap_PrimaryTable as its table name.
            Map = new AB_DataSourcePropertyReference("FWMETRFLV", AB_ModuleExplorerEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, null, Qualifier); Maps.Add(Map.ap_DbName, Map);
            
            // child table properties
            Map = new AB_DataSourcePropertyReference("FWCXPATH", AB_ModuleExplorerEntity.PathProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, "FWCX", Qualifier); Maps.Add(Map.ap_DbName, Map);
            // Both child columns, this one and FWCXPATH above, name FWCX as their table. That is
            // the same name used as the key and join target in am_LoadRelationshipMaps.
            Map = new AB_DataSourcePropertyReference("FWCXCMD", AB_ModuleExplorerEntity.ModuleExplorerExtensionProperty, AB_EntityFieldType.CharString, new List<String>() { "*ALL" }, "FWCX", Qualifier); Maps.Add(Map.ap_DbName, Map);
            return Maps;
        }

        #endregion

        #region Relationships / Join Conditions

        /// <summary>
        /// Populates the maps collection for relationship (outer join) conditions
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Built new on each call and keyed by the child table name, which matches the table
            // passed to the two FWCX field maps.
            Dictionary<String, AB_RelationshipMap> Maps = new Dictionary<string, AB_RelationshipMap>();

            // Child Tables
            AB_RelationshipMap Map = new AB_RelationshipMap("FWME", "FWCX", JoinType.LeftJoin, true);
            // The join needs both conditions: an FWCX row matches an FWME row only when module
            // number and command ID are each equal, the same pair mapped as keys in
            // am_LoadFieldMaps. Because it is declared as a left join, an FWME row with no
            // matching FWCX row is still returned, with empty FWCX columns.
            Map.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWME", "FWMEMDNO"), "=", new AB_QueryField("FWCX", "FWCXMDNO")));
            Map.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWME", "FWMECMID"), "=", new AB_QueryField("FWCX", "FWCXCMID")));
            Maps.Add("FWCX", Map);

            return Maps;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Both constructors only forward to the matching base constructor, the second passing the
        /// qualifier along; the class adds no state of its own.
        /// </summary>
        public ModuleExplorerMaps() : base() { }
        public ModuleExplorerMaps(string Qualifier) : base(Qualifier) { }

        #endregion
    }
}
