/*
 * Maps each applicant reference column name to the matching property descriptor on
 * JA_ApplicantReferenceEntity, so the AB_DataMaps base can move values between those columns and
 * the entity. The only work happens in am_LoadFieldMaps, which records the primary table, fills an
 * AB_DataMapsDictionary and hands back a plain dictionary.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps
{
    public class JA_ApplicantReferenceMaps : AB_DataMaps
    {
        public JA_ApplicantReferenceMaps():base()
        {
        }

        /// <summary>
        /// The qualifier goes straight to the base constructor, which may differ from the one
        /// am_LoadFieldMaps receives.
        /// </summary>
        public JA_ApplicantReferenceMaps(string qualifier) : base(qualifier)
        {
        }

        /// <summary>
        /// Builds a fresh dictionary on every call, so each caller gets maps for the qualifier it
        /// passes.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // The primary table is set first because the dictionary constructor is given
            // ap_PrimaryTable.
            ap_PrimaryTable = JA_ApplicantReferenceTableName;
            AB_DataMapsDictionary aMapDictionary;

            // define the mapsdictionary
            aMapDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Add the data maps here
            aMapDictionary.am_AddDataMap("ApplicantReferenceId", JA_ApplicantReferenceEntity.ApplicantReferenceIdProperty);
            // Each call pairs a column name string with its entity property descriptor.
            aMapDictionary.am_AddDataMap("ApplicantId", JA_ApplicantReferenceEntity.ApplicantIdProperty);
            aMapDictionary.am_AddDataMap("FullName", JA_ApplicantReferenceEntity.FullNameProperty);
            aMapDictionary.am_AddDataMap("Relationship", JA_ApplicantReferenceEntity.RelationshipProperty);
            aMapDictionary.am_AddDataMap("Company", JA_ApplicantReferenceEntity.CompanyProperty);
            aMapDictionary.am_AddDataMap("Phone", JA_ApplicantReferenceEntity.PhoneProperty);
            aMapDictionary.am_AddDataMap("Address", JA_ApplicantReferenceEntity.AddressProperty);
            aMapDictionary.am_AddDataMap("CreateDateTime", JA_ApplicantReferenceEntity.CreateDateTimeProperty);
            aMapDictionary.am_AddDataMap("CreateUser", JA_ApplicantReferenceEntity.CreateUserProperty);
            aMapDictionary.am_AddDataMap("LastChangeDateTime", JA_ApplicantReferenceEntity.LastChangeDateTimeProperty);
            aMapDictionary.am_AddDataMap("LastChangeUser", JA_ApplicantReferenceEntity.LastChangeUserProperty);
            aMapDictionary.am_AddDataMap("IsDeleted", JA_ApplicantReferenceEntity.IsDeletedProperty);
            aMapDictionary.am_AddDataMap("DeletedDateTime", JA_ApplicantReferenceEntity.DeletedDateTimeProperty);
            aMapDictionary.am_AddDataMap("DeletedUser", JA_ApplicantReferenceEntity.DeletedUserProperty);
            aMapDictionary.am_AddDataMap("Sequence", JA_ApplicantReferenceEntity.SequenceProperty);

            // Converts the builder into the dictionary type that the override must return.
            return aMapDictionary.am_ToDictionary();
        }
    }
}
