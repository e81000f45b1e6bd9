/*
 * Describes how one entity's properties are stored across two tables: the primary table FWTR and
 * the table FWRT, which is joined to it. am_LoadRelationshipMaps returns the join between the two
 * tables, keyed by the joined table's name. am_LoadFieldMaps returns one column-to-property entry
 * per column, keyed by database name, and sets ap_PrimaryTable as it runs. The two FWRT entries in
 * the field maps depend on the join under that same table name to reach those columns.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.TypeReferenceDataEntity;

namespace NORSAVAN.TypeReferenceDataMaps
{
    /// <summary>
    /// Only the two AB_DataMaps overrides are implemented here; the rest comes from the base class.
    /// </summary>
    public class TypeReferenceMaps : AB_DataMaps
    {
        #region Relevant Table Names
        /// <summary>
        /// Each constant is used both as a join-condition table and as the table argument of field
        /// entries, so changing one changes both.
        /// </summary>
        private const string TypeReferenceTableName = "FWTR";
        private const string RemarkTypeTableName = "FWRT";
        #endregion

        #region Constructors
        /// <summary>
        /// Passes no qualifier; am_LoadFieldMaps receives its qualifier as a parameter rather than
        /// reading one stored by these constructors.
        /// </summary>
        public TypeReferenceMaps()
            : base() { }
        /// <summary>
        /// Forwards Qualifier unchanged to the base constructor.
        /// </summary>
        public TypeReferenceMaps(string Qualifier)
            : base(Qualifier) { }
        #endregion

        #region Implementation of Abstract AB_DataMaps Methods

        /// <summary>
        /// Builds a new dictionary on every call and holds one entry: the join from FWTR to FWRT.
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var t_retVal = new Dictionary<string, AB_RelationshipMap>();

            // A left outer join keeps FWTR rows that have no matching FWRT row, so the two remark
            // columns mapped below can come back empty for such rows.
            AB_RelationshipMap t_rm = new AB_RelationshipMap(TypeReferenceTableName, RemarkTypeTableName, JoinType.LEFT_OUTER_JOIN, true);
            // A row matches when FWTR's FWTRRTID equals FWRT's FWRTID; FWTRRTID is also mapped
            // below as RemarkTypeIDProperty, so the entity carries the join key itself.
            t_rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(TypeReferenceTableName, "FWTRRTID"),
                                                                               "=",
                                                                               new AB_QueryField(RemarkTypeTableName, "FWRTID")));
            // Keyed by the joined table's name, the same name the remark-type field entries use as
            // their table.
            t_retVal.Add(RemarkTypeTableName, t_rm);
            return t_retVal;
        }

        /// <summary>
        /// Builds 21 entries, 19 for FWTR columns and 2 for FWRT columns, all with the same "*ALL"
        /// list and the caller's Qualifier.
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            var t_retVal = new Dictionary<String, AB_DataSourcePropertyReference>();

            // Must be set before the entries below, because they read ap_PrimaryTable as their
            // table argument; the assignment also changes the object's state on each call.
            ap_PrimaryTable = TypeReferenceTableName;

            AB_DataSourcePropertyReference t_fm;

            // Each entry ties a column name to an entity property descriptor and a field type;
            // character and integer are the only two types used in this method.
            t_fm = new AB_DataSourcePropertyReference("FWTRTYPE", TypeReferenceEntity.ReferenceTypeProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws if a key is already present, so every entry must produce a
            // distinct ap_DbName.
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRTPEX", TypeReferenceEntity.ReferenceTypeExtensionProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRRFNO", TypeReferenceEntity.ReferenceNumberProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            // This column is the left side of the join condition in am_LoadRelationshipMaps;
            // renaming it here alone would leave the two maps out of step.
            t_fm = new AB_DataSourcePropertyReference("FWTRRTID", TypeReferenceEntity.RemarkTypeIDProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRSQNO", TypeReferenceEntity.SequenceNumberProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRRPFL", TypeReferenceEntity.ReplaceFlagProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRSYFL", TypeReferenceEntity.SystemFlagProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            // Creation and last-change dates and times are declared INTEGER, not date types, so
            // any conversion falls to whatever reads these entries.
            t_fm = new AB_DataSourcePropertyReference("FWTRCRDT", TypeReferenceEntity.CreateDateProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRCRTM", TypeReferenceEntity.CreateTimeProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRCRUS", TypeReferenceEntity.CreateUserProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRCRSU", TypeReferenceEntity.CreateSystemUserProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);


            t_fm = new AB_DataSourcePropertyReference("FWTRCRJB", TypeReferenceEntity.CreateJobProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRCRJN", TypeReferenceEntity.CreateJobNumberProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCDT", TypeReferenceEntity.LastChangeDateProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCTM", TypeReferenceEntity.LastChangeTimeProperty,
                                                    AB_EntityFieldType.INTEGER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCUS", TypeReferenceEntity.LastChangeUserProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCSU", TypeReferenceEntity.LastChangeSystemUserProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCJB", TypeReferenceEntity.LastChangeJobProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWTRLCJN", TypeReferenceEntity.LastChangeJobNumberProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            // These two entries name RemarkTypeTableName instead of ap_PrimaryTable, so their
            // values come through the join rather than from FWTR.
            t_fm = new AB_DataSourcePropertyReference("FWRTTP", TypeReferenceEntity.RemarkTypeProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, RemarkTypeTableName, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            t_fm = new AB_DataSourcePropertyReference("FWRTDS", TypeReferenceEntity.RemarkDescriptionProperty,
                                                    AB_EntityFieldType.CHARACTER, new List<String>() { "*ALL" }, RemarkTypeTableName, Qualifier);
            t_retVal.Add(t_fm.ap_DbName, t_fm);

            // Returns a newly built dictionary on each call; callers get no shared instance.
            return t_retVal;
        }
        #endregion
    }
}
