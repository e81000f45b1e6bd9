/*
 * Maps the JA_Job table to job entity properties and joins JA_JobCategory so a job also carries
 * that table's Category column. am_LoadFieldMaps sets ap_PrimaryTable to JA_Job, registers its own
 * columns, and adds Category as a foreign-entity property read from JA_JobCategory.
 * am_LoadRelationshipMaps supplies the matching join on JobCategoryId. The relationship dictionary
 * is built on ap_PrimaryTable, which this class assigns only in am_LoadFieldMaps, so field maps
 * need loading first for the join to start from JA_Job.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using System.Collections.Generic;

namespace OBMERA.JA.NORSAVAN.JA_JobDataMaps
{
    public class JA_JobMaps : AB_DataMaps
    {
        private const string JA_JobTableName = "JA_Job";
        /// <summary>
        /// Used both as the joined table in am_LoadRelationshipMaps and as the source table of the
        /// Category mapping. Because both use this constant, the two cannot drift apart.
        /// </summary>
        private const string JA_JobCategoryTableName = "JA_JobCategory";
        
        public JA_JobMaps()
        {
        }

        public JA_JobMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Built on ap_PrimaryTable, which is only JA_Job once am_LoadFieldMaps has run. The
            // single relationship added below links JA_JobCategory where the JobCategoryId columns
            // on both sides are equal.
            AB_RelationshipMapsDictionary currentRelationshipMaps = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);


            // Relationship
            currentRelationshipMaps.am_AddRelationshipMap(JA_JobCategoryTableName).am_JoinWhere("JobCategoryId", "JobCategoryId", "=");

            return currentRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Assigned before the builder is created, so the builder and any later relationship
            // loading both see JA_Job as the primary table.
            this.ap_PrimaryTable = JA_JobTableName;
            
            AB_DataMapsDictionary thisMapDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // MappingType.Db
            thisMapDictionary.am_AddDataMap("JobId", JA_JobEntity.JobIdProperty);
            // JobCategoryId is a plain column of the job and also the key the JA_JobCategory join
            // matches on.
            thisMapDictionary.am_AddDataMap("JobCategoryId", JA_JobEntity.JobCategoryIdProperty);
            thisMapDictionary.am_AddDataMap("Title", JA_JobEntity.TitleProperty);
            thisMapDictionary.am_AddDataMap("Description", JA_JobEntity.DescriptionProperty);
            thisMapDictionary.am_AddDataMap("NAICSCode", JA_JobEntity.NAICSCodeProperty);
            thisMapDictionary.am_AddDataMap("Department", JA_JobEntity.DepartmentProperty);
            thisMapDictionary.am_AddDataMap("DepartmentHead", JA_JobEntity.DepartmentHeadProperty);
            thisMapDictionary.am_AddDataMap("ImmediateSupervisor", JA_JobEntity.ImmediateSupervisorProperty);
            thisMapDictionary.am_AddDataMap("HumanResourcesContact", JA_JobEntity.HumanResourcesContactProperty);
            thisMapDictionary.am_AddDataMap("Qualifications", JA_JobEntity.QualificationsProperty);
            thisMapDictionary.am_AddDataMap("Responsibilities", JA_JobEntity.ResponsibilitiesProperty);
            thisMapDictionary.am_AddDataMap("ContactName", JA_JobEntity.ContactNameProperty);
            thisMapDictionary.am_AddDataMap("ContactPhoneNumber", JA_JobEntity.ContactPhoneNumberProperty);
            thisMapDictionary.am_AddDataMap("ContactEmailAddress", JA_JobEntity.ContactEmailAddressProperty);
            thisMapDictionary.am_AddDataMap("InternalPostNotificationEmails", JA_JobEntity.InternalPostNotificationEmailsProperty);
            thisMapDictionary.am_AddDataMap("ExternalPostNotificationEmails", JA_JobEntity.ExternalPostNotificationEmailsProperty);
            thisMapDictionary.am_AddDataMap("IsArchived", JA_JobEntity.IsArchivedProperty);
            thisMapDictionary.am_AddDataMap("CreateDateTime", JA_JobEntity.CreateDateTimeProperty);
            thisMapDictionary.am_AddDataMap("CreateUser", JA_JobEntity.CreateUserProperty);
            thisMapDictionary.am_AddDataMap("LastChangeDateTime", JA_JobEntity.LastChangeDateTimeProperty);
            thisMapDictionary.am_AddDataMap("LastChangeUser", JA_JobEntity.LastChangeUserProperty);
            thisMapDictionary.am_AddDataMap("IsDeleted", JA_JobEntity.IsDeletedProperty);
            thisMapDictionary.am_AddDataMap("DeletedDateTime", JA_JobEntity.DeletedDateTimeProperty);
            thisMapDictionary.am_AddDataMap("DeletedUser", JA_JobEntity.DeletedUserProperty);

            // MappingType.ForeignEntityProperty
            thisMapDictionary.am_AddDataMap("Category", JA_JobEntity.JobCategoryProperty, JA_JobCategoryTableName);
            
            // The result holds the 24 JA_Job columns listed above plus the Category entry taken
            // from the joined table, 25 entries in all.
            return thisMapDictionary.am_ToDictionary();
        }
    }
}
