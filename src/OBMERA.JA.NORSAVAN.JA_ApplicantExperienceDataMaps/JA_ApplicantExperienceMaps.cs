using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataMaps

{
    /// <summary>
    /// Data schema mappings between a specified .NET data entity and a database.
    /// </summary>
    public class JA_ApplicantExperienceMaps : AB_DataMaps

    {
        private const string JA_ApplicantExperienceTableName = "JA_ApplicantExperience";
        private const string JA_ApplicantTableName = "JA_Applicant";
        #region con/destructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public JA_ApplicantExperienceMaps() : base() { }
        /// <summary>
        /// Extended constructor.
        /// </summary>
        /// <param name="qualifier">Schema prefix, if any, to qualify tables therein.</param>
        public JA_ApplicantExperienceMaps(string qualifier) : base(qualifier) { }
        #endregion
        #region inherited methods
        /// <summary>
        /// Implementation of a level of abstraction (wrapper) for the instantiation of the relationship maps dictionary object.
        /// </summary>
        /// <returns>Data maps dictionary.</returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()

        {
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }

        /// <summary>
        /// Implementation of an abstraction (wrapper) for the instantiation of the data maps dictionary object,
        ///     in order to establish field maps from the "JA_ApplicantExperience" table to the applicant
        ///     experience entity of this program.
        /// </summary>
        /// <param name="qualifier">Owner schema of the tables.</param>
        /// <returns>Dictionary with the field map objects of this data source.</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = JA_ApplicantExperienceTableName;

            AB_DataMapsDictionary map = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            map.am_AddDataMap("ApplicantExperienceId", JA_ApplicantExperienceEntity.ApplicantExperienceIdProperty);
            map.am_AddDataMap("ApplicantId", JA_ApplicantExperienceEntity.ApplicantIdProperty);
            map.am_AddDataMap("IsCurrentEmployer", JA_ApplicantExperienceEntity.IsCurrentEmployerProperty, false, null, "Y", "N");
            map.am_AddDataMap("Company", JA_ApplicantExperienceEntity.CompanyProperty);
            map.am_AddDataMap("Phone", JA_ApplicantExperienceEntity.PhoneProperty);
            map.am_AddDataMap("Address", JA_ApplicantExperienceEntity.AddressProperty);
            map.am_AddDataMap("Supervisor", JA_ApplicantExperienceEntity.SupervisorProperty);
            map.am_AddDataMap("JobTitle", JA_ApplicantExperienceEntity.JobTitleProperty);
            map.am_AddDataMap("StartingSalary", JA_ApplicantExperienceEntity.StartingSalaryProperty);
            map.am_AddDataMap("EndingSalary", JA_ApplicantExperienceEntity.EndingSalaryProperty);
            map.am_AddDataMap("Responsibilities", JA_ApplicantExperienceEntity.ResponsibilitiesProperty);
            map.am_AddDataMap("StartDate", JA_ApplicantExperienceEntity.StartDateProperty);
            map.am_AddDataMap("EndDate", JA_ApplicantExperienceEntity.EndDateProperty);
            map.am_AddDataMap("ReasonForLeaving", JA_ApplicantExperienceEntity.ReasonForLeavingProperty);
            map.am_AddDataMap("CanContactSupervisor", JA_ApplicantExperienceEntity.CanContactSupervisorProperty, false, null, "Y", "N");
            map.am_AddDataMap("CreateDateTime", JA_ApplicantExperienceEntity.CreateDateTimeProperty);
            map.am_AddDataMap("CreateUser", JA_ApplicantExperienceEntity.CreateUserProperty);
            map.am_AddDataMap("LastChangeDateTime", JA_ApplicantExperienceEntity.LastChangeDateTimeProperty);
            map.am_AddDataMap("LastChangeUser", JA_ApplicantExperienceEntity.LastChangeUserProperty);
            map.am_AddDataMap("IsDeleted", JA_ApplicantExperienceEntity.IsDeletedProperty);
            map.am_AddDataMap("DeletedDateTime", JA_ApplicantExperienceEntity.DeletedDateTimeProperty);
            map.am_AddDataMap("DeletedUser", JA_ApplicantExperienceEntity.DeletedUserProperty);
            map.am_AddDataMap("Sequence", JA_ApplicantExperienceEntity.SequenceProperty);

            return map.am_ToDictionary();
        }



        #endregion


    }
}
