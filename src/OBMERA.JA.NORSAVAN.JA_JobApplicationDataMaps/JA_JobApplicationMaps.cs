/*
 * Describes how job application records are read. am_LoadFieldMaps makes JA_Application the
 * primary table and maps its columns to entity properties. am_LoadRelationshipMaps inner-joins
 * JA_JobPost on JobPostId and JA_Applicant on ApplicantId, and reaches JA_JobPostLocation and
 * JA_Job through the job post. Location, job title, post dates, applicant name and email are
 * mapped with their joined table's name as the third argument. ap_PrimaryTable is assigned only in
 * am_LoadFieldMaps, so the relationship maps read the right value only after the field maps have
 * loaded.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps
{
    public class JA_JobApplicationMaps : AB_DataMaps
    {
        /// <summary>
        /// These names serve as join aliases in am_LoadRelationshipMaps and as source tables in
        /// am_LoadFieldMaps. They must match in both places, and the constants keep them in step.
        /// </summary>
        private const string JA_ApplicationTableName = "JA_Application";
        private const string JA_JobPostLocationTableName = "JA_JobPostLocation";
        private const string JA_JobTableName = "JA_Job";
        private const string JA_ApplicantTableName = "JA_Applicant";
        private const string JA_JobPostTableName = "JA_JobPost";

        public JA_JobApplicationMaps()
        { }

        public JA_JobApplicationMaps(string qualifier) : base(qualifier)
        { }

        #region RelationshipMaps

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is expected to be JA_Application here, as set by am_LoadFieldMaps.
            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Joins the location through JA_JobPost, its reference alias, by JobPostLocationId.
            // The JA_JobPost join it relies on is added only at the end of this method.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_JobPostLocationTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
               false,

                // referenceTableAlias
               JA_JobPostTableName)

           .am_JoinWhere(
               // lhs
               "JobPostLocationId",

               // rhs
               "JobPostLocationId",

               // comparator
               "=");

            // JA_Job is also reached through the job post's JobId. The application's own field
            // list maps no JobId, only the one read from JA_JobPost.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_JobTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
               false,

                // referenceTableAlias
               JA_JobPostTableName)

           .am_JoinWhere(
               // lhs
               "JobId",

               // rhs
               "JobId",

               // comparator
               "=");

            // Gives no reference alias, as with the JobPost join below. As an inner join, an
            // application without a matching applicant row is dropped.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_ApplicantTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
               false)

           .am_JoinWhere(
               // lhs
               "ApplicantId",

               // rhs
               "ApplicantId",

               // comparator
               "=");

            // Both the location and job joins above hang off this join. As an inner join, it drops
            // applications with no matching job post.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_JobPostTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
               false)

           .am_JoinWhere(
               // lhs
               "JobPostId",

               // rhs
               "JobPostId",

               // comparator
               "=");

            return relationshipMaps;
        }

        #endregion

        #region FieldMaps

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = JA_ApplicationTableName;

            AB_DataMapsDictionary fieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            fieldMaps.am_AddDataMap("ApplicationId", JA_JobApplicationEntity.ApplicationIdProperty);
            fieldMaps.am_AddDataMap("ApplicantId", JA_JobApplicationEntity.ApplicantIdProperty);
            fieldMaps.am_AddDataMap("ReferredToJobBy", JA_JobApplicationEntity.ReferredToJobByProperty);
            // HasAppliedPreviously alone uses the long overload with "Y" and "N", the same
            // argument list as the EEO log's Is- flags. IsDeleted keeps the short form.
            fieldMaps.am_AddDataMap("HasAppliedPreviously", JA_JobApplicationEntity.HasAppliedPreviouslyProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("PreviousApplicationDate", JA_JobApplicationEntity.PreviousApplicationDateProperty);
            fieldMaps.am_AddDataMap("AvailableStartDate", JA_JobApplicationEntity.AvailableStartDateProperty);
            fieldMaps.am_AddDataMap("DesiredSalary", JA_JobApplicationEntity.DesiredSalaryProperty);
            fieldMaps.am_AddDataMap("JobPostId", JA_JobApplicationEntity.JobPostIdProperty);
            fieldMaps.am_AddDataMap("Signature", JA_JobApplicationEntity.SignatureProperty);
            fieldMaps.am_AddDataMap("SignatureDate", JA_JobApplicationEntity.SignatureDateProperty);
            fieldMaps.am_AddDataMap("CreateDateTime", JA_JobApplicationEntity.CreateDateTimeProperty);
            fieldMaps.am_AddDataMap("CreateUser", JA_JobApplicationEntity.CreateUserProperty);
            fieldMaps.am_AddDataMap("LastChangeDateTime", JA_JobApplicationEntity.LastChangeDateTimeProperty);
            fieldMaps.am_AddDataMap("LastChangeUser", JA_JobApplicationEntity.LastChangeUserProperty);
            fieldMaps.am_AddDataMap("IsDeleted", JA_JobApplicationEntity.IsDeletedProperty);
            fieldMaps.am_AddDataMap("DeletedDateTime", JA_JobApplicationEntity.DeletedDateTimeProperty);
            fieldMaps.am_AddDataMap("DeletedUser", JA_JobApplicationEntity.DeletedUserProperty);

            // These columns belong to joined tables. Location comes from JA_JobPostLocation, and
            // Title comes from JA_Job and fills JobTitleProperty, even though the column and
            // property names differ.
            fieldMaps.am_AddDataMap("Location", JA_JobApplicationEntity.LocationProperty, JA_JobPostLocationTableName);
            fieldMaps.am_AddDataMap("Title", JA_JobApplicationEntity.JobTitleProperty, JA_JobTableName);
            // JobId and JobPostLocationId are read from JA_JobPost, the same columns its joins to
            // JA_Job and JA_JobPostLocation match on.
            fieldMaps.am_AddDataMap("JobId", JA_JobApplicationEntity.JobIdProperty, JA_JobPostTableName);
            fieldMaps.am_AddDataMap("InternalPostDateTime", JA_JobApplicationEntity.InternalPostDateTimeProperty, JA_JobPostTableName);
            fieldMaps.am_AddDataMap("ExternalPostDateTime", JA_JobApplicationEntity.ExternalPostDateTimeProperty, JA_JobPostTableName);
            fieldMaps.am_AddDataMap("JobPostLocationId", JA_JobApplicationEntity.JobPostLocationIdProperty, JA_JobPostTableName);
            // Applicant name and email come from JA_Applicant via the ApplicantId join; MiddleName
            // is not mapped here, unlike in the EEO log maps.
            fieldMaps.am_AddDataMap("FirstName", JA_JobApplicationEntity.FirstNameProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("LastName", JA_JobApplicationEntity.LastNameProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("EmailAddress", JA_JobApplicationEntity.EmailAddressProperty, JA_ApplicantTableName);


            return fieldMaps.am_ToDictionary();
        }

        #endregion
    }
}
