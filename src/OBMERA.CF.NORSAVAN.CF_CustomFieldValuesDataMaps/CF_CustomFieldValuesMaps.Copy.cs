/*
 * Describes how custom field value records map to storage: their own columns come from the values
 * table, and a label and a sequence come from the custom fields table through an inner join on
 * field name and reference namespace. am_LoadFieldMaps assigns ap_PrimaryTable, which
 * am_LoadRelationshipMaps reads, so the field maps must be loaded before the relationship maps.
 */
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataMaps
{
    public partial class CF_CustomFieldValuesMaps : AB_DataMaps
    {
        public CF_CustomFieldValuesMaps() : base() { }
        public CF_CustomFieldValuesMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary is keyed from ap_PrimaryTable, which am_LoadFieldMaps sets; if this
            // runs first it gets whatever the base class holds.
            AB_RelationshipMapsDictionary relationshipMapsDictionary = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Because the join is inner, a value row with no custom field row of the same field
            // name and namespace drops out of results. Each condition compares the same property
            // name on both tables.
            relationshipMapsDictionary.am_AddRelationshipMap(CF_CustomFieldsTableName, JoinType.Inner, false)
                .am_JoinWhere(CF_CustomFieldValuesEntity.FieldNamePropertyName, CF_CustomFieldValuesEntity.FieldNamePropertyName, "=")
                .am_JoinWhere(CF_CustomFieldValuesEntity.ReferenceNamespacePropertyName, CF_CustomFieldValuesEntity.ReferenceNamespacePropertyName, "=");

            return relationshipMapsDictionary;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This is set before the dictionary is built so that unqualified maps belong to the
            // values table.
            ap_PrimaryTable = CF_CustomFieldValuesTableName;
            AB_DataMapsDictionary fieldMapDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.ReferenceNamespacePropertyName, CF_CustomFieldValuesEntity.ReferenceNamespaceProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.ReferenceKeyPropertyName, CF_CustomFieldValuesEntity.ReferenceKeyProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.FieldNamePropertyName, CF_CustomFieldValuesEntity.FieldNameProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.ValuePropertyName, CF_CustomFieldValuesEntity.ValueProperty);

            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.CreateDateTimePropertyName, CF_CustomFieldValuesEntity.CreateDateTimeProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.CreateUserPropertyName, CF_CustomFieldValuesEntity.CreateUserProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.LastChangeDateTimePropertyName, CF_CustomFieldValuesEntity.LastChangeDateTimeProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.LastChangeUserPropertyName, CF_CustomFieldValuesEntity.LastChangeUserProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.IsDeletedPropertyName, CF_CustomFieldValuesEntity.IsDeletedProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.DeletedDateTimePropertyName, CF_CustomFieldValuesEntity.DeletedDateTimeProperty);
            fieldMapDictionary.am_AddDataMap(CF_CustomFieldValuesEntity.DeletedUserPropertyName, CF_CustomFieldValuesEntity.DeletedUserProperty);

            // The third argument draws these two columns from the joined custom fields table, so
            // they depend on the join in am_LoadRelationshipMaps. Their keys are literal strings
            // rather than entity name constants.
            fieldMapDictionary.am_AddDataMap("FieldLabel", CF_CustomFieldValuesEntity.FieldLabelProperty, CF_CustomFieldsTableName);
            fieldMapDictionary.am_AddDataMap("Sequence", CF_CustomFieldValuesEntity.SequenceProperty, CF_CustomFieldsTableName);

            return fieldMapDictionary.am_ToDictionary();
        }
    }
}
