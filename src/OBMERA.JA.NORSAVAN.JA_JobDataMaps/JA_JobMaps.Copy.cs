/*
 * Maps columns of the JA_Job table onto JA_JobEntity properties and declares an inner join to
 * JA_JobCategory, so a job's Category value can be read from the joined table. am_LoadFieldMaps
 * sets ap_PrimaryTable, and am_LoadRelationshipMaps reads it to build its dictionary. In this
 * class am_LoadFieldMaps is the only place that sets it, so the relationship map depends on the
 * field maps having been loaded first.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobDataMaps;

public class JA_JobMaps : AB_DataMaps
{
    /// <summary>
    /// The category constant is used both as the join target and as the source table of the
    /// Category field map, which keeps the two in step.
    /// </summary>
    private const string JA_JobTableName = "JA_Job";
    private const string JA_JobCategoryTableName = "JA_JobCategory";

    public JA_JobMaps()
        : base() { }
    /// <summary>
    /// The qualifier goes to the base class; am_LoadFieldMaps is given a qualifier of its own as a
    /// parameter.
    /// </summary>
    public JA_JobMaps(string qualifier)
        : base(qualifier) { }

    public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
    {
        var relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

        // The condition compares JobCategoryId on JA_Job with JobCategoryId on JA_JobCategory
        // using "=". Because it is an inner join, a job with no matching category row is left out
        // of joined results.
        relationshipMaps.am_AddRelationshipMap(JA_JobCategoryTableName, JoinType.InnerJoin)
                .am_JoinWhere("JobCategoryId", "JobCategoryId", "=");

        return relationshipMaps;
    }

    public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
    {
        // This is set before the dictionary is built because the dictionary constructor takes the
        // primary table name.
        ap_PrimaryTable = JA_JobTableName;
        var map = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

        #region Primary Properties
        // Each call pairs a JA_Job column name with an entity property; here the column and
        // property names match.
        map.am_AddDataMap("JobId", JA_JobEntity.JobIdProperty);
        map.am_AddDataMap("JobCategoryId", JA_JobEntity.JobCategoryIdProperty);
        map.am_AddDataMap("Title", JA_JobEntity.TitleProperty);
        map.am_AddDataMap("Description", JA_JobEntity.DescriptionProperty);
        map.am_AddDataMap("NAICSCode", JA_JobEntity.NAICSCodeProperty);
        map.am_AddDataMap("Department", JA_JobEntity.DepartmentProperty);
        map.am_AddDataMap("DepartmentHead", JA_JobEntity.DepartmentHeadProperty);
        map.am_AddDataMap("ImmediateSupervisor", JA_JobEntity.ImmediateSupervisorProperty);
        map.am_AddDataMap("HumanResourcesContact", JA_JobEntity.HumanResourcesContactProperty);
        map.am_AddDataMap("Qualifications", JA_JobEntity.QualificationsProperty);
        map.am_AddDataMap("Responsibilities", JA_JobEntity.ResponsibilitiesProperty);
        map.am_AddDataMap("ContactName", JA_JobEntity.ContactNameProperty);
        map.am_AddDataMap("ContactPhoneNumber", JA_JobEntity.ContactPhoneNumberProperty);
        map.am_AddDataMap("ContactEmailAddress", JA_JobEntity.ContactEmailAddressProperty);
        map.am_AddDataMap("InternalPostNotificationEmails", JA_JobEntity.InternalPostNotificationEmailsProperty);
        map.am_AddDataMap("ExternalPostNotificationEmails", JA_JobEntity.ExternalPostNotificationEmailsProperty);
        map.am_AddDataMap("IsArchived", JA_JobEntity.IsArchivedProperty);
        map.am_AddDataMap("CreateDateTime", JA_JobEntity.CreateDateTimeProperty);
        map.am_AddDataMap("CreateUser", JA_JobEntity.CreateUserProperty);
        map.am_AddDataMap("LastChangeDateTime", JA_JobEntity.LastChangeDateTimeProperty);
        map.am_AddDataMap("LastChangeUser", JA_JobEntity.LastChangeUserProperty);
        map.am_AddDataMap("IsDeleted", JA_JobEntity.IsDeletedProperty);
        map.am_AddDataMap("DeletedDateTime", JA_JobEntity.DeletedDateTimeProperty);
        map.am_AddDataMap("DeletedUser", JA_JobEntity.DeletedUserProperty);
        #endregion

        #region Related Properties
        // The third argument names the joined table, so this column is read from JA_JobCategory
        // rather than JA_Job. The column is "Category", while the property is JobCategory.
        map.am_AddDataMap("Category", JA_JobEntity.JobCategoryProperty, JA_JobCategoryTableName);
        #endregion

        // The builder is turned into the plain Dictionary that the override's signature requires.
        return map.am_ToDictionary();
    }
}
