using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Contains a collection of data source to entity property maps
    /// </summary>
    public class AB_DataMapsDictionary : Dictionary<string, AB_DataSourcePropertyReference>
    {
        private string _PrimaryTable;
        private string _EntityQualifier;
        private List<string> _DefaultDataCategories;

        public string ap_PrimaryTable
        {
            get
            {
                return _PrimaryTable;
            }
            set
            {
                _PrimaryTable = value;
            }
        }

        public string ap_EntityQualifier
        {
            get
            {
                return _EntityQualifier;
            }
            set
            {
                _EntityQualifier = value;
            }
        }

        public List<string> ap_DefaultDataCategories
        {
            get
            {
                return _DefaultDataCategories;
            }
            set
            {
                _DefaultDataCategories = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AB_DataMapsDictionary()
        {
            ap_PrimaryTable = null;
            ap_EntityQualifier = null;
            ap_DefaultDataCategories = new List<string>() { "*ALL" };
            
        }

        /// <summary>
        /// Sets the primary table and entity qualifier
        /// </summary>
        /// <param name="primaryTable"></param>
        /// <param name="entityQualifier"></param>
        public AB_DataMapsDictionary(string primaryTable, string entityQualifier)
        {
            
            ap_PrimaryTable = primaryTable;
            ap_EntityQualifier = entityQualifier;
            ap_DefaultDataCategories = new List<string>() { "*ALL" };
        }

        /// <summary>
        /// Adds a new data map entry for the character provided to the collection.
        /// </summary>
        /// <param name="databaseFieldName">The database field name</param>
        /// <param name="propertyMetadata">The metadata that describes the entity field</param>
        public AB_DataSourcePropertyReference am_AddDataMap(string databaseFieldName, AB_IPropertyMetadata propertyMetadata)
        {
            return am_AddDataMap(databaseFieldName, propertyMetadata, ap_PrimaryTable);
        }

        public AB_DataSourcePropertyReference am_AddDataMap(string databaseFieldName, AB_IPropertyMetadata propertyMetadata, string targetTable)
        {
            return am_AddDataMap(databaseFieldName, propertyMetadata, targetTable, ap_DefaultDataCategories, null, null, false, false, null, null, null, false);
        }

        public AB_DataSourcePropertyReference am_AddDataMap(string databaseFieldName, AB_IPropertyMetadata propertyMetadata, bool isVirtual)
        {
            string targetTable = ap_PrimaryTable;
            if (isVirtual)
                targetTable = null;

            return am_AddDataMap(databaseFieldName, propertyMetadata, targetTable, ap_DefaultDataCategories, null, null, false, false, null, null, null, false);
        }

        /// <summary>
        /// Adds a new data map entry to the collection
        /// </summary>
        /// <param name="databaseFieldName">The database field name</param>
        /// <param name="propertyMetadata">The metadata that describes the entity field</param>
        /// <param name="isVirtual">True means that this field is not part of the base table, for example in EntityFramework (default is false)</param>
        /// <param name="dataCategories">A list of categories to determine which objects or data services map the given field By default data maps are mapped to all categories. (default is null)</param>
        /// <param name="dbTrueEquivalent">Used in conjunction with entity data type Char means that string value entity fields that contain the DB True equivalent are set as True boolean fields. (default is null)</param>
        /// <param name="dbFalseEquivalent">Used in conjunction with entity data type Char means that string value entity fields that contain the DB False equivalent are set as False boolean fields. (default is null)</param>
        /// <param name="isIdentityField">True means that this field is an auto-incrementing identity field and therefore can't be updated by users. (default is false)</param>
        /// <param name="isComputedField">True means that this field is a computed column and therefore can't be updated by users. (default is false)</param>
        /// <param name="fieldAlias">An alias for this field, used in renaming issues etc (default is null)</param>
        /// <param name="convertToDBValueMethod">A delegate to a method that should be called before data is sent to the database for this field (default is null)</param>
        /// <param name="convertFromDBValueMethod">A delegate to a method that should be called before data is set to the business object for this field (default is null)</param>
        /// <param name="databaseFieldType">The data type of the database field as stored on file</param>
        /// <returns>The DataSourcePropertyReference object that was added to the collection, which will be null if an error occurred - e.g. if the database field name is already present</returns>
        public AB_DataSourcePropertyReference am_AddDataMap(
                string databaseFieldName, 
                AB_IPropertyMetadata propertyMetadata, 
                bool isVirtual = false, 
                List<string> dataCategories = null, 
                string dbTrueEquivalent = null, 
                string dbFalseEquivalent = null,
                bool isIdentityField = false,
                bool isComputedField = false,
                string fieldAlias = null,
                Func<object, object> convertToDBValueMethod = null ,
                Func<object, object> convertFromDBValueMethod = null,
                AB_EntityFieldType? databaseFieldType = null,
                bool excludeFromSelectFields = false)
        {
            // Check if key already exists 
            if (ContainsKey(databaseFieldName))
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, $"Key has already been added for this field. Key {databaseFieldName} property {propertyMetadata?.ap_PropertyInfo?.Name} will not be added to the colleciton.");
                return null;
            }

            if (dataCategories == null)
            {
                dataCategories = ap_DefaultDataCategories;
            }

            string targetTable = ap_PrimaryTable;
            if (isVirtual)
                targetTable = null;

            // Create object and add it to the collection
            AB_DataSourcePropertyReference propRef = new AB_DataSourcePropertyReference(databaseFieldName, propertyMetadata, dataCategories, targetTable, ap_EntityQualifier);
            propRef.ap_DbTrueEquivalent = dbTrueEquivalent;
            propRef.ap_DbFalseEquivalent = dbFalseEquivalent;
            propRef.ap_ConvertFromDBValueMethod = convertFromDBValueMethod;
            propRef.ap_ConvertToDBValueMethod = convertToDBValueMethod;
            propRef.ap_IsIdentityField = isIdentityField;
            propRef.ap_IsComputedColumn = isComputedField;
            propRef.ap_FieldAlias = fieldAlias;
            propRef.ap_ExcludeFromSelectFields = excludeFromSelectFields;

            if (databaseFieldType != null)
            {
                if (propRef.ap_EntityDataType == AB_EntityFieldType.DateTime && databaseFieldType == AB_EntityFieldType.Decimal)
                {
                    if (propRef.ap_ConvertFromDBValueMethod == null)
                    {
                        propRef.ap_ConvertFromDBValueMethod = AB_DataMapsConverters.ConvertFromDecimal8ToDateTime;
                    }
                    if (propRef.ap_ConvertToDBValueMethod == null)
                    {
                        propRef.ap_ConvertToDBValueMethod = AB_DataMapsConverters.ConvertFromDateTimeToDecimal8;
                    }
                }
                if (propRef.ap_EntityDataType == AB_EntityFieldType.Time && databaseFieldType == AB_EntityFieldType.Decimal)
                {
                    if (propRef.ap_ConvertFromDBValueMethod == null)
                    {
                        propRef.ap_ConvertFromDBValueMethod = AB_DataMapsConverters.ConvertFromDecimal6ToTimeSpan;
                    }
                    if (propRef.ap_ConvertToDBValueMethod == null)
                    {
                        propRef.ap_ConvertToDBValueMethod = AB_DataMapsConverters.ConvertFromTimeSpanToDecimal6;
                    }
                }
                propRef.ap_EntityDataType = databaseFieldType.Value;
            }

            Add(databaseFieldName, propRef);
            return propRef;
        }

        /// <summary>
        /// Adds a new data map entry to the collection
        /// </summary>
        /// <param name="databaseFieldName">The database field name</param>
        /// <param name="propertyMetadata">The metadata that describes the entity field</param>
        /// <param name="targetTable">The target table the field belongs to.</param>
        /// <param name="dataCategories">A list of categories to determine which objects or data services map the given field By default data maps are mapped to all categories. (default is null)</param>
        /// <param name="dbTrueEquivalent">Used in conjunction with entity data type Char means that string value entity fields that contain the DB True equivalent are set as True boolean fields. (default is null)</param>
        /// <param name="dbFalseEquivalent">Used in conjunction with entity data type Char means that string value entity fields that contain the DB False equivalent are set as False boolean fields. (default is null)</param>
        /// <param name="isIdentityField">True means that this field is an auto-incrementing identity field and therefore can't be updated by users. (default is false)</param>
        /// <param name="isComputedField">True means that this field is a computed column and therefore can't be updated by users. (default is false)</param>
        /// <param name="fieldAlias">An alias for this field, used in renaming issues etc (default is null)</param>
        /// <param name="convertToDbFormatMethod">Optional method to convert the field during CRUDF operations</param>
        /// <param name="convertFromDbFormatMethod">Optional method to convert the field during fetch operations</param>
        /// <returns>The DataSourcePropertyReference object that was added to the collection, which will be null if an error occurred - e.g. if the database field name is already present</returns>
        public AB_DataSourcePropertyReference am_AddDataMap(
                string databaseFieldName, 
                AB_IPropertyMetadata propertyMetadata, 
                string targetTable, 
                List<string> dataCategories = null,  
                string dbTrueEquivalent = null, 
                string dbFalseEquivalent = null,
                bool isIdentityField = false,
                bool isComputedField = false,
                string fieldAlias = null,
                AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate convertToDbFormatMethod = null ,
                AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate convertFromDbFormatMethod = null,
                bool excludeFromSelectFields = false)
        {
            if (targetTable != ap_PrimaryTable)
            {
                if (!databaseFieldName.Contains('.') && !String.IsNullOrEmpty(targetTable))
                {
                    databaseFieldName = $"{targetTable}.{databaseFieldName}";
                }
            }

            // Check if key already exists 
            if (ContainsKey(databaseFieldName))
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, $"Key has already been added for this field. Unable to add Key {databaseFieldName} for entity {propertyMetadata.ap_PropertyInfo.MemberType.ToString()}. The property will not be added to the collection.");
                return null;
            }

            if (dataCategories == null)
            {
                dataCategories = ap_DefaultDataCategories;
            }

            // Create object and add it to the collection
            AB_DataSourcePropertyReference propRef = new AB_DataSourcePropertyReference(databaseFieldName, propertyMetadata, dataCategories, targetTable, ap_EntityQualifier);
            propRef.ap_DbTrueEquivalent = dbTrueEquivalent;
            propRef.ap_DbFalseEquivalent = dbFalseEquivalent;
            propRef.ap_ConvertFromDbFormatDelegateVar = convertFromDbFormatMethod;
            propRef.ap_ConvertToDbFormastDelegateVar = convertToDbFormatMethod;
            propRef.ap_IsIdentityField = isIdentityField;
            propRef.ap_IsComputedColumn = isComputedField;
            propRef.ap_FieldAlias = fieldAlias;
            propRef.ap_ExcludeFromSelectFields = excludeFromSelectFields;
            Add(databaseFieldName, propRef);
            return propRef;
        }
        
        public AB_DataSourcePropertyReference am_AddDataMap(AB_DataSourcePropertyReference dataSourceProperty)
        {
            if (ContainsKey(dataSourceProperty.ap_DbName))
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, $"Key has already been added for this field. Unable to add Key {dataSourceProperty.ap_DbName} for entity {dataSourceProperty.EntityType.ToString()}. The property will not be added to the collection.");
            }
            else
            {
                Add(dataSourceProperty.ap_DbName, dataSourceProperty);
            }
            return dataSourceProperty;
        }

        public Dictionary<string, AB_DataSourcePropertyReference> am_ToDictionary()
        {
            return this;
        }
    }
}
