/*
 * Maps the JA_JobPost table to job post entity properties and pulls display columns from two
 * joined tables. am_LoadRelationshipMaps joins JA_Job on JobId and JA_JobPostLocation on
 * JobPostLocationId. Besides the post's own columns, am_LoadFieldMaps adds the job's Title and
 * Description and the location's Location and LocationAddress. ap_PrimaryTable is set only in
 * am_LoadFieldMaps here, and the relationship dictionary is built on it, so the field maps must
 * load first.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using System.Collections.Generic;

namespace OBMERA.JA.NORSAVAN.JA_JobPostDataMaps
{
    public class JA_JobPostMaps : AB_DataMaps
    {
        private const string JA_JobPostTableName = "JA_JobPost";
        /// <summary>
        /// Named both in the JobId join and as the source table of the job title and description
        /// mappings.
        /// </summary>
        private const string JA_JobTableName = "JA_Job";
        private const string JA_JobPostLocationTableName = "JA_JobPostLocation";
        
        public JA_JobPostMaps()
        {
        }

        public JA_JobPostMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            AB_RelationshipMapsDictionary currentRelationshipMaps = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);


            // Relationship
            currentRelationshipMaps.am_AddRelationshipMap(JA_JobTableName).am_JoinWhere("JobId", "JobId", "=");
            // The second join is on the location key. Each table name here is the same constant
            // later passed as the third argument of the matching custom mapping.
            currentRelationshipMaps.am_AddRelationshipMap(JA_JobPostLocationTableName).am_JoinWhere("JobPostLocationId", "JobPostLocationId", "=");

            return currentRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            this.ap_PrimaryTable = JA_JobPostTableName;
            
            AB_DataMapsDictionary thisMapDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // MappingType.Db
            thisMapDictionary.am_AddDataMap("JobPostId", JA_JobPostEntity.JobPostIdProperty);
            // JobId and JobPostLocationId are ordinary post columns, and they are also the keys
            // the two joins match on.
            thisMapDictionary.am_AddDataMap("JobId", JA_JobPostEntity.JobIdProperty);
            thisMapDictionary.am_AddDataMap("JobPostLocationId", JA_JobPostEntity.JobPostLocationIdProperty);
            thisMapDictionary.am_AddDataMap("InternalPostDateTime", JA_JobPostEntity.InternalPostDateTimeProperty);
            thisMapDictionary.am_AddDataMap("ExternalPostDateTime", JA_JobPostEntity.ExternalPostDateTimeProperty);
            thisMapDictionary.am_AddDataMap("PostEndDateTime", JA_JobPostEntity.PostEndDateTimeProperty);
            thisMapDictionary.am_AddDataMap("CreateDateTime", JA_JobPostEntity.CreateDateTimeProperty);
            thisMapDictionary.am_AddDataMap("CreateUser", JA_JobPostEntity.CreateUserProperty);
            thisMapDictionary.am_AddDataMap("LastChangeDateTime", JA_JobPostEntity.LastChangeDateTimeProperty);
            thisMapDictionary.am_AddDataMap("LastChangeUser", JA_JobPostEntity.LastChangeUserProperty);
            thisMapDictionary.am_AddDataMap("IsDeleted", JA_JobPostEntity.IsDeletedProperty);
            thisMapDictionary.am_AddDataMap("DeletedDateTime", JA_JobPostEntity.DeletedDateTimeProperty);
            thisMapDictionary.am_AddDataMap("DeletedUser", JA_JobPostEntity.DeletedUserProperty);

            // MappingType.Custom
            thisMapDictionary.am_AddDataMap(string.Format("{0}.{1}", JA_JobTableName, "Title"), JA_JobPostEntity.JobTitleProperty, JA_JobTableName);
            // Custom entries are keyed by a table-qualified name built with string.Format. Here
            // "{0}.{1}" with JA_Job and Description gives "JA_Job.Description", and the third
            // argument names the joined table the value comes from.
            thisMapDictionary.am_AddDataMap(string.Format("{0}.{1}", JA_JobTableName, "Description"), JA_JobPostEntity.JobDescriptionProperty, JA_JobTableName);
            thisMapDictionary.am_AddDataMap(string.Format("{0}.{1}", JA_JobPostLocationTableName, "Location"), JA_JobPostEntity.LocationProperty, JA_JobPostLocationTableName);
            // This gives the key "JA_JobPostLocation.LocationAddress". It is read through the
            // JobPostLocationId join.
            thisMapDictionary.am_AddDataMap(string.Format("{0}.{1}", JA_JobPostLocationTableName, "LocationAddress"), JA_JobPostEntity.LocationAddressProperty, JA_JobPostLocationTableName);

            return thisMapDictionary.am_ToDictionary();
        }
    }
}
