/*
 * Maps the JA_ApplicantReference table to JA_ApplicantReferenceEntity properties in the same way
 * as the applicant map. am_LoadFieldMaps sets ap_PrimaryTable, builds an AB_DataMapsDictionary of
 * column-to-property entries and returns it. am_LoadRelationshipMaps builds its dictionary from
 * whatever ap_PrimaryTable holds at that point, which is this table only after the field maps have
 * been loaded.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps
{

    public class JA_ApplicantReferenceMaps : AB_DataMaps
    {
        private const string JA_ApplicantReferenceTableName = "JA_ApplicantReference";

        private const string JA_ApplicantTableName = "JA_Applicant";

		#region Public Constructors
		public JA_ApplicantReferenceMaps()
			: base()
		{
        }

        public JA_ApplicantReferenceMaps(string qualifier)
			: base(qualifier)
		{
        }
		#endregion Public Constructors

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// No relationship entries are added here; the dictionary is built from the current
			// ap_PrimaryTable alone.
			return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
		}

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Must come before the dictionary is created, since the dictionary takes its table
            // from ap_PrimaryTable.
            ap_PrimaryTable = JA_ApplicantReferenceTableName;
            var maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            maps.am_AddDataMap("ApplicantReferenceId", JA_ApplicantReferenceEntity.ApplicantReferenceIdProperty);
            // Uses the same column name as the first entry of the applicant map; each reference
            // row carries it alongside its own ApplicantReferenceId.
            maps.am_AddDataMap("ApplicantId", JA_ApplicantReferenceEntity.ApplicantIdProperty);
            maps.am_AddDataMap("FullName", JA_ApplicantReferenceEntity.FullNameProperty);
            maps.am_AddDataMap("Relationship", JA_ApplicantReferenceEntity.RelationshipProperty);
            maps.am_AddDataMap("Company", JA_ApplicantReferenceEntity.CompanyProperty);
            maps.am_AddDataMap("Phone", JA_ApplicantReferenceEntity.PhoneProperty);
            maps.am_AddDataMap("Address", JA_ApplicantReferenceEntity.AddressProperty);
            maps.am_AddDataMap("CreateDateTime", JA_ApplicantReferenceEntity.CreateDateTimeProperty);
            maps.am_AddDataMap("CreateUser", JA_ApplicantReferenceEntity.CreateUserProperty);
            maps.am_AddDataMap("LastChangeDateTime", JA_ApplicantReferenceEntity.LastChangeDateTimeProperty);
            maps.am_AddDataMap("LastChangeUser", JA_ApplicantReferenceEntity.LastChangeUserProperty);
            maps.am_AddDataMap("IsDeleted", JA_ApplicantReferenceEntity.IsDeletedProperty);
            maps.am_AddDataMap("DeletedDateTime", JA_ApplicantReferenceEntity.DeletedDateTimeProperty);
            maps.am_AddDataMap("DeletedUser", JA_ApplicantReferenceEntity.DeletedUserProperty);
            // Sequence is mapped with the two-argument form like every other column in this map;
            // no entry here passes the "Y"/"N" pair.
            maps.am_AddDataMap("Sequence", JA_ApplicantReferenceEntity.SequenceProperty);


            return maps.am_ToDictionary();
        }
    }
}
