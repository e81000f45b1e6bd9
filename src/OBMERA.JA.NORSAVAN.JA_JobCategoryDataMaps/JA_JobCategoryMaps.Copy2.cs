/*
 * Maps the JA_JobCategory table to job category entity properties for the data layer.
 * am_LoadFieldMaps sets ap_PrimaryTable and registers ten columns, each under its column name.
 * am_LoadRelationshipMaps builds a relationship set on ap_PrimaryTable and adds no joins to it. In
 * this class that property is assigned only inside am_LoadFieldMaps, so loading relationship maps
 * first would use whatever value it held before.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using System.Collections.Generic;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps
{
    public class JA_JobCategoryMaps : AB_DataMaps
    {
        /// <summary>
        /// The table name is set as the primary table when field maps load. It is then also the
        /// base of the relationship dictionary.
        /// </summary>
        private const string JA_JobCategoryTableName = "JA_JobCategory";
        
        public JA_JobCategoryMaps()
        {
        }

        /// <summary>
        /// The qualifier goes to the base constructor. am_LoadFieldMaps still receives its own
        /// qualifier argument, which is passed to the map builder.
        /// </summary>
        public JA_JobCategoryMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            AB_RelationshipMapsDictionary currentRelationshipMaps = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);

            return currentRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            this.ap_PrimaryTable = JA_JobCategoryTableName;
            
            AB_DataMapsDictionary thisMapDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // MappingType.Db
            thisMapDictionary.am_AddDataMap("JobCategoryId", JA_JobCategoryEntity.JobCategoryIdProperty);
            // Each entry pairs a JA_JobCategory column name with the static property descriptor of
            // the entity that holds its value. No table argument is passed for any column in this
            // list.
            thisMapDictionary.am_AddDataMap("Category", JA_JobCategoryEntity.CategoryProperty);
            thisMapDictionary.am_AddDataMap("Description", JA_JobCategoryEntity.DescriptionProperty);
            thisMapDictionary.am_AddDataMap("CreateDateTime", JA_JobCategoryEntity.CreateDateTimeProperty);
            thisMapDictionary.am_AddDataMap("CreateUser", JA_JobCategoryEntity.CreateUserProperty);
            thisMapDictionary.am_AddDataMap("LastChangeDateTime", JA_JobCategoryEntity.LastChangeDateTimeProperty);
            thisMapDictionary.am_AddDataMap("LastChangeUser", JA_JobCategoryEntity.LastChangeUserProperty);
            thisMapDictionary.am_AddDataMap("IsDeleted", JA_JobCategoryEntity.IsDeletedProperty);
            thisMapDictionary.am_AddDataMap("DeletedDateTime", JA_JobCategoryEntity.DeletedDateTimeProperty);
            thisMapDictionary.am_AddDataMap("DeletedUser", JA_JobCategoryEntity.DeletedUserProperty);

            return thisMapDictionary.am_ToDictionary();
        }
    }
}
