/*
 * Maps job-log records to AB_UserJobLogEntity properties for the AB_DataMaps base class, and
 * declares two joined tables. am_LoadRelationshipMaps builds left joins from the primary table to
 * "FWUS" and "FWSY". am_LoadFieldMaps ties each column to an entity property, a field type, a list
 * of tags ("*ALL", "LASTLOGIN" or both), an owning table and the qualifier. am_LoadFieldMaps is
 * the method that sets ap_PrimaryTable to "FWJL", and the join definitions read that property, so
 * the joins only name "FWJL" once the field maps have been loaded.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserJobLogDataMaps
{
    /// <summary>
    /// Holds no state of its own; everything it builds lives in the dictionaries returned by the
    /// two overrides and in ap_PrimaryTable, inherited from AB_DataMaps.
    /// </summary>
    public class UserJobLogMaps : AB_DataMaps
    {

        public UserJobLogMaps()
            : base()
        {
        }

        /// <summary>
        /// Hands the qualifier to the base class; am_LoadFieldMaps also receives a qualifier and
        /// stamps it on every property reference it creates.
        /// </summary>
        public UserJobLogMaps(string Qualifier)
            : base(Qualifier)
        {
        }

        #region Load
        /// <summary>
        /// Returns a fresh dictionary keyed by joined table name, one entry per table.
        /// Dictionary.Add throws on a repeated key, so each table can be joined only once here.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> a_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            AB_RelationshipMap a_RelationshipMap = null;
            // Left join on FWJLUSID = FWUSID keeps job-log rows that have no matching user;
            // FWUSUS, declared in the field maps as belonging to "FWUS", is read through this
            // join.
            a_RelationshipMap = new AB_RelationshipMap(this.ap_PrimaryTable, "FWUS", JoinType.Left, true);
            a_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWJLUSID"), "=", new AB_QueryField("FWUS", "FWUSID")));
            a_RelationshipMaps.Add("FWUS", a_RelationshipMap);
            // Second left join, on FWJLSYNO = FWSYNO; it supplies FWSYNM and FWSYDS, which the
            // field maps assign to "FWSY".
            a_RelationshipMap = new AB_RelationshipMap(this.ap_PrimaryTable, "FWSY", JoinType.Left, true);
            a_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWJLSYNO"), "=", new AB_QueryField("FWSY", "FWSYNO")));
            a_RelationshipMaps.Add("FWSY", a_RelationshipMap);
            return a_RelationshipMaps;
        }

        /// <summary>
        /// Builds the column-to-property map keyed by each reference's ap_DbName; a repeated name
        /// would make Dictionary.Add throw and abort the whole load.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> a_PropertyReferences = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must come before the entries below, which pass ap_PrimaryTable as their owning
            // table; it is also the value am_LoadRelationshipMaps uses as the left side of both
            // joins.
            ap_PrimaryTable = "FWJL";
            AB_DataSourcePropertyReference a_PropertyReference = null;
            // User ID is tagged with both "*ALL" and "LASTLOGIN" and is also the key for the
            // "FWUS" join.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLUSID", AB_UserJobLogEntity.UserIDProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL", "LASTLOGIN" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLJBNO", AB_UserJobLogEntity.JobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLJBNM", AB_UserJobLogEntity.JobNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // Sign-on date and sign-on time are separate Number columns; the ConcatDate entry at
            // the end combines these two raw columns in SQL.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLONDT", AB_UserJobLogEntity.SignOnDateProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLONTM", AB_UserJobLogEntity.SignOnTimeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // System number carries the "LASTLOGIN" tag as well and is the key for the "FWSY"
            // join.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLSYNO", AB_UserJobLogEntity.SystemNumberProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL", "LASTLOGIN" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLOFDT", AB_UserJobLogEntity.SignOffDateProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLOFTM", AB_UserJobLogEntity.SignOffTimeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLMDNO", AB_UserJobLogEntity.MachineModelNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLSRNO", AB_UserJobLogEntity.MachineSerialNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLCPUN", AB_UserJobLogEntity.CPUSerialNumberAllNumericProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLCPUT", AB_UserJobLogEntity.CPUTypeAS400orS38Property, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLSSN", AB_UserJobLogEntity.SuperServerSymbolicServerNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLSSTY", AB_UserJobLogEntity.SuperServerConnectionTypeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // The only entry mapped as Decimal; every other column here is Number or String.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLCPFR", AB_UserJobLogEntity.CurrentOS400orCPFreleaselevelProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLDBUT", AB_UserJobLogEntity.DatabaseTypeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLDBID", AB_UserJobLogEntity.DatabaseIDProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLPART", AB_UserJobLogEntity.PartitionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLPDSC", AB_UserJobLogEntity.PartitionDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLACDT", AB_UserJobLogEntity.ActivityDateProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLACTM", AB_UserJobLogEntity.ActivityTimeProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLACIN", AB_UserJobLogEntity.ActivityIntervalSecondsProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLUMID", AB_UserJobLogEntity.LogonUserMachineIDProperty, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLUMNM", AB_UserJobLogEntity.LogonUserMachineNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLUMDS", AB_UserJobLogEntity.LogonUserMachineDescProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLPCNM", AB_UserJobLogEntity.PhysicalMachineNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLIP", AB_UserJobLogEntity.IPAddressProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLHTREF", AB_UserJobLogEntity.HTTPRefererProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLURL", AB_UserJobLogEntity.URLWebPageProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLENTPT", AB_UserJobLogEntity.EntryPointProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // This entry and the next two pass null instead of ap_PrimaryTable for the owning
            // table, so they are not tied to "FWJL" or to either joined table, unlike every other
            // entry.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLONDTV", AB_UserJobLogEntity.SignOnDate2Property, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, null, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLOFDTV", AB_UserJobLogEntity.SignOffDate2Property, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, null, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWJLACDTV", AB_UserJobLogEntity.ActivityDate2Property, AB_EntityFieldType.Number, new List<string>() { "*ALL" }, null, Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // Owned by "FWUS", so its value comes through the left join; where no user row
            // matches, the joined column is null.
            a_PropertyReference = new AB_DataSourcePropertyReference("FWUSUS", AB_UserJobLogEntity.UserNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, "FWUS", Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // System name is the one joined column tagged "LASTLOGIN"; the system description
            // below carries only "*ALL".
            a_PropertyReference = new AB_DataSourcePropertyReference("FWSYNM", AB_UserJobLogEntity.SystemnameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL", "LASTLOGIN" }, "FWSY", Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            a_PropertyReference = new AB_DataSourcePropertyReference("FWSYDS", AB_UserJobLogEntity.SystemdescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, "FWSY", Qualifier);
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);
            // Tagged only "LASTLOGIN", not "*ALL". Its value comes from the SQL expression set
            // just below rather than from a stored column named "ConcatDate".
            a_PropertyReference = new AB_DataSourcePropertyReference("ConcatDate", AB_UserJobLogEntity.ConcatDateProperty, AB_EntityFieldType.String, new List<string>() { "LASTLOGIN" }, ap_PrimaryTable, Qualifier)
            {
                // Left-pads the sign-on time to six characters and appends it to the sign-on date,
                // then takes the greatest string. For example, time 93015 becomes '00000093015',
                // then RIGHT(…, 6) gives '093015', so it sorts below '101500'. Unpadded, '93015'
                // would compare above '101500', because strings are compared character by
                // character. As an aggregate, MAX returns one value per group in whatever query
                // uses it.
                ap_FunctionExpression = "MAX(CONCAT(FWJLONDT,RIGHT(CONCAT('000000',FWJLONTM),6))) as ConcatDate"
            };
            a_PropertyReferences.Add(a_PropertyReference.ap_DbName, a_PropertyReference);

            // The returned dictionary holds 34 entries: 31 for "FWJL" or null, one for "FWUS", two
            // for "FWSY", plus ConcatDate counted among the "FWJL" ones.
            return a_PropertyReferences;
        }

        #endregion
    }
}
