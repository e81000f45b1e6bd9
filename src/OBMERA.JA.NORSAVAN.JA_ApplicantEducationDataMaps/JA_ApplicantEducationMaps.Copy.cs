/*
 * Maps the JA_ApplicantEducation table to the education entity: each source name is paired with
 * one of the entity's property descriptors. am_LoadFieldMaps builds these pairs with one fluent
 * chain and returns them as a dictionary. It also stores the table name in ap_PrimaryTable.
 * am_LoadRelationshipMaps later reads that value to build an empty relationship dictionary.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;



namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps
{
    public class JA_ApplicantEducationMaps : AB_DataMaps
    {
        /// <summary>
        /// Assigned to ap_PrimaryTable in am_LoadFieldMaps, so it also becomes the table passed to
        /// the relationship dictionary.
        /// </summary>
        private const string JA_ApplicantEducationTableName = "JA_ApplicantEducation";

        private const string JA_ApplicantTableName = "JA_Applicant";

        #region Constructor
        public JA_ApplicantEducationMaps()
            : base()
        {

        }

        public JA_ApplicantEducationMaps(string qualifier)
            : base(qualifier)
        {
        }

        #endregion
        /// <summary>
        /// Adds no relationships. The only input is ap_PrimaryTable, which holds the education
        /// table name only after am_LoadFieldMaps has run on this instance.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new AB_RelationshipMapsDictionary(this.ap_PrimaryTable)
   ;
        }

        #region Override Methods - am_LoadMaps
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set before the dictionary is built, because the constructor takes the table name and
            // am_LoadRelationshipMaps reads it too.
            this.ap_PrimaryTable = JA_ApplicantEducationTableName;
            AB_DataMapsDictionary dataMapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

	        // Each am_AddDataMap returns the dictionary, so the 21 calls chain. Each string key
	        // matches its property name, for example "Grade" with GradeProperty.
	        dataMapsDictionary.am_AddDataMap("ApplicantEducationId", JA_ApplicantEducationEntity.ApplicantEducationIdProperty)
                .am_AddDataMap("ApplicantId", JA_ApplicantEducationEntity.ApplicantIdProperty)
                .am_AddDataMap("EducationType", JA_ApplicantEducationEntity.EducationTypeProperty)
                .am_AddDataMap("Location", JA_ApplicantEducationEntity.LocationProperty)
                .am_AddDataMap("EducationStart", JA_ApplicantEducationEntity.EducationStartProperty)
                .am_AddDataMap("EducationEnd", JA_ApplicantEducationEntity.EducationEndProperty)
                .am_AddDataMap("Grade", JA_ApplicantEducationEntity.GradeProperty)
                .am_AddDataMap("GradingScale", JA_ApplicantEducationEntity.GradingScaleProperty)
                .am_AddDataMap("CourseOfStudy", JA_ApplicantEducationEntity.CourseOfStudyProperty)
                .am_AddDataMap("YearsCompleted", JA_ApplicantEducationEntity.YearsCompletedProperty)
                .am_AddDataMap("Degree", JA_ApplicantEducationEntity.DegreeProperty)
                .am_AddDataMap("Comments", JA_ApplicantEducationEntity.CommentsProperty)
                .am_AddDataMap("CreateDateTime", JA_ApplicantEducationEntity.CreateDateTimeProperty)
                .am_AddDataMap("CreateUser", JA_ApplicantEducationEntity.CreateUserProperty)
                .am_AddDataMap("LastChangeDateTime", JA_ApplicantEducationEntity.LastChangeDateTimeProperty)
                .am_AddDataMap("LastChangeUser", JA_ApplicantEducationEntity.LastChangeUserProperty)
                .am_AddDataMap("IsDeleted", JA_ApplicantEducationEntity.IsDeletedProperty)
                .am_AddDataMap("DeletedDateTime", JA_ApplicantEducationEntity.DeletedDateTimeProperty)
                .am_AddDataMap("DeletedUser", JA_ApplicantEducationEntity.DeletedUserProperty)
                .am_AddDataMap("Sequence", JA_ApplicantEducationEntity.SequenceProperty)
                .am_AddDataMap("Name", JA_ApplicantEducationEntity.NameProperty);
            // Converts the builder into the plain Dictionary that the override must return.
            return dataMapsDictionary
   .am_ToDictionary();
        }
        #endregion
    }
}
