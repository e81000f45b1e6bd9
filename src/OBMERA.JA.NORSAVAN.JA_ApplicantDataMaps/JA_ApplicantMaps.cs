/*
 * Maps the JA_Applicant table to the properties of JA_ApplicantEntity on top of AB_DataMaps.
 * am_LoadFieldMaps first sets ap_PrimaryTable to that table name. It then fills an
 * AB_DataMapsDictionary with one entry per column, pairing the column name with an entity property
 * reference, and returns it as a plain dictionary. am_LoadRelationshipMaps builds its dictionary
 * from ap_PrimaryTable, which this class sets only inside am_LoadFieldMaps, so it sees the
 * applicant table name only after the field maps have been loaded. Both constructors only forward
 * to the base class.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantDataMaps
{

    /// <summary>
    /// Keeps no state of its own; the table name lives in a constant and reaches the base class
    /// through ap_PrimaryTable.
    /// </summary>
    public class JA_ApplicantMaps : AB_DataMaps
    {
        /// <summary>
        /// The one place the table name is written; the field dictionary and, through
        /// ap_PrimaryTable, the relationship dictionary are both built from it.
        /// </summary>
        private const string JA_ApplicantTableName = "JA_Applicant";

		#region Public Constructors
		public JA_ApplicantMaps()
			: base()
		{
        }

        /// <summary>
        /// The qualifier goes straight to the base constructor, while am_LoadFieldMaps takes a
        /// qualifier of its own as an argument and hands that one to the field dictionary.
        /// </summary>
        public JA_ApplicantMaps(string qualifier)
			: base(qualifier)
		{
        }
		#endregion Public Constructors

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// No entries are added here; whatever the returned dictionary holds comes from its
			// constructor, given the value ap_PrimaryTable has when this runs.
			return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
		}

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Assigned before the dictionary is built because the dictionary takes its table from
            // ap_PrimaryTable; am_LoadRelationshipMaps reads the same property, so this line also
            // decides what that method sees.
            ap_PrimaryTable = JA_ApplicantTableName;
            var maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Each entry pairs a column name string with the entity's static property reference;
            // the string is written out by hand and is not derived from the property, so it must
            // match the column as stored in JA_Applicant.
            maps.am_AddDataMap("ApplicantId", JA_ApplicantEntity.ApplicantIdProperty);
            maps.am_AddDataMap("FirstName", JA_ApplicantEntity.FirstNameProperty);
            maps.am_AddDataMap("MiddleName", JA_ApplicantEntity.MiddleNameProperty);
            maps.am_AddDataMap("LastName", JA_ApplicantEntity.LastNameProperty);
            maps.am_AddDataMap("PreferredName", JA_ApplicantEntity.PreferredNameProperty);
            maps.am_AddDataMap("NameSuffix", JA_ApplicantEntity.NameSuffixProperty);
            maps.am_AddDataMap("AddressLine1", JA_ApplicantEntity.AddressLine1Property);
            maps.am_AddDataMap("AddressLine2", JA_ApplicantEntity.AddressLine2Property);
            maps.am_AddDataMap("City", JA_ApplicantEntity.CityProperty);
            maps.am_AddDataMap("State", JA_ApplicantEntity.StateProperty);
            maps.am_AddDataMap("ZipCode", JA_ApplicantEntity.ZipCodeProperty);
            maps.am_AddDataMap("Country", JA_ApplicantEntity.CountryProperty);
            maps.am_AddDataMap("PhoneNumber", JA_ApplicantEntity.PhoneNumberProperty);
            maps.am_AddDataMap("BestContactTime", JA_ApplicantEntity.BestContactTimeProperty);
            maps.am_AddDataMap("EmailAddress", JA_ApplicantEntity.EmailAddressProperty);
            maps.am_AddDataMap("EmploymentType", JA_ApplicantEntity.EmploymentTypeProperty);
            // Flag columns use the six-argument form with false, null and the literal pair "Y" and
            // "N"; the same pattern repeats for each yes/no column below, while text and date
            // columns use the two-argument form.
            maps.am_AddDataMap("U18HasWorkEligiblty", JA_ApplicantEntity.U18HasWorkEligibltyProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsPreviousEmployee", JA_ApplicantEntity.IsPreviousEmployeeProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("PreviousEmploymentStartDate", JA_ApplicantEntity.PreviousEmploymentStartDateProperty);
            maps.am_AddDataMap("PreviousEmploymentEndDate", JA_ApplicantEntity.PreviousEmploymentEndDateProperty);
            maps.am_AddDataMap("HasRelativesEmployedByUs", JA_ApplicantEntity.HasRelativesEmployedByUsProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("EmployedRelatives", JA_ApplicantEntity.EmployedRelativesProperty);
            maps.am_AddDataMap("HasFriendsEmployedByUs", JA_ApplicantEntity.HasFriendsEmployedByUsProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("EmployedFriends", JA_ApplicantEntity.EmployedFriendsProperty);
            maps.am_AddDataMap("IsAbleToWorkOvertime", JA_ApplicantEntity.IsAbleToWorkOvertimeProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsAbleToTravel", JA_ApplicantEntity.IsAbleToTravelProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("UnableToTravelReason", JA_ApplicantEntity.UnableToTravelReasonProperty);
            maps.am_AddDataMap("IsUSCitizen", JA_ApplicantEntity.IsUSCitizenProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsAuthorizedToWorkInUS", JA_ApplicantEntity.IsAuthorizedToWorkInUSProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("HasDriversLicense", JA_ApplicantEntity.HasDriversLicenseProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("HasCDLLicense", JA_ApplicantEntity.HasCDLLicenseProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsCurrentlyEmployed", JA_ApplicantEntity.IsCurrentlyEmployedProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsCurrentlyLayedOff", JA_ApplicantEntity.IsCurrentlyLayedOffProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("IsConvictedFelon", JA_ApplicantEntity.IsConvictedFelonProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("FelonyConvictionExplanation", JA_ApplicantEntity.FelonyConvictionExplanationProperty);
            maps.am_AddDataMap("IsConvictedOfJobRelatedCrime", JA_ApplicantEntity.IsConvictedOfJobRelatedCrimeProperty, false, null,  "Y", "N");
            maps.am_AddDataMap("OtherActivitiesOrOffices", JA_ApplicantEntity.OtherActivitiesOrOfficesProperty);
            maps.am_AddDataMap("OtherQualifications", JA_ApplicantEntity.OtherQualificationsProperty);
            maps.am_AddDataMap("SpecializedSkills", JA_ApplicantEntity.SpecializedSkillsProperty);
            maps.am_AddDataMap("OtherInformation", JA_ApplicantEntity.OtherInformationProperty);
            maps.am_AddDataMap("Languages", JA_ApplicantEntity.LanguagesProperty);
            maps.am_AddDataMap("MilitaryBranch", JA_ApplicantEntity.MilitaryBranchProperty);
            maps.am_AddDataMap("MilitaryStart", JA_ApplicantEntity.MilitaryStartProperty);
            maps.am_AddDataMap("MilitaryDischarge", JA_ApplicantEntity.MilitaryDischargeProperty);
            maps.am_AddDataMap("MilitaryRankAtDischarge", JA_ApplicantEntity.MilitaryRankAtDischargeProperty);
            maps.am_AddDataMap("MilitaryDischargeType", JA_ApplicantEntity.MilitaryDischargeTypeProperty);
            maps.am_AddDataMap("DishonorableDischargeExplanation", JA_ApplicantEntity.DishonorableDischargeExplanationProperty);
            maps.am_AddDataMap("MilitaryJobRelatedTraining", JA_ApplicantEntity.MilitaryJobRelatedTrainingProperty);
            maps.am_AddDataMap("ApplicantPassword", JA_ApplicantEntity.ApplicantPasswordProperty);
            // The applicant's own create and change timestamps are mapped as separate columns from
            // the CreateDateTime and LastChangeDateTime audit columns that follow, so the entity
            // carries both pairs.
            maps.am_AddDataMap("ApplicantCreateDateTime", JA_ApplicantEntity.ApplicantCreateDateTimeProperty);
            maps.am_AddDataMap("ApplicantLastChangeDateTIme", JA_ApplicantEntity.ApplicantLastChangeDateTImeProperty);
            maps.am_AddDataMap("CreateDateTime", JA_ApplicantEntity.CreateDateTimeProperty);
            maps.am_AddDataMap("CreateUser", JA_ApplicantEntity.CreateUserProperty);
            maps.am_AddDataMap("LastChangeDateTime", JA_ApplicantEntity.LastChangeDateTimeProperty);
            maps.am_AddDataMap("LastChangeUser", JA_ApplicantEntity.LastChangeUserProperty);
            // IsDeleted is added with the two-argument form, unlike the flag columns above that
            // pass "Y" and "N".
            maps.am_AddDataMap("IsDeleted", JA_ApplicantEntity.IsDeletedProperty);
            maps.am_AddDataMap("DeletedDateTime", JA_ApplicantEntity.DeletedDateTimeProperty);
            maps.am_AddDataMap("DeletedUser", JA_ApplicantEntity.DeletedUserProperty);


            // am_ToDictionary turns the builder into the string-keyed Dictionary that the
            // override's signature requires.
            return maps.am_ToDictionary();
        }
    }
}
