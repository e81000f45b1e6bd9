/*
 * Describes how an option-user-value entity maps onto database tables for the AB_DataMaps base
 * class. am_LoadRelationshipMaps builds left joins from the FWOU table to five lookup tables and
 * keys each join by the joined table's name. am_LoadFieldMaps makes FWOU the primary table and
 * pairs every column with an AB_OptionUserValueEntity property, keying each pair by its database
 * name. Both methods use the same table-name constants, so the table a joined field map reads from
 * is the same string as the key of the relationship that reaches it.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionUserValueDataMaps
{
    /// <summary>
    /// Supplies no state of its own beyond what the base holds: both overrides build fresh
    /// dictionaries on each call from the constants below.
    /// </summary>
    public class OptionUserValueMaps : AB_DataMaps
    {
        #region Public Constant

        /// <summary>
        /// The primary table: every relationship starts here and the first block of field maps
        /// reads from it. The other five constants serve as relationship keys and as the table
        /// names of joined field maps, so renaming one must keep both uses in step.
        /// </summary>
        public const String OptionUserValueTableName = "FWOU";
        public const String SystemTableName = "FWSY";
        public const String ModuleTableName = "FWMD";
        public const String UsersTableName = "FWUS";
        public const String OptionValueTableName = "FWOV";
        public const String OptionTableName = "FWOP";

        #endregion

        #region Constructor

        public OptionUserValueMaps()
            : base()
        {
        }

        /// <summary>
        /// Qualifier is handed to the base unchanged; am_LoadFieldMaps receives its own Qualifier
        /// argument, which it passes to every field map.
        /// </summary>
        public OptionUserValueMaps(String Qualifier)
            : base(Qualifier)
        {
        }

        #endregion

        #region Overriden Method

        /// <summary>
        /// Returns a new dictionary on each call, holding five relationships, all left joins from
        /// FWOU with a single equality condition each.
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<String, AB_RelationshipMap> lcl_RelationshipColl = new Dictionary<String, AB_RelationshipMap>();
            // A left join keeps every FWOU row even when no FWOP row matches its FWOUOPID, so
            // option columns can come back empty rather than dropping the record.
            AB_RelationshipMap lcl_RelationshipOption = new AB_RelationshipMap(OptionUserValueTableName, OptionTableName, JoinType.LeftJoin, true);
            lcl_RelationshipOption.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionUserValueTableName, "FWOUOPID"), "=", new AB_QueryField(OptionTableName, "FWOPID")));
            // Keyed by the target table name; Dictionary.Add throws on a duplicate key, so each
            // table can be joined only once through this map.
            lcl_RelationshipColl.Add(OptionTableName, lcl_RelationshipOption);

            AB_RelationshipMap lcl_RelationshipUser = new AB_RelationshipMap(OptionUserValueTableName, UsersTableName, JoinType.LeftJoin, true);
            lcl_RelationshipUser.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionUserValueTableName, "FWOUUSID"), "=", new AB_QueryField(UsersTableName, "FWUSID")));
            lcl_RelationshipColl.Add(UsersTableName, lcl_RelationshipUser);

            AB_RelationshipMap lcl_RelationshipSystem = new AB_RelationshipMap(OptionUserValueTableName, SystemTableName, JoinType.LeftJoin, true);
            // System and module joins compare the FWOU id columns with the FWSYNO and FWMDNO
            // columns of the joined tables, while the option, user and option-value joins compare
            // against ID columns.
            lcl_RelationshipSystem.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionUserValueTableName, "FWOUSYID"), "=", new AB_QueryField(SystemTableName, "FWSYNO")));
            lcl_RelationshipColl.Add(SystemTableName, lcl_RelationshipSystem);

            AB_RelationshipMap lcl_RelationshipModule = new AB_RelationshipMap(OptionUserValueTableName, ModuleTableName, JoinType.LeftJoin, true);
            lcl_RelationshipModule.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionUserValueTableName, "FWOUMDID"), "=", new AB_QueryField(ModuleTableName, "FWMDNO")));
            lcl_RelationshipColl.Add(ModuleTableName, lcl_RelationshipModule);

            // Links the stored option-value id to FWOV, which supplies the option-value text and
            // description mapped at the end of am_LoadFieldMaps.
            AB_RelationshipMap lcl_RelationshipOptionValue = new AB_RelationshipMap(OptionUserValueTableName, OptionValueTableName, JoinType.LeftJoin, true);
            lcl_RelationshipOptionValue.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionUserValueTableName, "FWOUVLID"), "=", new AB_QueryField(OptionValueTableName, "FWOVID")));
            lcl_RelationshipColl.Add(OptionValueTableName, lcl_RelationshipOptionValue);

            return lcl_RelationshipColl;
        }

        /// <summary>
        /// Builds one map per column: twenty from FWOU, then one or two from each joined table,
        /// twenty-seven in all.
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        {
            Dictionary<String, AB_DataSourcePropertyReference> lcl_FieldMaps = new Dictionary<String, AB_DataSourcePropertyReference>();

            // Must be set before the FWOU maps below, because they read this.ap_PrimaryTable as
            // their table name; setting it later would give them whatever value it held before.
            this.ap_PrimaryTable = OptionUserValueTableName;

            // One variable is reused for every entry; each Add stores the current reference before
            // the next assignment replaces it.
            AB_DataSourcePropertyReference lcl_FieldMap = null;

            #region [FWOU]

            // Every map gets the same single-entry list holding "*ALL", plus the column name,
            // entity property, field type, table and Qualifier. The dictionary is keyed by the
            // map's ap_DbName, so two maps with the same database name would make Add throw.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUID", AB_OptionUserValueEntity.UserOptionIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUUSID", AB_OptionUserValueEntity.UserIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUSYID", AB_OptionUserValueEntity.SystemIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUMDID", AB_OptionUserValueEntity.ModuleIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUOPID", AB_OptionUserValueEntity.OptionIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            // FWOUOPTG is an option tag stored on the FWOU row itself, separate from the FWOPTG
            // tag mapped from the joined option table further down.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUOPTG", AB_OptionUserValueEntity.OptionTagProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUVLID", AB_OptionUserValueEntity.OptionValueIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            // FWOUVL is a string value held on the user row, while FWOUVLID is the integer link
            // used by the FWOV join.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUVL", AB_OptionUserValueEntity.ValueProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            // Creation and last-change stamps each keep date and time in separate columns, typed
            // Date and Time, alongside string job, job number, system user and user columns.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRDT", AB_OptionUserValueEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRJB", AB_OptionUserValueEntity.CreateJobProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRJN", AB_OptionUserValueEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRSU", AB_OptionUserValueEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRTM", AB_OptionUserValueEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOUCRUS", AB_OptionUserValueEntity.CreateUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCDT", AB_OptionUserValueEntity.LastChangedDateProperty, AB_EntityFieldType.Date, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCJB", AB_OptionUserValueEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            // The property name is used exactly as the entity class declares it; changing the
            // spelling here alone would not compile.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCJN", AB_OptionUserValueEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCSU", AB_OptionUserValueEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCTM", AB_OptionUserValueEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOULCUS", AB_OptionUserValueEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            #region [FWMD]

            // Fields from joined tables name that table instead of ap_PrimaryTable. Because every
            // join is a left join, these values can be absent when the FWOU row has no matching
            // module, option, value, system or user.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWMDNM", AB_OptionUserValueEntity.ModuleNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ModuleTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            #region [FWOP]

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOPDS", AB_OptionUserValueEntity.OptionDescriptionProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, OptionTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            // Maps the option table's tag to OptionNameProperty, which is distinct from the
            // OptionTagProperty taken from FWOUOPTG.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOPTG", AB_OptionUserValueEntity.OptionNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, OptionTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            #region [FWOV]

            // FWOVVLVL is the text of the linked option value from FWOV, as opposed to FWOUVL held
            // directly on the user row.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOVVLVL", AB_OptionUserValueEntity.OptionValueProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, OptionValueTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            lcl_FieldMap = new AB_DataSourcePropertyReference("FWOVDS", AB_OptionUserValueEntity.OptionValueDescriptionProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, OptionValueTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            #region [FWSY]

            // The system name comes through the FWOUSYID to FWSYNO join defined in
            // am_LoadRelationshipMaps.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWSYNM", AB_OptionUserValueEntity.SystemNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, SystemTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            #region [FWUS]

            // The user name comes through the FWOUUSID to FWUSID join.
            lcl_FieldMap = new AB_DataSourcePropertyReference("FWUSUS", AB_OptionUserValueEntity.UserNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, UsersTableName, Qualifier);
            lcl_FieldMaps.Add(lcl_FieldMap.ap_DbName, lcl_FieldMap);

            #endregion

            // The caller receives a new dictionary each time; nothing here caches it or stores it
            // on the instance, though ap_PrimaryTable stays set.
            return lcl_FieldMaps;
        }

        #endregion
    }
}
