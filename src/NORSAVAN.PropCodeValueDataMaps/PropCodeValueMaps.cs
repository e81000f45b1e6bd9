/*
 * Describes how PropCodeValueEntity properties map to database columns, most of them in table FWPV
 * and two in table FWPB. am_LoadRelationshipMaps supplies one inner join from FWPV to FWPB on
 * FWPVPBID = FWPBID. am_LoadFieldMaps makes FWPV the primary table and returns one reference per
 * column, keyed by column name, giving the entity property, field type, table and qualifier. The
 * two FWPB references can only be filled when the "FWPB" join is applied.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropCodeValueDataEntity;

namespace NORSAVAN.PropCodeValueDataMaps
{
    public class PropCodeValueMaps : AB_DataMaps
    {
        public PropCodeValueMaps() : base() { }

        /// <summary>
        /// The qualifier goes to the base class; am_LoadFieldMaps takes its own Qualifier argument
        /// and passes it to every reference it builds.
        /// </summary>
        public PropCodeValueMaps(string Qualifier) : base(Qualifier) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary is keyed by the name of the related table, so one entry per joined
            // table can be held.
            Dictionary<string, AB_RelationshipMap> LO_Return = new Dictionary<string, AB_RelationshipMap> ();

            // Relates FWPV to FWPB with an inner join, so FWPV rows with no matching FWPB row drop
            // out of joined results.
            AB_RelationshipMap LO_RelationshipMap = new AB_RelationshipMap ( "FWPV",
                                                                             "FWPB",
                                                                             JoinType.INNER_JOIN,
                                                                             true );
            // Matches FWPV.FWPVPBID to FWPB.FWPBID; FWPVPBID is also mapped below as the entity's
            // PropertyCodeTableID.
            LO_RelationshipMap.ap_JoinConditions.Add ( new AB_JoinCondition ( new AB_QueryField ( "FWPV", "FWPVPBID" ),
                                                                              "=",
                                                                              new AB_QueryField ( "FWPB", "FWPBID" ) ) );
            // The key "FWPB" matches the table name given to the FWPBNM and FWPBDS references at
            // the end of am_LoadFieldMaps.
            LO_Return.Add ( "FWPB", LO_RelationshipMap );

            return LO_Return;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName; Dictionary.Add throws ArgumentException on a
            // duplicate key, so every column name may be added only once.
            Dictionary<string, AB_DataSourcePropertyReference> LO_Return = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must be set before the references below, which read ap_PrimaryTable as their table;
            // moved later, they would take whatever value the property held before.
            ap_PrimaryTable = "FWPV";

            // One variable is reused for every reference; each object is added to the dictionary
            // before the variable is pointed at the next one.
            AB_DataSourcePropertyReference LO_Mapped = null;
            // The record ID and the parent-table ID both use RecordID_UN, and each reference gets
            // its own new list holding "*ALL".
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVID", PropCodeValueEntity.PropertyCodeValueIDProperty, AB_EntityFieldType.RecordID_UN, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVPBID", PropCodeValueEntity.PropertyCodeTableIDProperty, AB_EntityFieldType.RecordID_UN, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVNM", PropCodeValueEntity.ValueProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDS", PropCodeValueEntity.DescriptionProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            // The display sequence uses the same RecordID_UN field type as the ID columns.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDSQ", PropCodeValueEntity.DefaultDisplaySequenceProperty, AB_EntityFieldType.RecordID_UN, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            // A Bool_FT field needs column equivalents for true and false, set on this reference
            // before it is added.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVAFL", PropCodeValueEntity.ActiveProperty, AB_EntityFieldType.Bool_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Entity true is stored as "A" and false as "I", so an active value written here
            // becomes "A" in FWPVAFL.
            LO_Mapped.ap_DbTrueEquivalent = "A";
            LO_Mapped.ap_DbFalseEquivalent = "I";
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            // Dates and times are kept in separate columns: date parts use DateTimeLocal_FT and
            // time parts use TimeOfDay_FT.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVACDT", PropCodeValueEntity.ActiveChangeDateProperty, AB_EntityFieldType.DateTimeLocal_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCD", PropCodeValueEntity.CodeProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            // From here the create, last-change and delete groups each map six columns: user,
            // date, time, job, job number and system user.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRUS", PropCodeValueEntity.CreateUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRDT", PropCodeValueEntity.CreateDateProperty, AB_EntityFieldType.DateTimeLocal_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRTM", PropCodeValueEntity.CreateTimeProperty, AB_EntityFieldType.TimeOfDay_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRJB", PropCodeValueEntity.CreateJobProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRJN", PropCodeValueEntity.CreateJobNumberProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVCRSU", PropCodeValueEntity.CreateSystemUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCUS", PropCodeValueEntity.LastChangeUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCDT", PropCodeValueEntity.LastChangeDateProperty, AB_EntityFieldType.DateTimeLocal_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCTM", PropCodeValueEntity.LastChangeTimeProperty, AB_EntityFieldType.TimeOfDay_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCJB", PropCodeValueEntity.LastChangeJobProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCJN", PropCodeValueEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVLCSU", PropCodeValueEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            // The delete flag is mapped as String_FT with no true/false equivalents, so its column
            // value passes through as text.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLFL", PropCodeValueEntity.DeleteFlagProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLUS", PropCodeValueEntity.DeleteUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLDT", PropCodeValueEntity.DeleteDateProperty, AB_EntityFieldType.DateTimeLocal_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLTM", PropCodeValueEntity.DeleteTimeProperty, AB_EntityFieldType.TimeOfDay_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLJB", PropCodeValueEntity.DeleteJobProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLJN", PropCodeValueEntity.DeleteJobNumberProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPVDLSU", PropCodeValueEntity.DeleteSystemUserProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);

            // These two references name "FWPB" instead of ap_PrimaryTable; their values come
            // through the join built in am_LoadRelationshipMaps.
            LO_Mapped = new AB_DataSourcePropertyReference("FWPBNM", PropCodeValueEntity.PropertyCodeTableProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, "FWPB", Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);
            LO_Mapped = new AB_DataSourcePropertyReference("FWPBDS", PropCodeValueEntity.PropertyCodeTableDescriptionProperty, AB_EntityFieldType.String_FT, new List<string>() { "*ALL" }, "FWPB", Qualifier);
            LO_Return.Add(LO_Mapped.ap_DbName, LO_Mapped);

            // Holds 29 entries: 27 FWPV columns and 2 FWPB columns.
            return LO_Return;
        }
    }
}
