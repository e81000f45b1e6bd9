/*
 * Builds the mapping metadata that an AB_DataMaps base class uses for command bar element records.
 * am_LoadRelationshipMaps describes left outer joins from the primary table FWBE to FWBC and FWCP.
 * am_LoadFieldMaps pairs each database column with an entity property, a field type and a source
 * table. The field maps for FWBC and FWCP columns rely on those joins through the column pairs
 * named in the join conditions. am_LoadFieldMaps also sets the instance's ap_PrimaryTable before
 * building any reference, so calling it changes shared state on the object.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarElementsDataMaps
{
    #region class CommandBarElementsMaps
    /// <summary>
    /// Adds no state of its own: all behaviour comes from the two overrides, which build new
    /// dictionaries from fixed table and column names on every call.
    /// </summary>
    public class CommandBarElementsMaps : AB_DataMaps
    {
        #region Constructor

        #region Public

        /// <summary>
        /// Parameterless form; leaves the base class to set up without a qualifier.
        /// </summary>
        public CommandBarElementsMaps()
        {
        }
        /// <summary>
        /// Qualifier is passed unchanged to the AB_DataMaps constructor; am_LoadFieldMaps
        /// separately takes its own Qualifier argument for each field reference.
        /// </summary>
        public CommandBarElementsMaps(string Qualifier) : base(Qualifier)
        {
        }
        #endregion
        #endregion

        #region Override Methods


        #region Method to Build Realtionship Maps

        /// <summary>
        /// Returns a new dictionary keyed by the joined table's name, so lookups use "FWBC" or
        /// "FWCP". Dictionary.Add throws ArgumentException on a repeated key, so each table can
        /// have only one map here. To join a table twice, it needs a different key.
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<String, AB_RelationshipMap> l_RelMaps = new Dictionary<String, AB_RelationshipMap>();

            AB_RelationshipMap l_JoinMap;
           
            // FWBE is the left side of a left outer join, so an element row is kept even when no
            // FWBC row matches; in that case the FWBC fields mapped in am_LoadFieldMaps have no
            // matching row to read from.
            l_JoinMap = new AB_RelationshipMap("FWBE", "FWBC", JoinType.LeftOuter, true);
            // Matches the element's FWBESMNO column to FWBCNO, the same column am_LoadFieldMaps
            // maps to SubMenuPopupCommandBarNumberProperty. FWBCNM and FWBCDS therefore describe
            // the command bar that this number refers to.
            l_JoinMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBE", "FWBESMNO"), "=", new AB_QueryField("FWBC", "FWBCNO")));
            l_RelMaps.Add("FWBC", l_JoinMap);

            // Second join, also left outer from FWBE, so elements whose FWBECPID has no FWCP row
            // are still returned.
            l_JoinMap = new AB_RelationshipMap("FWBE", "FWCP", JoinType.LeftOuter, true);
            // FWBECPID is also mapped as ComponentIDProperty in am_LoadFieldMaps; the FWCP name,
            // reference name and description fields depend on this condition.
            l_JoinMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBE", "FWBECPID"), "=", new AB_QueryField("FWCP", "FWCPID")));
            l_RelMaps.Add("FWCP", l_JoinMap);

            return l_RelMaps;
        }

        #endregion

        #region Method to Load Field Maps

        /// <summary>
        /// Builds a new dictionary on each call, keyed by each reference's ap_DbName. Every
        /// reference gets the same one-item list { "*ALL" } and the same Qualifier. If two
        /// references report the same ap_DbName, Dictionary.Add throws ArgumentException and the
        /// method returns nothing.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> l_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must come before the first reference is built, because the FWBE fields below pass
            // ap_PrimaryTable as their table argument when they are constructed. If this
            // assignment moved later, those references would receive whatever value the field held
            // before.
            ap_PrimaryTable = "FWBE";
            // Argument order used throughout: column name, entity property, field type, the "*ALL"
            // list, table, qualifier.
            var l_DbField = new AB_DataSourcePropertyReference("FWBEBCNO", AB_CommandBarElementEntity.CommandBarNumberProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // The key comes from the reference's own ap_DbName rather than the literal column
            // string, so the key always matches the name the reference reports.
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBETYPE", AB_CommandBarElementEntity.ElementTypeProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBESQNO", AB_CommandBarElementEntity.SequenceNumberProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRTP", AB_CommandBarElementEntity.ReferenceTypeProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECREX", AB_CommandBarElementEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBERFNO", AB_CommandBarElementEntity.ReferenceNumberProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECMID", AB_CommandBarElementEntity.CommandIDProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // The component ID column doubles as the FWCP join column in am_LoadRelationshipMaps.
            l_DbField = new AB_DataSourcePropertyReference("FWBECPID", AB_CommandBarElementEntity.ComponentIDProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // The submenu command bar number column doubles as the FWBC join column.
            l_DbField = new AB_DataSourcePropertyReference("FWBESMNO", AB_CommandBarElementEntity.SubMenuPopupCommandBarNumberProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // Boolean fields set the text that the reference pairs with true and false. They are
            // set on the same object that is then added, so the dictionary entry carries these
            // values.
            l_DbField = new AB_DataSourcePropertyReference("FWBECHCK", AB_CommandBarElementEntity.CheckbuttonProperty, AB_EntityFieldType.BooleanType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Only these strings are named as the true and false equivalents; the other two
            // boolean fields use the same pair.
            l_DbField.ap_DbTrueEquivalent = "TRUE";
            l_DbField.ap_DbFalseEquivalent = "FALSE";
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECHGP", AB_CommandBarElementEntity.CheckGroupProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // Same boolean pattern as FWBECHCK: BooleanType with the same true and false strings.
            l_DbField = new AB_DataSourcePropertyReference("FWBESHIM", AB_CommandBarElementEntity.ShowImageProperty, AB_EntityFieldType.BooleanType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_DbField.ap_DbTrueEquivalent = "TRUE";
            l_DbField.ap_DbFalseEquivalent = "FALSE";
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // Same boolean pattern again; a new boolean column needs both equivalents set the same
            // way.
            l_DbField = new AB_DataSourcePropertyReference("FWBESHTX", AB_CommandBarElementEntity.ShowTextProperty, AB_EntityFieldType.BooleanType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_DbField.ap_DbTrueEquivalent = "TRUE";
            l_DbField.ap_DbFalseEquivalent = "FALSE";
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // The three selection-count fields are mapped as plain strings, not booleans, so no
            // true or false equivalents are set for them.
            l_DbField = new AB_DataSourcePropertyReference("FWBE0SLT", AB_CommandBarElementEntity.ZeroItemsSelectedProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBE1SLT", AB_CommandBarElementEntity.OneItemSelectedProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEMSLT", AB_CommandBarElementEntity.MultipleItemsSelectedProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEOPEN", AB_CommandBarElementEntity.OpenStateProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBENEW", AB_CommandBarElementEntity.NewStateProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBESYFL", AB_CommandBarElementEntity.SystemFlagProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACFL", AB_CommandBarElementEntity.ActiveFlagProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // Dates and times are mapped as IntType, not as a date type; any conversion to a date
            // happens outside these maps. Each audit group (active change, create, last change)
            // has the same six columns: date, time, user, system user, job and job number.
            l_DbField = new AB_DataSourcePropertyReference("FWBEACDT", AB_CommandBarElementEntity.ActiveChangeDateProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACTM", AB_CommandBarElementEntity.ActiveChangeTimeProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACUS", AB_CommandBarElementEntity.ActiveChangeUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACSU", AB_CommandBarElementEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACJB", AB_CommandBarElementEntity.ActiveChangeJobProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBEACJN", AB_CommandBarElementEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // The create group follows the same six-column layout as the active-change group.
            l_DbField = new AB_DataSourcePropertyReference("FWBECRDT", AB_CommandBarElementEntity.CreateDateProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRTM", AB_CommandBarElementEntity.CreateTimeProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRUS", AB_CommandBarElementEntity.CreateUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRSU", AB_CommandBarElementEntity.CreateSystemUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRJB", AB_CommandBarElementEntity.CreateJobProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECRJN", AB_CommandBarElementEntity.CreateJobNumberProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            // The last-change group completes the 38 FWBE columns mapped before the joined tables.
            l_DbField = new AB_DataSourcePropertyReference("FWBELCDT", AB_CommandBarElementEntity.LastChangeDateProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBELCTM", AB_CommandBarElementEntity.LastChangeTimeProperty, AB_EntityFieldType.IntType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBELCUS", AB_CommandBarElementEntity.LastChangeUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBELCSU", AB_CommandBarElementEntity.LastChangeSystemUserProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBELCJB", AB_CommandBarElementEntity.LastChangeJobProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBELCJN", AB_CommandBarElementEntity.LastChangeJobNumberProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // Uses the literal "FWBC" instead of ap_PrimaryTable. The table name matches the key
            // and join target in am_LoadRelationshipMaps, and these columns can only come through
            // that join.
            l_DbField = new AB_DataSourcePropertyReference("FWBCNM", AB_CommandBarElementEntity.SubMenuCommandBarNameProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, "FWBC", Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBCDS", AB_CommandBarElementEntity.SubMenuCommandBarDescriptionProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, "FWBC", Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // FWCP columns are reached through the FWBECPID = FWCPID join; all three are strings.
            l_DbField = new AB_DataSourcePropertyReference("FWCPRFNM", AB_CommandBarElementEntity.ComponentReferenceNameProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, "FWCP", Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWCPNM", AB_CommandBarElementEntity.ComponentNameProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, "FWCP", Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWCPDS", AB_CommandBarElementEntity.ComponentDescriptionProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, "FWCP", Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // These pass null as the table, and no relationship map in this class names a table
            // for them, so they are not tied to FWBE or to either joined table here.
            l_DbField = new AB_DataSourcePropertyReference("FWCMNM", AB_CommandBarElementEntity.CommandNameProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, null, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWCMDS", AB_CommandBarElementEntity.CommanddescriptionProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, null, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // Although their names begin with FWBE, these two also pass null rather than
            // ap_PrimaryTable as the table, so they are not treated as primary-table columns here.
            l_DbField = new AB_DataSourcePropertyReference("FWBETRFLV", AB_CommandBarElementEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, null, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);
            l_DbField = new AB_DataSourcePropertyReference("FWBECMRFV", AB_CommandBarElementEntity.ElementProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, null, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // Returns to ap_PrimaryTable. Its place after the null-table fields has no effect on
            // lookup, because the dictionary is read by key.
            l_DbField = new AB_DataSourcePropertyReference("FWBEDISP", AB_CommandBarElementEntity.DisplayStateProperty, AB_EntityFieldType.StringType, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_FieldMaps.Add(l_DbField.ap_DbName, l_DbField);

            // By this point 48 references have been added: 39 from FWBE, 2 from FWBC, 3 from FWCP
            // and 4 with a null table.
            return l_FieldMaps;
        }

        #endregion

        #endregion
    }
    #endregion
}
