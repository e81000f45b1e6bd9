/*
 * Builds the column-to-property map for the job category table on top of the AB_DataMaps base.
 * Either constructor may be used, the second passing a qualifier to the base. am_LoadFieldMaps
 * first records the primary table, then builds a dictionary scoped to that table and the given
 * qualifier.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using System.Collections.Generic;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps
{
    public class JA_JobCategoryMaps : AB_DataMaps
    {

        #region ..  Constructors  ..  

        public JA_JobCategoryMaps()
            : base()
        {
        }

        public JA_JobCategoryMaps(string qualifier)
            : base(qualifier)
        {
        }

        #endregion ..  Constructors  ..  


        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set first, because the maps dictionary on the next line is built from
            // ap_PrimaryTable.
            this.ap_PrimaryTable = JA_JobCategoryEntity.JA_JobCategoryTableName;

            AB_DataMapsDictionary mapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);
            // Each string key is a column name paired with the entity's static property reference.
            // Ten columns are registered, including audit and soft-delete fields.
            mapsDictionary.am_AddDataMap("JobCategoryId", JA_JobCategoryDataEntity.JA_JobCategoryEntity.JobCategoryIdProperty);
            mapsDictionary.am_AddDataMap("Category", JA_JobCategoryDataEntity.JA_JobCategoryEntity.CategoryProperty);
            mapsDictionary.am_AddDataMap("Description", JA_JobCategoryDataEntity.JA_JobCategoryEntity.DescriptionProperty);
            mapsDictionary.am_AddDataMap("CreateDateTime", JA_JobCategoryDataEntity.JA_JobCategoryEntity.CreateDateTimeProperty);
            mapsDictionary.am_AddDataMap("CreateUser", JA_JobCategoryDataEntity.JA_JobCategoryEntity.CreateUserProperty);
            mapsDictionary.am_AddDataMap("LastChangeDateTime", JA_JobCategoryDataEntity.JA_JobCategoryEntity.LastChangeDateTimeProperty);
            mapsDictionary.am_AddDataMap("LastChangeUser", JA_JobCategoryDataEntity.JA_JobCategoryEntity.LastChangeUserProperty);
            mapsDictionary.am_AddDataMap("IsDeleted", JA_JobCategoryDataEntity.JA_JobCategoryEntity.IsDeletedProperty);
            mapsDictionary.am_AddDataMap("DeletedDateTime", JA_JobCategoryDataEntity.JA_JobCategoryEntity.DeletedDateTimeProperty);
            mapsDictionary.am_AddDataMap("DeletedUser", JA_JobCategoryDataEntity.JA_JobCategoryEntity.DeletedUserProperty);
            // Converts the builder into the plain dictionary keyed by column name that the
            // override must return.
            return mapsDictionary.am_ToDictionary();
        }
    }
}
