/*
 * Maps group-user records stored in table FWGU to GroupUsersEntity properties and describes how
 * related tables are joined in. am_LoadRelationshipMaps builds three left joins keyed by the
 * joined table's name, each linking a FWGU foreign-key column to that table's ID column.
 * am_LoadFieldMaps sets FWGU as the primary table, maps eighteen FWGU columns with the tags "*ALL"
 * and "PrimaryFileOnly", then maps seven table-qualified columns from FWUG, FWUS and FWCL tagged
 * only "*ALL". Each joined-column map names its source table with the same string used as that
 * table's relationship key.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.GroupUsersDataEntity;

namespace NORSAVAN.GroupUsersDataMaps
{
    public class GroupUsersMaps : AB_DataMaps
    {
        /// <summary>
        /// These names are used in three places: as relationship dictionary keys, as join sides,
        /// and as prefixes in qualified column names. Renaming one constant changes all three uses
        /// together.
        /// </summary>
        private const string FWGUTableName = "FWGU";
        private const string FWUGTableName = "FWUG";
        private const string FWUSTableName = "FWUS";
        private const string FWCLTableName = "FWCL";

        public GroupUsersMaps()
        {
        }

        public GroupUsersMaps(string Qualifier)
            : base(Qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A left join keeps every FWGU row, even when no FWUG row has a matching FWUGID.
            var lv_FWUG_mapRelationship = new AB_RelationshipMap(FWGUTableName, FWUGTableName, JoinType.LeftJoin, true);
            lv_FWUG_mapRelationship.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(FWGUTableName, "FWGUUGID"), "=", new AB_QueryField(FWUGTableName, "FWUGID")));
            var lv_FWCL_mapRelationship = new AB_RelationshipMap(FWGUTableName, FWCLTableName, JoinType.LeftJoin, true);
            lv_FWCL_mapRelationship.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(FWGUTableName, "FWGUCLID"), "=", new AB_QueryField(FWCLTableName, "FWCLID")));
            var lv_FWUS_mapRelationship = new AB_RelationshipMap(FWGUTableName, FWUSTableName, JoinType.LeftJoin, true);
            lv_FWUS_mapRelationship.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(FWGUTableName, "FWGUUSID"), "=", new AB_QueryField(FWUSTableName, "FWUSID")));
            // Keys are the joined table names, so each table can appear only once. A second entry
            // with an existing key would make the collection initializer throw ArgumentException.
            return new Dictionary<string, AB_RelationshipMap>
            {
                {
                    FWUGTableName, lv_FWUG_mapRelationship
                },
                {
                    FWCLTableName, lv_FWCL_mapRelationship
                },
                {
                    FWUSTableName, lv_FWUS_mapRelationship
                }
            };
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set before building the dictionary, which reads it. Calling this method also changes
            // the instance's primary table to FWGU.
            ap_PrimaryTable = FWGUTableName;

            var lv_DataMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            // A single list instance is passed to all eighteen FWGU column maps, so each
            // primary-table column carries both tags. Joined-table columns below carry only
            // "*ALL".
            var hv_ValidTags = new List<string>()
            {
                "*ALL",
                "PrimaryFileOnly"
            };
            lv_DataMaps.am_AddDataMap("FWGUUGID", GroupUsersEntity.GroupIDProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUUSID", GroupUsersEntity.UserIDProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCLID", GroupUsersEntity.ClassIDProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUPRSQ", GroupUsersEntity.PrioritySequenceProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUSC", GroupUsersEntity.ScopeProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUSYFL", GroupUsersEntity.SystemFlagProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRDT", GroupUsersEntity.CreateDateProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRTM", GroupUsersEntity.CreateTimeProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRUS", GroupUsersEntity.CreateUserProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRSU", GroupUsersEntity.CreateSystemUserProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRJB", GroupUsersEntity.CreateJobProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGUCRJN", GroupUsersEntity.CreateJobNumberProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCDT", GroupUsersEntity.LastChangeDateProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCTM", GroupUsersEntity.LastChangeTimeProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCUS", GroupUsersEntity.LastChangeUserProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCSU", GroupUsersEntity.LastChangeSystemUserProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCJB", GroupUsersEntity.LastChangeJobProperty, false, hv_ValidTags);
            lv_DataMaps.am_AddDataMap("FWGULCJN", GroupUsersEntity.LastChangeJobNumberProperty, false, hv_ValidTags);
            // String.Format yields "FWUG.FWUGNM". The third argument names FWUG, which matches the
            // relationship key for the join on FWGUUGID = FWUGID.
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWUGTableName, "FWUGNM"), GroupUsersEntity.NameProperty, FWUGTableName, new List<string> { "*ALL" });
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWUGTableName, "FWUGDS"), GroupUsersEntity.DescriptionProperty, FWUGTableName, new List<string> { "*ALL" });
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSUS"), GroupUsersEntity.UserNameProperty, FWUSTableName, new List<string> { "*ALL" });
            // Reads FWUSID from the joined FWUS row, not from FWGU. Through the join condition it
            // equals FWGUUSID only when a matching FWUS row exists.
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSID"), GroupUsersEntity.UserIDIDProperty, FWUSTableName, new List<string> { "*ALL" });
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWUSTableName, "FWUSDS"), GroupUsersEntity.UserDescriptionProperty, FWUSTableName, new List<string> { "*ALL" });
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWCLTableName, "FWCLNM"), GroupUsersEntity.ClassNameProperty, FWCLTableName, new List<string> { "*ALL" });
            lv_DataMaps.am_AddDataMap(String.Format("{0}.{1}", FWCLTableName, "FWCLDS"), GroupUsersEntity.ClassDescriptionProperty, FWCLTableName, new List<string> { "*ALL" });
            // Returns the finished column-to-property dictionary built from all twenty-five maps
            // added above.
            return lv_DataMaps.am_ToDictionary();
        }
    }
}
