/*
 * Maps job entity properties to the columns of the FWJM table, and inner-joins FWJC on MonitorID
 * so that each job can also carry a monitor name. am_LoadFieldMaps assigns ap_PrimaryTable, and
 * am_LoadRelationshipMaps then reads it as the left side of the join. Within this class, that
 * property is set only in am_LoadFieldMaps, so the field maps should load before the relationship
 * maps are built.
 */
namespace NORSAVAN.JobsDataMaps
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.JobsDataEntity;
    using System.Collections.Generic;
    using OBMERA.Core.NORSAVAN.Base.Extensions;

    public class JobsMaps : AB_DataMaps
    {
        /// <summary>
        /// FWJM holds the job rows themselves and is the primary table of every query built from
        /// this map.
        /// </summary>
        private const string FWJMTableName = "FWJM";
        /// <summary>
        /// FWJC is the joined table; its only mapped column is MonitorName.
        /// </summary>
        private const string FWJCTableName = "FWJC";

        #region Constructors

        /// <summary>
        /// Constructs JobsMaps with no column qualifier.
        /// Calls constructor with no value.
        /// </summary>
        public JobsMaps() : base()
        {
        }

        /// <summary>
        /// Constructs JobsMaps with a column qualifier value.
        /// </summary>
        /// <param name="qualifier">The value that will be used to produce the qualifier for all columns in the map.</param>
        public JobsMaps(string qualifier) : base(qualifier)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Loads the Relationship Maps 
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary is seeded with ap_PrimaryTable, which should already hold FWJM from
            // am_LoadFieldMaps.
            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // With an inner join, a job with no FWJC row sharing its MonitorID is left out of the
            // results entirely.
            relationshipMaps.am_AddRelationshipMap(FWJCTableName, JoinType.Inner)
                            .am_JoinWhere("MonitorID", "MonitorID");

            // The typed dictionary is returned through the base signature's plain Dictionary
            // return type.
            return relationshipMaps;
        }

        /// <summary>
        /// loads the dictionary of AB_DataSourcePropertyReference which defines the property<->column mappings 
        /// between your entity and the data source.
        /// </summary>
        /// <param name="qualifier"></param>
        /// <returns></returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // The table is assigned before the dictionary is created, so that both the column maps
            // and the later join use FWJM.
            ap_PrimaryTable = FWJMTableName;
            AB_DataMapsDictionary fieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Only JobID passes the full argument list, with explicit option values; the rest use
            // the short overload. The last entry interpolates to the name FWJC.MonitorName and
            // passes FWJCTableName, which binds that column to the joined table instead of FWJM.
            fieldMaps.am_AddDataMap("JobID", JobsEntity.JobIDProperty, false, null, null, null, true, false, null, null, null, null, false)
                     .am_AddDataMap("MonitorID", JobsEntity.MonitorIDProperty)
                     .am_AddDataMap("Name", JobsEntity.NameProperty)
                     .am_AddDataMap("Description", JobsEntity.DescriptionProperty)
                     .am_AddDataMap("Status", JobsEntity.StatusProperty)
                     .am_AddDataMap("CurrentCommand", JobsEntity.CurrentCommandProperty)
                     .am_AddDataMap("JobGroup", JobsEntity.JobGroupProperty)
                     .am_AddDataMap("AssemblyURI", JobsEntity.AssemblyURIProperty)
                     .am_AddDataMap("AssemblyClass", JobsEntity.AssemblyClassProperty)
                     .am_AddDataMap("AssemblyCulture", JobsEntity.AssemblyCultureProperty)
                     .am_AddDataMap("AssemblyVersion", JobsEntity.AssemblyVersionProperty)
                     .am_AddDataMap("AssemblyPublicKey", JobsEntity.AssemblyPublicKeyProperty)
                     .am_AddDataMap("Parameters", JobsEntity.ParametersProperty)
                     .am_AddDataMap("JobStartedDate", JobsEntity.JobStartedDateProperty)
                     .am_AddDataMap("JobEndedDate", JobsEntity.JobEndedDateProperty)
                     .am_AddDataMap("CreateDate", JobsEntity.CreateDateProperty)
                     .am_AddDataMap("CreateUser", JobsEntity.CreateUserProperty)
                     .am_AddDataMap("LastChangedDate", JobsEntity.LastChangedDateProperty)
                     .am_AddDataMap("LastChangedUser", JobsEntity.LastChangedUserProperty)
                     .am_AddDataMap("JobOutput", JobsEntity.JobOutputProperty)
                     .am_AddDataMap($"{FWJCTableName}.{"MonitorName"}", JobsEntity.MonitorNameProperty, FWJCTableName);

            // Each chained call returns the same builder, so this one dictionary holds all
            // twenty-one mappings.
            return fieldMaps.am_ToDictionary();
        }
        #endregion
    }
}
