/*
 * Maps the FWJM table's columns to JobsEntity properties and declares a left join to FWJC on
 * MonitorID, so one column, MonitorName, comes from the joined table. am_LoadFieldMaps sets
 * ap_PrimaryTable, and am_LoadRelationshipMaps reads it when it builds its dictionary. Field maps
 * therefore need to load first for the join to start from FWJM.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsDataEntity;


namespace NORSAVAN.JobsDataMaps
{
    public class JobsMaps : AB_DataMaps
    {
        private const string FWJMTableName = "FWJM";
        private const string FWJCTableName = "FWJC";

        public JobsMaps() { }

        public JobsMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is assigned only in am_LoadFieldMaps in this class, so this relies
            // on the field maps having been loaded already.
            var rMPs = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Direct Relationships
            rMPs.am_AddRelationshipMap(FWJCTableName, JoinType.LeftJoin)
                .am_JoinWhere("MonitorID", "MonitorID", "=");

            return rMPs;
        }


        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {

            // Sets the shared primary table name that am_LoadRelationshipMaps later uses as the
            // join's starting table.
            ap_PrimaryTable = FWJMTableName;
            AB_DataMapsDictionary fMPs = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Id Property
            fMPs.am_AddDataMap("JobID", JobsEntity.JobIDProperty, false, null, null, null, true, false, null, null, null, null, false);

            fMPs.am_AddDataMap("MonitorID", JobsEntity.MonitorIDProperty);
            fMPs.am_AddDataMap("Name", JobsEntity.NameProperty);
            fMPs.am_AddDataMap("Description", JobsEntity.DescriptionProperty);
            fMPs.am_AddDataMap("Status", JobsEntity.StatusProperty);
            fMPs.am_AddDataMap("CurrentCommand", JobsEntity.CurrentCommandProperty);
            fMPs.am_AddDataMap("JobGroup", JobsEntity.JobGroupProperty);
            fMPs.am_AddDataMap("AssemblyURI", JobsEntity.AssemblyURIProperty);
            fMPs.am_AddDataMap("AssemblyClass", JobsEntity.AssemblyClassProperty);
            fMPs.am_AddDataMap("AssemblyCulture", JobsEntity.AssemblyCultureProperty);
            fMPs.am_AddDataMap("AssemblyVersion", JobsEntity.AssemblyVersionProperty);
            fMPs.am_AddDataMap("AssemblyPublicKey", JobsEntity.AssemblyPublicKeyProperty);
            fMPs.am_AddDataMap("Parameters", JobsEntity.ParametersProperty);
            fMPs.am_AddDataMap("JobStartedDate", JobsEntity.JobStartedDateProperty);
            fMPs.am_AddDataMap("JobEndedDate", JobsEntity.JobEndedDateProperty);

            fMPs.am_AddDataMap("CreateDate", JobsEntity.CreateDateProperty);
            fMPs.am_AddDataMap("CreateUser", JobsEntity.CreateUserProperty);
            fMPs.am_AddDataMap("LastChangedDate", JobsEntity.LastChangedDateProperty);
            fMPs.am_AddDataMap("LastChangedUser", JobsEntity.LastChangedUserProperty);
            fMPs.am_AddDataMap("JobOutput", JobsEntity.JobOutputProperty);

            // The interpolation yields the key "FWJC.MonitorName", and the third argument names
            // the joined table that supplies the column.
            fMPs.am_AddDataMap($"{FWJCTableName}.{"MonitorName"}", JobsEntity.MonitorNameProperty, FWJCTableName);

            return fMPs.am_ToDictionary();
        }

    }

}
