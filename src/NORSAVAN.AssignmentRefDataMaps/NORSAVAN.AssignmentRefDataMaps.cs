/*
 * Describes how an assignment reference entity is read from and written to its tables.
 * am_LoadRelationshipMaps declares one inner join from FWBR to FWBC. am_LoadFieldMaps pairs FWBR,
 * FWBC and two unqualified columns with AssignmentRefEntity property descriptors and field types.
 * The FWBC fields use the same table name that keys the relationship, and the join condition uses
 * FWBRBCNO, which is also mapped as a field. am_LoadFieldMaps also sets the inherited
 * ap_PrimaryTable, which every FWBR field reference reads when it is built.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefDataEntity;
using System.Collections.Generic;

namespace NORSAVAN.AssignmentRefDataMaps
{
    /// <summary>
    /// Supplies the relationship and field maps to AB_DataMaps through the two overrides, and
    /// declares no fields of its own.
    /// </summary>
    public class AssignmentRefMaps : AB_DataMaps
    {
        /// <summary>
        /// Both constructors pass straight through to the base; this class never reads the
        /// Qualifier given here, and instead takes a Qualifier argument in am_LoadFieldMaps.
        /// </summary>
        public AssignmentRefMaps() : base() { }
        public AssignmentRefMaps(string Qualifier) : base(Qualifier) { }
        /// <summary>
        /// Returns a new dictionary on each call, keyed by the joined table name; here the only
        /// entry is "FWBC".
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // FWBR is joined to FWBC with an inner join, so a FWBR row with no matching FWBC row
            // is dropped from any query that applies this join.
            var RelationshipMap = new AB_RelationshipMap("FWBR", "FWBC", JoinType.InnerJoin, true);
            // The join condition is FWBR.FWBRBCNO = FWBC.FWBCNO; FWBRBCNO is the column mapped
            // below to CommandBarNumberProperty, so each FWBR row is linked to the FWBC row whose
            // FWBCNO equals it.
            RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBR", "FWBRBCNO"), "=", new AB_QueryField("FWBC", "FWBCNO")));
            // The key repeats the target table name "FWBC" given to the map; Dictionary.Add throws
            // ArgumentException if the same key is added twice.
            RelationshipMaps.Add("FWBC",RelationshipMap);

            return RelationshipMaps;
        }
        /// <summary>
        /// Builds a fresh map on each call, from each reference's ap_DbName to that reference;
        /// every reference gets the same "*ALL" list and the caller's Qualifier, while the table
        /// argument varies: ap_PrimaryTable for FWBR columns, the literal "FWBC" for joined ones,
        /// and null for the two in the last region.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {

            Dictionary<string, AB_DataSourcePropertyReference> FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // This must come before the first reference below, because each constructor call reads
            // ap_PrimaryTable as an argument at that moment; moved later, those references would
            // receive the property's previous value instead of "FWBR". Calling this method
            // therefore also changes inherited state as a side effect.
            ap_PrimaryTable = "FWBR";

            // Each pair of lines builds one reference and adds it under its ap_DbName; the
            // variable is reused, but Add stores each object before the variable points at the
            // next one, so later assignments leave earlier entries untouched. A duplicate
            // ap_DbName makes Add throw and stops the build.
            AB_DataSourcePropertyReference FieldInMap = new AB_DataSourcePropertyReference("FWBRTYPE", AssignmentRefEntity.ReferenceTypeProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRTPEX", AssignmentRefEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRRFNO", AssignmentRefEntity.ReferenceNumberProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            // FWBRBCNO is mapped as an integer field here and is also the join column in
            // am_LoadRelationshipMaps.
            FieldInMap = new AB_DataSourcePropertyReference("FWBRBCNO", AssignmentRefEntity.CommandBarNumberProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRSQNO", AssignmentRefEntity.SequenceNumberProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            // This BoolField is given "Y" and "N" as its database true and false equivalents; the
            // four enable flags below use the same pair, while the system and active flags that
            // follow are CharFields and get no such pair.
            FieldInMap = new AB_DataSourcePropertyReference("FWBRRPFL", AssignmentRefEntity.CommandBarReplaceFlagProperty, AB_EntityFieldType.BoolField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldInMap.ap_DbTrueEquivalent = "Y";
            FieldInMap.ap_DbFalseEquivalent = "N";
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRSYFL", AssignmentRefEntity.SystemFlagProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACFL", AssignmentRefEntity.ActiveFlagProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            // In the active-change, create and last-change groups, the date and time columns are
            // IntFields, while the user, system user, job and job number columns of each group are
            // CharFields.
            FieldInMap = new AB_DataSourcePropertyReference("FWBRACDT", AssignmentRefEntity.ActiveChangeDateProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACTM", AssignmentRefEntity.ActiveChangeTimeProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACUS", AssignmentRefEntity.ActiveChangeUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACSU", AssignmentRefEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACJB", AssignmentRefEntity.ActiveChangeJobProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRACJN", AssignmentRefEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRDT", AssignmentRefEntity.CreateDateProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRTM", AssignmentRefEntity.CreateTimeProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRUS", AssignmentRefEntity.CreateUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRSU", AssignmentRefEntity.CreateSystemUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRJB", AssignmentRefEntity.CreateJobProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRCRJN", AssignmentRefEntity.CreateJobNumberProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCDT", AssignmentRefEntity.LastChangeDateProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCTM", AssignmentRefEntity.LastChangeTimeProperty, AB_EntityFieldType.IntField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCUS", AssignmentRefEntity.LastChangeUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCSU", AssignmentRefEntity.LastChangeSystemUserProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCJB", AssignmentRefEntity.LastChangeJobProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLCJN", AssignmentRefEntity.LastChangeJobNumberProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);        
            
            // These three columns take "FWBC" as their table rather than ap_PrimaryTable, matching
            // the table joined in am_LoadRelationshipMaps.
            FieldInMap = new AB_DataSourcePropertyReference("FWBCTYPE", AssignmentRefEntity.CommandBarTypeProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, "FWBC", Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBCNM", AssignmentRefEntity.CommandBarNameProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, "FWBC", Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBCDS", AssignmentRefEntity.CommandBarDescriptionProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, "FWBC", Qualifier);
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            // The enable flags follow the same Y/N pattern as FWBRRPFL, with the false equivalent
            // set first; the order of the two assignments has no effect, since each sets a
            // different property.
            FieldInMap = new AB_DataSourcePropertyReference("FWBRLWIN", AssignmentRefEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.BoolField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldInMap.ap_DbFalseEquivalent = "N";
            FieldInMap.ap_DbTrueEquivalent = "Y";
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRLWEB", AssignmentRefEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.BoolField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldInMap.ap_DbFalseEquivalent = "N";
            FieldInMap.ap_DbTrueEquivalent = "Y";
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRWPF", AssignmentRefEntity.EnableForWPFProperty, AB_EntityFieldType.BoolField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldInMap.ap_DbFalseEquivalent = "N";
            FieldInMap.ap_DbTrueEquivalent = "Y";
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            FieldInMap = new AB_DataSourcePropertyReference("FWBRSILV", AssignmentRefEntity.EnableForSilverlightProperty, AB_EntityFieldType.BoolField, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldInMap.ap_DbFalseEquivalent = "N";
            FieldInMap.ap_DbTrueEquivalent = "Y";
            FieldMaps.Add(FieldInMap.ap_DbName, FieldInMap);

            #region Fields From Other Tables
            // These two references take null as their table, unlike every other reference here,
            // and no relationship in am_LoadRelationshipMaps names a table for FWSYNM or FWSYDS.
            AB_DataSourcePropertyReference FieldInMapFromOtherTable = new AB_DataSourcePropertyReference("FWSYNM", AssignmentRefEntity.ReferenceNameProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, null, Qualifier);
            FieldMaps.Add(FieldInMapFromOtherTable.ap_DbName, FieldInMapFromOtherTable);

            FieldInMapFromOtherTable = new AB_DataSourcePropertyReference("FWSYDS", AssignmentRefEntity.ReferenceDescriptionProperty, AB_EntityFieldType.CharField, new List<string>() { "*ALL" }, null, Qualifier);
            FieldMaps.Add(FieldInMapFromOtherTable.ap_DbName, FieldInMapFromOtherTable);
            #endregion

            // The returned map holds one entry per reference built above, since each Add either
            // succeeds or throws.
            return FieldMaps;
        }
    }
}
