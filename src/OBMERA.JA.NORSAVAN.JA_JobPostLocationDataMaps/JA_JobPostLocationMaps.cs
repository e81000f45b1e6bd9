/*
 * Maps the JA_JobPostLocation table to job post location entity properties for the data layer.
 * am_LoadFieldMaps sets ap_PrimaryTable and registers ten columns by name, with no table argument.
 * am_LoadRelationshipMaps builds a relationship set on ap_PrimaryTable and adds no joins. Since
 * this class assigns ap_PrimaryTable only in am_LoadFieldMaps, loading relationships first would
 * use whatever value the property held before.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using System.Collections.Generic;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataMaps
{
    public class JA_JobPostLocationMaps : AB_DataMaps
    {
        private const string JA_JobPostLocationTableName = "JA_JobPostLocation";
        
        public JA_JobPostLocationMaps()
        {
        }

        /// <summary>
        /// The qualifier goes to the base constructor. am_LoadFieldMaps gets its own qualifier,
        /// which is passed on to the map builder.
        /// </summary>
        public JA_JobPostLocationMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // No relationships are added, so other tables can reach location columns only through
            // joins they declare themselves, as the job post mapping does.
            AB_RelationshipMapsDictionary currentRelationshipMaps = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);

            return currentRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            this.ap_PrimaryTable = JA_JobPostLocationTableName;
            
            AB_DataMapsDictionary thisMapDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // MappingType.Db
            thisMapDictionary.am_AddDataMap("JobPostLocationId", JA_JobPostLocationEntity.JobPostLocationIdProperty);
            // Location and LocationAddress are the columns the job post mapping reads through its
            // join on JobPostLocationId.
            thisMapDictionary.am_AddDataMap("Location", JA_JobPostLocationEntity.LocationProperty);
            thisMapDictionary.am_AddDataMap("LocationAddress", JA_JobPostLocationEntity.LocationAddressProperty);
            thisMapDictionary.am_AddDataMap("CreateDateTime", JA_JobPostLocationEntity.CreateDateTimeProperty);
            thisMapDictionary.am_AddDataMap("CreateUser", JA_JobPostLocationEntity.CreateUserProperty);
            thisMapDictionary.am_AddDataMap("LastChangeDateTime", JA_JobPostLocationEntity.LastChangeDateTimeProperty);
            thisMapDictionary.am_AddDataMap("LastChangeUser", JA_JobPostLocationEntity.LastChangeUserProperty);
            thisMapDictionary.am_AddDataMap("IsDeleted", JA_JobPostLocationEntity.IsDeletedProperty);
            thisMapDictionary.am_AddDataMap("DeletedDateTime", JA_JobPostLocationEntity.DeletedDateTimeProperty);
            thisMapDictionary.am_AddDataMap("DeletedUser", JA_JobPostLocationEntity.DeletedUserProperty);

            return thisMapDictionary.am_ToDictionary();
        }
    }
}
