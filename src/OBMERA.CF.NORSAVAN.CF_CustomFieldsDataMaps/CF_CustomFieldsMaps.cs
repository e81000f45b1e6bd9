/*
 * Maps the CF_CustomFields table onto CF_CustomFieldsEntity for the base data-mapping class.
 * am_LoadFieldMaps sets the primary table name and pairs seventeen string keys with the entity's
 * static property references. am_LoadRelationshipMaps returns a relationship dictionary built only
 * from that table name.
 */
using System.Collections.Generic;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps
{
    public class CF_CustomFieldsMaps : AB_DataMaps
    {
        /// <summary>
        /// Single source for the table name, which am_LoadFieldMaps copies into ap_PrimaryTable.
        /// </summary>
        private const string CF_CustomFieldsTableName = "CF_CustomFields";

        public CF_CustomFieldsMaps() : base() { }

        /// <summary>
        /// The qualifier goes to the base constructor; am_LoadFieldMaps receives its own qualifier
        /// and forwards it to the dictionary.
        /// </summary>
        public CF_CustomFieldsMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // No relationships are added. ap_PrimaryTable is assigned here only in
            // am_LoadFieldMaps, so this depends on that call having run first or on the base
            // having set the table name.
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Assigned before the dictionary is created because the dictionary is constructed with
            // the table name.
            ap_PrimaryTable = CF_CustomFieldsTableName;
            AB_DataMapsDictionary fieldsDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Each key matches the entity property name without its Property suffix; an entity
            // property with no line here stays out of the returned map.
            fieldsDictionary.am_AddDataMap("CustomFieldId", CF_CustomFieldsEntity.CustomFieldIdProperty);
            fieldsDictionary.am_AddDataMap("ReferenceNamespace", CF_CustomFieldsEntity.ReferenceNamespaceProperty);
            fieldsDictionary.am_AddDataMap("FieldName", CF_CustomFieldsEntity.FieldNameProperty);
            fieldsDictionary.am_AddDataMap("FieldLabel", CF_CustomFieldsEntity.FieldLabelProperty);
            fieldsDictionary.am_AddDataMap("Description", CF_CustomFieldsEntity.DescriptionProperty);
            fieldsDictionary.am_AddDataMap("HelpText", CF_CustomFieldsEntity.HelpTextProperty);
            fieldsDictionary.am_AddDataMap("DataType", CF_CustomFieldsEntity.DataTypeProperty);
            fieldsDictionary.am_AddDataMap("Length", CF_CustomFieldsEntity.LengthProperty);
            fieldsDictionary.am_AddDataMap("Decimals", CF_CustomFieldsEntity.DecimalsProperty);
            fieldsDictionary.am_AddDataMap("Sequence", CF_CustomFieldsEntity.SequenceProperty);
            fieldsDictionary.am_AddDataMap("CreateDateTime", CF_CustomFieldsEntity.CreateDateTimeProperty);
            fieldsDictionary.am_AddDataMap("CreateUser", CF_CustomFieldsEntity.CreateUserProperty);
            fieldsDictionary.am_AddDataMap("LastChangeDateTime", CF_CustomFieldsEntity.LastChangeDateTimeProperty);
            fieldsDictionary.am_AddDataMap("LastChangeUser", CF_CustomFieldsEntity.LastChangeUserProperty);
            fieldsDictionary.am_AddDataMap("IsDeleted", CF_CustomFieldsEntity.IsDeletedProperty);
            fieldsDictionary.am_AddDataMap("DeletedDateTime", CF_CustomFieldsEntity.DeletedDateTimeProperty);
            fieldsDictionary.am_AddDataMap("DeletedUser", CF_CustomFieldsEntity.DeletedUserProperty);

            return fieldsDictionary.am_ToDictionary();
        }
    }
}
