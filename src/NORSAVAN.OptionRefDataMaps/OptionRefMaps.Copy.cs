/*
 * Describes how option-reference rows are read: which database columns map to which entity
 * properties, and how the reference table joins its option-group table. am_LoadRelationshipMaps
 * builds a single inner-join relationship that matches the group table's FWOGID to the reference
 * table's FWOROGID. am_LoadFieldMaps sets the inherited ap_PrimaryTable as a side effect. It then
 * returns twenty column references keyed by ap_DbName: sixteen on the reference table and four on
 * the group table. The four group columns name OptionGroupTableName as their table, so they only
 * make sense alongside the join returned by the relationship map.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionRefDataMaps
{
    /// <summary>
    /// Implements the two map-building overrides declared by AB_DataMaps for option-reference data.
    /// </summary>
    public class OptionRefMaps : AB_DataMaps
    {
        public OptionRefMaps()
        {
        }

        /// <summary>
        /// The qualifier goes only to the base constructor; am_LoadFieldMaps receives its own
        /// Qualifier argument and stamps that one on every field reference.
        /// </summary>
        public OptionRefMaps(string Qualifier)
            : base(Qualifier)
        {
        }

        /// <summary>
        /// Builds a new dictionary on each call, keyed by the name of the joined table, with
        /// exactly one entry.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> ll_RelationshipMap = new Dictionary<string, AB_RelationshipMap>();
            // An INNER join means a reference row whose group id has no matching group row is left
            // out of joined results.
            AB_RelationshipMap lj_RelationshipMap = new AB_RelationshipMap(OptionRefTableName,
                OptionGroupTableName, JoinType.INNER, true);
            // The join matches the group key to the reference table's group id column, which is
            // also mapped below as OptionGroupIDProperty.
            lj_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(
                new AB_QueryField(OptionGroupTableName, "FWOGID"), "=",
                new AB_QueryField(OptionRefTableName, "FWOROGID")));
            // Keyed by the target table name, so adding a second relationship to the same table
            // here would throw ArgumentException.
            ll_RelationshipMap.Add(OptionGroupTableName, lj_RelationshipMap);
            return ll_RelationshipMap;
        }

        /// <summary>
        /// Returns a new dictionary each call, keyed by each reference's ap_DbName, with every
        /// field marked for "*ALL".
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<String, AB_DataSourcePropertyReference> fieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must run before the references below, because the sixteen reference-table fields
            // pass ap_PrimaryTable as their table; the assignment also remains on the instance
            // after the method returns.
            ap_PrimaryTable = OptionRefTableName;
            // Option Ref Fields
            AB_DataSourcePropertyReference fieldMap = new AB_DataSourcePropertyReference("FWORRFTY",
               AB_OptionRefEntity.ReferenceTypeProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" },
               ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException on a duplicate key, so every column name in
            // this method must stay distinct.
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORRFEX", AB_OptionRefEntity.ReferenceExtensionProperty,
                AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            // The reference id and the group id are typed Int; the other identifying columns are
            // Char.
            fieldMap = new AB_DataSourcePropertyReference("FWORRFID", AB_OptionRefEntity.ReferenceKeyProperty,
                AB_EntityFieldType.Int, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWOROGID", AB_OptionRefEntity.OptionGroupIDProperty,
                AB_EntityFieldType.Int, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            // Creation audit columns: the date is typed Date and the time is typed DateTime, while
            // job, job number, system user and user are Char.
            fieldMap = new AB_DataSourcePropertyReference("FWORCRDT", AB_OptionRefEntity.CreateDateProperty,
                AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORCRJB", AB_OptionRefEntity.CreateJobProperty,
                AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORCRJN", AB_OptionRefEntity.CreateJobNumberProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORCRSU", AB_OptionRefEntity.CreateSystemUserProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORCRTM", AB_OptionRefEntity.CreateTimeProperty,
                AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORCRUS", AB_OptionRefEntity.CreateUserProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            // Last-changed audit columns use the same pattern of types as the creation columns
            // above.
            fieldMap = new AB_DataSourcePropertyReference("FWORLCDT", AB_OptionRefEntity.LastChangedDateProperty,
                AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORLCJB", AB_OptionRefEntity.LastChangedJobProperty,
                AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORLCJN", AB_OptionRefEntity.LastChnagedJobNumberProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORLCSU", AB_OptionRefEntity.LastChangedSystemUserProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORLCTM", AB_OptionRefEntity.LastChangedTimeProperty,
                AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWORLCUS", AB_OptionRefEntity.LastChangedUserProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);

            // Option group mapping
            fieldMap = new AB_DataSourcePropertyReference("FWOGNM", AB_OptionRefEntity.OptionGroupNameProperty,
                AB_EntityFieldType.Char, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWOGDS", AB_OptionRefEntity.OptionGroupDescriptionProperty,
                AB_EntityFieldType.Char, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            // The display sequence is typed Int and comes from the group table, not from the
            // reference row.
            fieldMap = new AB_DataSourcePropertyReference("FWOGSQNO", AB_OptionRefEntity.DisplaySequenceProperty,
                AB_EntityFieldType.Int, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            fieldMap = new AB_DataSourcePropertyReference("FWOGIMNM", AB_OptionTabEntity.ImageNameProperty,
                AB_EntityFieldType.Char, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            fieldMaps.Add(fieldMap.ap_DbName, fieldMap);
            // Twenty entries in total: sixteen from the reference table and four from the group
            // table.
            return fieldMaps;
        }
    }
}
