using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.JA.NORSAVAN.JA_JobDataMaps
{
    public partial class JA_JobMaps : AB_DataMaps
    {
        public JA_JobMaps() { }
        public JA_JobMaps(string qualifier) : base(qualifier) { }
        public override Dictionary<string, AB_RelationshipMap>am_LoadRelationshipMaps()
        {
            //Let the primary table already be loaded based on the Data Map Load call from the Data Source so that we can pass it to the
            //Relationship Maps Dictionary as the starting point for each relationship added
            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            //Now, add the different relationships from the Primary/Starting point.

            //Add the job category join relationship used by the search criteria.
            relationshipMaps.am_AddRelationshipMap(JA_JobCategoryTableName, JoinType.LeftOuterJoin)
                            .am_JoinWhere("JobCategoryId", "JobCategoryId", "=");
                

            //Now, let's get all the relationship definitions    
            return relationshipMaps;
        }
        public override Dictionary<string, AB_DataSourcePropertyReference>am_LoadFieldMaps(string qualifier)
        {
            //Set the Primary Table Name
            ap_PrimaryTable = JA_JobTableName;

            AB_DataMapsDictionary maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

			maps.am_AddDataMap("JobId", JA_JobEntity.JobIdProperty );
			maps.am_AddDataMap("JobCategoryId", JA_JobEntity.JobCategoryIdProperty );
			maps.am_AddDataMap("Title", JA_JobEntity.TitleProperty );
			maps.am_AddDataMap("Description", JA_JobEntity.DescriptionProperty );
			maps.am_AddDataMap("NAICSCode", JA_JobEntity.NAICSCodeProperty );
			maps.am_AddDataMap("Department", JA_JobEntity.DepartmentProperty );
			maps.am_AddDataMap("DepartmentHead", JA_JobEntity.DepartmentHeadProperty );
			maps.am_AddDataMap("ImmediateSupervisor", JA_JobEntity.ImmediateSupervisorProperty );
			maps.am_AddDataMap("HumanResourcesContact", JA_JobEntity.HumanResourcesContactProperty );
			maps.am_AddDataMap("Qualifications", JA_JobEntity.QualificationsProperty );
			maps.am_AddDataMap("Responsibilities", JA_JobEntity.ResponsibilitiesProperty );
			maps.am_AddDataMap("ContactName", JA_JobEntity.ContactNameProperty );
			maps.am_AddDataMap("ContactPhoneNumber", JA_JobEntity.ContactPhoneNumberProperty );
			maps.am_AddDataMap("ContactEmailAddress", JA_JobEntity.ContactEmailAddressProperty );
			maps.am_AddDataMap("InternalPostNotificationEmails", JA_JobEntity.InternalPostNotificationEmailsProperty );
			maps.am_AddDataMap("ExternalPostNotificationEmails", JA_JobEntity.ExternalPostNotificationEmailsProperty );
			maps.am_AddDataMap("IsArchived", JA_JobEntity.IsArchivedProperty );
			maps.am_AddDataMap("CreateDateTime", JA_JobEntity.CreateDateTimeProperty );
			maps.am_AddDataMap("CreateUser", JA_JobEntity.CreateUserProperty );
			maps.am_AddDataMap("LastChangeDateTime", JA_JobEntity.LastChangeDateTimeProperty );
			maps.am_AddDataMap("LastChangeUser", JA_JobEntity.LastChangeUserProperty );
			maps.am_AddDataMap("IsDeleted", JA_JobEntity.IsDeletedProperty );
			maps.am_AddDataMap("DeletedDateTime", JA_JobEntity.DeletedDateTimeProperty );
			maps.am_AddDataMap("DeletedUser", JA_JobEntity.DeletedUserProperty );

            //Add search/sort columns that are not explicitly mapped by the developer but wish to be included in the search/sort fields
			maps.am_AddDataMap("Category", JA_JobEntity.JobCategoryProperty, JA_JobCategoryTableName);
		
            //Generate a dictionary and return
            return maps.am_ToDictionary();
            
		}
	}
}
