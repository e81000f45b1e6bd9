/*
 * Describes how group-option records are read from three tables. The group-option table is the
 * primary source, inner-joined to the option-group table and to the option table.
 * am_LoadRelationshipMaps returns the two join definitions keyed by joined table name.
 * am_LoadFieldMaps returns column-to-entity-property references keyed by database name, each
 * tagged with its source table. The table named on each joined column is the same name used as a
 * key in the relationship map, and am_LoadFieldMaps also sets the inherited ap_PrimaryTable as a
 * side effect.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.GroupOptionDataMaps;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.GroupOptionDataMaps
{
    /// <summary>
    /// Overrides the two loader hooks of AB_DataMaps and declares no fields of its own; all shared
    /// state lives in the base class.
    /// </summary>
    public class GroupOptionMaps : AB_DataMaps
    {
        /// <summary>
        /// Leaves all initialization to the parameterless AB_DataMaps constructor.
        /// </summary>
        public GroupOptionMaps() { }

        /// <summary>
        /// The qualifier goes to the base constructor; am_LoadFieldMaps takes its own Qualifier
        /// argument and hands that one to each reference rather than reading a stored value.
        /// </summary>
        public GroupOptionMaps( string Qualifier )
            : base( Qualifier ) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A fresh dictionary is built on every call, so callers never share one instance; keys
            // are the names of the joined tables.
            var MyMap = new Dictionary<string, AB_RelationshipMap>();

            // Joins from the group-option table to the option-group table as an inner join.
            AB_RelationshipMap OptionGroupJoinMap = new AB_RelationshipMap( GroupOptionTableName, OptionGroupTableName, JoinType.InnerJoin, true );
            // Matches the option group's FWOGID to the group-option column FWGROGID, the same
            // column am_LoadFieldMaps maps to OptionGroupIDProperty.
            OptionGroupJoinMap.ap_JoinConditions.Add( new AB_JoinCondition( new AB_QueryField( OptionGroupTableName, "FWOGID" ), "=", new AB_QueryField( GroupOptionTableName, "FWGROGID" ) ) );
            // Dictionary.Add throws ArgumentException on a repeated key, so each joined table can
            // be registered only once here.
            MyMap.Add( OptionGroupTableName, OptionGroupJoinMap );


            // Second inner join, again starting from the group-option table, this time to the
            // option table.
            AB_RelationshipMap OptionJoinMap = new AB_RelationshipMap( GroupOptionTableName, OptionTableName, JoinType.InnerJoin, true );
            // Matches the option's FWOPID to the group-option column FWGROPID, which
            // am_LoadFieldMaps maps to OptionIDProperty.
            OptionJoinMap.ap_JoinConditions.Add( new AB_JoinCondition( new AB_QueryField( OptionTableName, "FWOPID" ), "=", new AB_QueryField( GroupOptionTableName, "FWGROPID" ) ) );
            MyMap.Add( OptionTableName, OptionJoinMap );

            return MyMap;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps( String Qualifier )
        {
            var MyMap = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must run before the references below, since every group-option column passes
            // ap_PrimaryTable as its table; moved later, those references would get whatever value
            // the property held before.
            ap_PrimaryTable = GroupOptionTableName;

            // This constructor overload takes no AB_EntityFieldType and is used for columns with
            // no explicit type; every column in this method gets the same "*ALL" list.
            AB_DataSourcePropertyReference map = new AB_DataSourcePropertyReference( "FWGROGID", AB_GroupOptionEntity.OptionGroupIDProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            // Keyed by the reference's ap_DbName; a repeated name makes Add throw and aborts the
            // whole load.
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGROPID", AB_GroupOptionEntity.OptionIDProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRDSPSQ", AB_GroupOptionEntity.DisplaySequenceProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // Creation date and time are separate columns, FWGRCRDT typed Date and FWGRCRTM typed
            // Time; the last-changed pair follows the same split.
            map = new AB_DataSourcePropertyReference( "FWGRCRDT", AB_GroupOptionEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRCRJB", AB_GroupOptionEntity.CreateJobProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRCRJN", AB_GroupOptionEntity.CreateJobNumberProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRCRSU", AB_GroupOptionEntity.CreateSystemUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRCRTM", AB_GroupOptionEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRCRUS", AB_GroupOptionEntity.CreateUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // Last-changed audit columns mirror the creation ones: date typed Date, time typed
            // Time, the rest untyped.
            map = new AB_DataSourcePropertyReference( "FWGRLCDT", AB_GroupOptionEntity.LastChangedDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRLCJB", AB_GroupOptionEntity.LastChangedJobProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRLCJN", AB_GroupOptionEntity.LastChnagedJobNumberProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRLCSU", AB_GroupOptionEntity.LastChangedSystemUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRLCTM", AB_GroupOptionEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWGRLCUS", AB_GroupOptionEntity.LastChangedUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // UPDATE_IDENT is read from the primary table like the audit columns and maps to
            // FieldupdateaccessidentifierProperty.
            map = new AB_DataSourcePropertyReference( "UPDATE_IDENT", AB_GroupOptionEntity.FieldupdateaccessidentifierProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // From here on columns come from joined tables, so the table argument is
            // OptionGroupTableName, matching the key added in am_LoadRelationshipMaps.
            map = new AB_DataSourcePropertyReference( "FWOGNM", AB_GroupOptionEntity.OptionGroupNameProperty, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOGDS", AB_GroupOptionEntity.OptionGroupDescriptionProperty, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // FWOGTYPE is the only option-group column given an explicit type, Number.
            map = new AB_DataSourcePropertyReference( "FWOGTYPE", AB_GroupOptionEntity.OptionTypeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // Option-table columns start here; each passes OptionTableName, the other join key,
            // and all are typed Number except FWOPCPID.
            map = new AB_DataSourcePropertyReference( "FWOPNM", AB_GroupOptionEntity.NameLabelProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPDS", AB_GroupOptionEntity.DescriptionHintProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPOSPV", AB_GroupOptionEntity.OptionScopeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPVSPV", AB_GroupOptionEntity.ValueSaveLocationProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPOLPV", AB_GroupOptionEntity.OptionLocationProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPOVPV", AB_GroupOptionEntity.OptionVisualizationProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPODPV", AB_GroupOptionEntity.OptionDataTypeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPOTPV", AB_GroupOptionEntity.OptionValueTypeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPMNVL", AB_GroupOptionEntity.MinValueProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPMXVL", AB_GroupOptionEntity.MaxValueProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPDTVL", AB_GroupOptionEntity.DefaultValueProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPTG", AB_GroupOptionEntity.OptionTagProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            map = new AB_DataSourcePropertyReference( "FWOPCPNM", AB_GroupOptionEntity.ComponentNameProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // The single column typed SignedIntegerNumber.
            map = new AB_DataSourcePropertyReference( "FWOPCPID", AB_GroupOptionEntity.ComponentIDProperty, AB_EntityFieldType.SignedIntegerNumber, new List<string>() { "*ALL" }, OptionTableName, Qualifier );
            MyMap.Add( map.ap_DbName, map );

            // With no repeated names the result holds 33 entries: 16 from the group-option table,
            // 3 from the option-group table and 14 from the option table.
            return MyMap;
        }

    }
}
