/*
 * Tells the framework which database table and columns store a job category. am_LoadFieldMaps sets
 * ap_PrimaryTable and pairs each column name with the entity property it fills.
 * am_LoadRelationshipMaps builds its dictionary from that same ap_PrimaryTable. In this class the
 * table name is assigned only inside am_LoadFieldMaps, so the relationship map reads whatever
 * value that call left behind.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps
{
    public class JA_JobCategoryMaps : AB_DataMaps
    {
	/// <summary>
	/// Table name that am_LoadFieldMaps copies into ap_PrimaryTable; both the field maps and the
	/// relationship maps are keyed on it.
	/// </summary>
	private const string JA_JobCategoryTableName = "JA_JobCategory";
    public JA_JobCategoryMaps() : base()
    {
	}

    /// <summary>
    /// The qualifier goes straight to the base constructor; am_LoadFieldMaps receives a qualifier
    /// of its own as a parameter.
    /// </summary>
    public JA_JobCategoryMaps(string qualifier) : base(qualifier)
        {
        }

        #region Relationship Maps
        /// <summary>
        /// Builds all relationship maps with default DataSource relationhips configurations
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // No relationship entries are added, so the returned dictionary is built only from the
            // primary table name.
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }
        #endregion

        #region Field maps
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Assigned before the dictionary is created because the AB_DataMapsDictionary
            // constructor takes the table name.
            ap_PrimaryTable = JA_JobCategoryTableName;
            AB_DataMapsDictionary _DataMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            // Each call pairs a column name string with the matching entity property's metadata;
            // ten columns are mapped, covering the key, the two text fields, the audit fields and
            // the soft-delete fields.
            _DataMaps.am_AddDataMap("JobCategoryId", JA_JobCategoryEntity.JobCategoryIdProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("Category", JA_JobCategoryEntity.CategoryProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("Description", JA_JobCategoryEntity.DescriptionProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("CreateDateTime", JA_JobCategoryEntity.CreateDateTimeProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("CreateUser", JA_JobCategoryEntity.CreateUserProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("LastChangeDateTime", JA_JobCategoryEntity.LastChangeDateTimeProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("LastChangeUser", JA_JobCategoryEntity.LastChangeUserProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("IsDeleted", JA_JobCategoryEntity.IsDeletedProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("DeletedDateTime", JA_JobCategoryEntity.DeletedDateTimeProperty as AB_IPropertyMetadata);
            _DataMaps.am_AddDataMap("DeletedUser", JA_JobCategoryEntity.DeletedUserProperty as AB_IPropertyMetadata);
            
            // Converts the builder into the plain dictionary that the override must return.
            return _DataMaps.am_ToDictionary();
        }
        #endregion
    }
}
