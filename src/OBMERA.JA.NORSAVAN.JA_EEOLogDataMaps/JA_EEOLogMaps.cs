/*
 * Describes how EEO log records are read from JA_EEOLog and its related tables. am_LoadFieldMaps
 * sets the primary table and maps each column to an entity property. am_LoadRelationshipMaps
 * inner-joins the job, application, applicant and job post tables so that name, email and post
 * dates can be filled from them. am_LoadRelationshipMaps reads ap_PrimaryTable, which this class
 * assigns only in am_LoadFieldMaps, so the field maps are expected to load first.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps
{
    public class JA_EEOLogMaps : AB_DataMaps
    {
        /// <summary>
        /// Each table name is held once here and used both as a join alias and as the source table
        /// of field maps. Renaming a table means changing only this value.
        /// </summary>
        private const string JA_EEOLogTableName = "JA_EEOLog";
        private const string JA_JobTableName = "JA_Job";
        private const string JA_ApplicationTableName = "JA_Application";
        private const string JA_ApplicantTableName = "JA_Applicant";
        private const string JA_JobPostTableName = "JA_JobPost";

        public JA_EEOLogMaps()
        { }

        /// <summary>
        /// Hands the qualifier to the base. am_LoadFieldMaps separately receives a qualifier and
        /// passes it to its field map dictionary.
        /// </summary>
        public JA_EEOLogMaps(string qualifier) : base(qualifier)
        { }

        #region RelationshipMaps

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Built against ap_PrimaryTable, which is JA_EEOLog only once am_LoadFieldMaps has
            // run. Before that it holds whatever the base class set.
            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Every join here passes false for includeInSelect, so a joined table's columns are
            // not selected wholesale. Only the fields mapped with that table's name in
            // am_LoadFieldMaps come from it. As an inner join, a log row with no JA_Job match on
            // JobId drops out of the results.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_JobTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
                false)

           .am_JoinWhere(
               // lhs
               "JobId",

               // rhs
               "JobId",

               // comparator
               "=");

            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_ApplicationTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
                false)

           .am_JoinWhere(
               // lhs
               "ApplicationId",

               // rhs
               "ApplicationId",

               // comparator
               "=");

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

            // Unlike the three joins above, this one names JA_Application as its reference alias.
            // JobPostId is therefore matched against the application row, whose join is added
            // earlier in this method.
            relationshipMaps.am_AddRelationshipMap(

               // tableAlias
               JA_JobPostTableName,

               // joinTableType
               JoinType.INNER,

               // includeInSelect;
               false,

                // referenceTableAlias
               JA_ApplicationTableName)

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
            ap_PrimaryTable = JA_EEOLogTableName;

            AB_DataMapsDictionary fieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            
            fieldMaps.am_AddDataMap("EEOLogId", JA_EEOLogEntity.EEOLogIdProperty);
            fieldMaps.am_AddDataMap("ApplicationId", JA_EEOLogEntity.ApplicationIdProperty);
            fieldMaps.am_AddDataMap("ApplicantId", JA_EEOLogEntity.ApplicantIdProperty);
            fieldMaps.am_AddDataMap("JobId", JA_EEOLogEntity.JobIdProperty);
            fieldMaps.am_AddDataMap("JobTitle", JA_EEOLogEntity.JobTitleProperty);
            fieldMaps.am_AddDataMap("ReferredToJobBy", JA_EEOLogEntity.ReferredToJobByProperty);
            fieldMaps.am_AddDataMap("Gender", JA_EEOLogEntity.GenderProperty);
            fieldMaps.am_AddDataMap("Race", JA_EEOLogEntity.RaceProperty);
            // The five Is- flags use the long overload with "Y" and "N". IsDeleted and the other
            // columns below use the short form, so a new flag of this kind should copy this
            // argument list.
            fieldMaps.am_AddDataMap("IsIndividualWithDisability", JA_EEOLogEntity.IsIndividualWithDisabilityProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("IsDisabledVeteran", JA_EEOLogEntity.IsDisabledVeteranProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("IsMedalOfHonorRecipient", JA_EEOLogEntity.IsMedalOfHonorRecipientProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("IsRecentlySeparatedVeteran", JA_EEOLogEntity.IsRecentlySeparatedVeteranProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("IsOtherQualifiedVeteran", JA_EEOLogEntity.IsOtherQualifiedVeteranProperty, false, null, "Y", "N", false, false, null, null, null, null, false);
            fieldMaps.am_AddDataMap("CreateDateTime", JA_EEOLogEntity.CreateDateTimeProperty);
            fieldMaps.am_AddDataMap("CreateUser", JA_EEOLogEntity.CreateUserProperty);
            fieldMaps.am_AddDataMap("LastChangeDateTime", JA_EEOLogEntity.LastChangeDateTimeProperty);
            fieldMaps.am_AddDataMap("LastChangeUser", JA_EEOLogEntity.LastChangeUserProperty);
            fieldMaps.am_AddDataMap("IsDeleted", JA_EEOLogEntity.IsDeletedProperty);
            fieldMaps.am_AddDataMap("DeletedDateTime", JA_EEOLogEntity.DeletedDateTimeProperty);
            fieldMaps.am_AddDataMap("DeletedUser", JA_EEOLogEntity.DeletedUserProperty);
            // From here the third argument names the source table: name and email from
            // JA_Applicant, JobPostId from JA_Application, and post dates from JA_JobPost. Each is
            // reachable only through the joins in am_LoadRelationshipMaps.
            fieldMaps.am_AddDataMap("FirstName", JA_EEOLogEntity.FirstNameProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("MiddleName", JA_EEOLogEntity.MiddleNameProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("LastName", JA_EEOLogEntity.LastNameProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("EmailAddress", JA_EEOLogEntity.EmailAddressProperty, JA_ApplicantTableName);
            fieldMaps.am_AddDataMap("JobPostId", JA_EEOLogEntity.JobPostIdProperty, JA_ApplicationTableName);
            fieldMaps.am_AddDataMap("InternalPostDateTime", JA_EEOLogEntity.InternalPostDateTimeProperty, JA_JobPostTableName);
            fieldMaps.am_AddDataMap("ExternalPostDateTime", JA_EEOLogEntity.ExternalPostDateTimeProperty, JA_JobPostTableName);

            return fieldMaps.am_ToDictionary();
        }

        #endregion
    }
}
