/*
 * Maps the columns of the "FWRL" data source onto AB_UserRecordLockEntity properties, and adds two
 * user columns taken from "FWUS" through a join on the user ID. am_LoadFieldMaps assigns
 * ap_PrimaryTable, and am_LoadRelationshipMaps reads it for the left side of that join. So the
 * field maps need to be loaded first for the join to name "FWRL".
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserRecordLockDataMaps
{
    public class UserRecordLockMaps : AB_DataMaps
    {
        public UserRecordLockMaps()
        { }

        /// <summary>
        /// The qualifier goes only to the base constructor; am_LoadFieldMaps takes its own
        /// Qualifier argument and passes that to each map.
        /// </summary>
        public UserRecordLockMaps(string Qualifier) : base(Qualifier)
        { }

        #region Relationship Maps

        /// <summary>
        ///     Defines relationships between data source objects based on keys or custom joins.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var ap_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            // An inner join drops any lock row whose user ID has no matching "FWUS" row, so such
            // locks never appear in results.
            var vl_Map = new AB_RelationshipMap(ap_PrimaryTable, "FWUS", JoinType.eInnerJoin, true);
            // Links the lock's FWRLUSID to the user's FWUSID, so each lock row picks up the
            // columns of the user who holds it.
            vl_Map.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ap_PrimaryTable, "FWRLUSID"), "=", new AB_QueryField("FWUS", "FWUSID")));
            // Keyed "FWUS", the same name the last two field maps give as their table, which is
            // how those columns find this join.
            ap_RelationshipMaps.Add("FWUS", vl_Map);
            return ap_RelationshipMaps;
        }

        #endregion

        #region Property Map

        /// <summary>
        ///     Defines a set of metadata for mapping data source columns to the class' entity properties.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> ap_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Assigned before any map is built, because each reference below is handed
            // ap_PrimaryTable as its table.
            ap_PrimaryTable = "FWRL";
            var vl_Map = new AB_DataSourcePropertyReference("FWRLUSID", AB_UserRecordLockEntity.UserIDProperty, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Each map is keyed by its ap_DbName, and Dictionary.Add throws on a repeated key, so
            // no two maps here may share that name.
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLJBNO", AB_UserRecordLockEntity.JobNumberProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLJBNM", AB_UserRecordLockEntity.JobNameProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            // The sign-on date and time are kept as two separate numeric columns, and so are the
            // lock date and time below.
            vl_Map = new AB_DataSourcePropertyReference("FWRLONDT", AB_UserRecordLockEntity.SignOnDateProperty, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLONTM", AB_UserRecordLockEntity.SignOnTimeProperty, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLFLNM", AB_UserRecordLockEntity.FileObjectNameProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLFLKY", AB_UserRecordLockEntity.FileObjectKeyProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLLKDT", AB_UserRecordLockEntity.LockDateProperty, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWRLLKTM", AB_UserRecordLockEntity.LockTimeProperty, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            // Unlike every other map here, this one is given no table (null) rather than "FWRL" or
            // "FWUS".
            vl_Map = new AB_DataSourcePropertyReference("FWRLLKDTV", AB_UserRecordLockEntity.LockDate2Property, AB_EntityFieldType.eNumeric, new List<string> { "*ALL" }, (string)null, Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            // These two columns come from "FWUS", so they are filled only through the relationship
            // that am_LoadRelationshipMaps defines.
            vl_Map = new AB_DataSourcePropertyReference("FWUSUS", AB_UserRecordLockEntity.UserNameProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, "FWUS", Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            vl_Map = new AB_DataSourcePropertyReference("FWUSDS", AB_UserRecordLockEntity.UserDescriptionProperty, AB_EntityFieldType.eString, new List<string> { "*ALL" }, "FWUS", Qualifier);
            ap_FieldMaps.Add(vl_Map.ap_DbName, vl_Map);

            // Returns eleven maps: nine for lock columns and two for user columns.
            return ap_FieldMaps;
        }

        #endregion
    }
}
