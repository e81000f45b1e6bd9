/*
 * Builds the map between columns of the custom fields table and the property references of
 * CF_CustomFieldsEntity. am_LoadFieldMaps sets the primary table, registers each column against
 * its entity property in a maps dictionary made for that table and the given qualifier, and
 * returns the result as a plain dictionary.
 */
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps
{
    public class CF_CustomFieldsMaps : AB_DataMaps
    {
    
        #region constructors
        public CF_CustomFieldsMaps() : base()
        {
        }

        /// <summary>
        /// The qualifier is only forwarded to the base constructor.
        /// </summary>
        public CF_CustomFieldsMaps(string qualifier) : base(qualifier)
        {
        }
        #endregion

        #region dataMapsMethods
        /// <summary>
        /// Return the fieldpropertyreference to database mapping dictionary
        /// </summary>
        /// <param name="qualifier">The qualifier name as per connection string</param>
        /// <returns>dictionary of field property name, dbmapping details</returns>
        public override
        System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>
        am_LoadFieldMaps(string qualifier)
        {
            // This must come first, because the next line reads ap_PrimaryTable to build the
            // dictionary. Each call also overwrites this instance state.
            ap_PrimaryTable = CF_CustomFieldsTableName;

            // The dictionary uses the qualifier passed to this method, not necessarily the one
            // given to the constructor.
            AB_DataMapsDictionary mapsDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            
            // Each call pairs a name string with the matching static property reference. In every
            // pair the string equals the property name without its Property suffix.
            mapsDictionary.am_AddDataMap("CustomFieldId", CF_CustomFieldsEntity.CustomFieldIdProperty);
            
            mapsDictionary.am_AddDataMap("ReferenceNamespace", CF_CustomFieldsEntity.ReferenceNamespaceProperty);
            
            mapsDictionary.am_AddDataMap("FieldName", CF_CustomFieldsEntity.FieldNameProperty);
            
            mapsDictionary.am_AddDataMap("FieldLabel", CF_CustomFieldsEntity.FieldLabelProperty);
            
            mapsDictionary.am_AddDataMap("Description", CF_CustomFieldsEntity.DescriptionProperty);
            
            mapsDictionary.am_AddDataMap("HelpText", CF_CustomFieldsEntity.HelpTextProperty);
            
            mapsDictionary.am_AddDataMap("DataType", CF_CustomFieldsEntity.DataTypeProperty);
            
            mapsDictionary.am_AddDataMap("Length", CF_CustomFieldsEntity.LengthProperty);
            
            mapsDictionary.am_AddDataMap("Decimals", CF_CustomFieldsEntity.DecimalsProperty);
            
            mapsDictionary.am_AddDataMap("Sequence", CF_CustomFieldsEntity.SequenceProperty);
            
            // The create, last-change and delete columns are mapped the same way as the data
            // columns. Nothing here sets their values.
            mapsDictionary.am_AddDataMap("CreateDateTime", CF_CustomFieldsEntity.CreateDateTimeProperty);
            
            mapsDictionary.am_AddDataMap("CreateUser", CF_CustomFieldsEntity.CreateUserProperty);
            
            mapsDictionary.am_AddDataMap("LastChangeDateTime", CF_CustomFieldsEntity.LastChangeDateTimeProperty);
            
            mapsDictionary.am_AddDataMap("LastChangeUser", CF_CustomFieldsEntity.LastChangeUserProperty);
            
            mapsDictionary.am_AddDataMap("IsDeleted", CF_CustomFieldsEntity.IsDeletedProperty);
            
            mapsDictionary.am_AddDataMap("DeletedDateTime", CF_CustomFieldsEntity.DeletedDateTimeProperty);
            
            mapsDictionary.am_AddDataMap("DeletedUser", CF_CustomFieldsEntity.DeletedUserProperty);
            
            // Seventeen maps are added before the conversion to a dictionary.
            return mapsDictionary.am_ToDictionary();
        }
        #endregion
        
    }
}
