/*
 * Describes how one entity, PropCodeValueEntity, is stored in the data source, through two
 * overrides of the AB_DataMaps base. am_LoadRelationshipMaps declares a left outer join from table
 * "FWPV" to table "FWPB" on FWPVPBID = FWPBID. am_LoadFieldMaps pairs each column with an entity
 * property, a field type and a source table. Most columns come from "FWPV", while the last two are
 * read from "FWPB" and so depend on that join. am_LoadFieldMaps also sets the shared
 * ap_PrimaryTable before building any reference that reads it.
 */
using NORSAVAN.PropCodeValueDataEntity;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;


namespace NORSAVAN.PropCodeValueDataMaps
{
    /// <summary>
    /// Holds no fields of its own; all state it touches, such as ap_PrimaryTable, belongs to
    /// AB_DataMaps.
    /// </summary>
    public class PropCodeValueMaps : AB_DataMaps
    {
        public PropCodeValueMaps() : base() { }

        /// <summary>
        /// The Qualifier given here goes only to the base constructor; am_LoadFieldMaps receives
        /// its own Qualifier argument and passes that one to every field reference.
        /// </summary>
        public PropCodeValueMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Builds a fresh dictionary on each call, keyed by the name of the joined table, with one
        /// entry for "FWPB".
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            // Names "FWPV" as a literal rather than through ap_PrimaryTable, so renaming the
            // primary table means changing both this line and am_LoadFieldMaps.
            AB_RelationshipMap PropCodeTableRelationship = new AB_RelationshipMap("FWPV", "FWPB", JoinType.LeftOuter, true);
            // The left side uses FWPVPBID, the same column that am_LoadFieldMaps maps to
            // PropertyCodeTableIDProperty, so the join and that property read one value.
            PropCodeTableRelationship.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWPV", "FWPVPBID"), "=", new AB_QueryField("FWPB", "FWPBID")));
            // The key "FWPB" is the same table name given to the FWPBNM and FWPBDS field
            // references below.
            RelationshipMaps.Add("FWPB", PropCodeTableRelationship);
            return RelationshipMaps;
        }

        /// <summary>
        /// Returns a new dictionary on each call; every reference gets the caller's Qualifier and
        /// the list { "*ALL" }.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must be set before the first reference is built, because every "FWPV" reference
            // below reads ap_PrimaryTable as its table argument.
            ap_PrimaryTable = "FWPV";
            // Arguments run in this order: column name, entity property, field type, the list,
            // source table and Qualifier; MapRef is reused and replaced for each column.
            AB_DataSourcePropertyReference MapRef = new AB_DataSourcePropertyReference("FWPVID", PropCodeValueEntity.PropertyCodeValueIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Entries are keyed by ap_DbName, so a second reference that reports a name already
            // present would make Dictionary.Add throw ArgumentException.
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVPBID", PropCodeValueEntity.PropertyCodeTableIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVNM", PropCodeValueEntity.ValueProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDS", PropCodeValueEntity.DescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDSQ", PropCodeValueEntity.DefaultDisplaySequenceProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            // The column holds a character code, and the entity sees it as a Boolean through the
            // two equivalents set next.
            MapRef = new AB_DataSourcePropertyReference("FWPVAFL", PropCodeValueEntity.ActiveProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // With these settings, a stored "A" maps to true and a stored "I" maps to false.
            MapRef.ap_DbTrueEquivalent = "A";
            MapRef.ap_DbFalseEquivalent = "I";
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            // Date and time parts are mapped to separate columns with DateTime and Time types, a
            // pattern the create, last-change and delete groups below repeat.
            MapRef = new AB_DataSourcePropertyReference("FWPVACDT", PropCodeValueEntity.ActiveChangeDateProperty, AB_EntityFieldType.DateTime, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCD", PropCodeValueEntity.CodeProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            // The create, last-change and delete groups each map six columns of the same kinds:
            // user, date, time, job, job number and system user.
            MapRef = new AB_DataSourcePropertyReference("FWPVCRUS", PropCodeValueEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCRDT", PropCodeValueEntity.CreateDateProperty, AB_EntityFieldType.DateTime, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCRTM", PropCodeValueEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCRJB", PropCodeValueEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCRJN", PropCodeValueEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVCRSU", PropCodeValueEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCUS", PropCodeValueEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCDT", PropCodeValueEntity.LastChangeDateProperty, AB_EntityFieldType.DateTime, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCTM", PropCodeValueEntity.LastChangeTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCJB", PropCodeValueEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCJN", PropCodeValueEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVLCSU", PropCodeValueEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            // Unlike the active column, this flag is mapped as a String with no true or false
            // equivalents, so its raw value reaches DeleteFlagProperty unchanged.
            MapRef = new AB_DataSourcePropertyReference("FWPVDLFL", PropCodeValueEntity.DeleteFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLUS", PropCodeValueEntity.DeleteUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLDT", PropCodeValueEntity.DeleteDateProperty, AB_EntityFieldType.DateTime, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLTM", PropCodeValueEntity.DeleteTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLJB", PropCodeValueEntity.DeleteJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLJN", PropCodeValueEntity.DeleteJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPVDLSU", PropCodeValueEntity.DeleteSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);

            // Passes the literal "FWPB" as the table instead of ap_PrimaryTable, so this value
            // comes through the join from am_LoadRelationshipMaps and not from the primary table.
            MapRef = new AB_DataSourcePropertyReference("FWPBNM", PropCodeValueEntity.PropertyCodeTableProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWPB", Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);
            MapRef = new AB_DataSourcePropertyReference("FWPBDS", PropCodeValueEntity.PropertyCodeTableDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWPB", Qualifier);
            FieldMaps.Add(MapRef.ap_DbName, MapRef);

            // The dictionary holds 26 "FWPV" references and 2 "FWPB" references.
            return FieldMaps;
        }
    }
}
