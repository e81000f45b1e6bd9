/*
 * Describes to a shared data-access base class how assignment reference records map onto database
 * columns. The entity's main rows come from table FWBR. A left outer join pulls in command bar
 * details from table FWBC, linked by the FWBR column FWBRBCNO. am_LoadRelationshipMaps returns
 * that single join keyed "FWBC". am_LoadFieldMaps returns one column-to-property reference per
 * mapped column, 35 in all: 30 tagged with FWBR, 3 with FWBC and 2 with no table. The FWBC
 * references only make sense while the "FWBC" relationship exists.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefDataEntity;

namespace NORSAVAN.AssignmentRefDataMaps
{
    /// <summary>
    /// This class represents the Data Access Layer (DAL) for the Assignment.
    /// </summary>
    public class AssignmentRefMaps : AB_DataMaps
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public AssignmentRefMaps() : base() { }
        /// <summary>
        /// Constructor that takes in Qualifier.
        /// </summary>
        public AssignmentRefMaps(string Qualifier) : base(Qualifier) { }               

        /// <summary>
        /// Builds a fresh dictionary on every call, holding exactly one relationship. Its key
        /// "FWBC" is the same table name the FWBC column references in am_LoadFieldMaps use, so
        /// renaming either side alone separates those columns from their join.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var l_cl_Maps = new System.Collections.Generic.Dictionary<string, AB_RelationshipMap>();          

            // The relationship runs from FWBR to FWBC as a left outer join. Under standard join
            // rules, an FWBR row with no matching command bar is still returned, and its FWBC
            // columns come back empty instead of the row being dropped.
            AB_RelationshipMap l_cl_Map = new AB_RelationshipMap("FWBR", "FWBC", JoinType.LeftOuterJoin, true);
            // A single equality condition links the two tables: FWBR.FWBRBCNO = FWBC.FWBCNO. For
            // example, a reference row whose FWBRBCNO is 12 is paired with the command bar row
            // whose FWBCNO is 12.
            l_cl_Map.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBR", "FWBRBCNO"), "=", new AB_QueryField("FWBC", "FWBCNO")));
            // Dictionary.Add throws on a duplicate key, so a second relationship to FWBC would
            // need a different key.
            l_cl_Maps.Add("FWBC", l_cl_Map);

            return l_cl_Maps;
        }

        /// <summary>
        /// Each call returns a new dictionary keyed by each reference's ap_DbName. The caller's
        /// Qualifier is passed unchanged into every reference, and every reference receives the
        /// same single-element list { "*ALL" }.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            var l_cl_Maps = new System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>();
            // Must be set before any reference is built. Most references below take
            // ap_PrimaryTable as their table argument, so setting it later would tag them with
            // whatever value the property held before.
            this.ap_PrimaryTable = "FWBR";

            // ReferenceTypeProperty maps to the FWBR column FWBRTYPE as a string.
            AB_DataSourcePropertyReference l_cl_Reference = new AB_DataSourcePropertyReference("FWBRTYPE", AssignmentRefEntity.ReferenceTypeProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Entries are keyed by ap_DbName rather than the property. Two references with the
            // same database name would make Add throw an ArgumentException, so each column name
            // may appear only once.
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRTPEX", AssignmentRefEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // Reference number, stored as Int64.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRRFNO", AssignmentRefEntity.ReferenceNumberProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // FWBRBCNO is both an entity property (CommandBarNumber) and the left side of the join
            // condition in am_LoadRelationshipMaps. Changing its name here means changing it there
            // as well.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRBCNO", AssignmentRefEntity.CommandBarNumberProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRSQNO", AssignmentRefEntity.SequenceNumberProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // The replace flag is mapped as Boolean, so a database-to-value translation is
            // attached before the reference is added.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRRPFL", AssignmentRefEntity.CommandBarReplaceFlagProperty, AB_EntityFieldType.Boolean,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // With these two settings, a stored "Y" reads as true and a stored "N" as false, and
            // the reverse applies when writing. Both must be set before Add, because the
            // dictionary keeps this same object.
            l_cl_Reference.ap_DbTrueEquivalent = "Y";
            l_cl_Reference.ap_DbFalseEquivalent = "N";
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // Unlike FWBRRPFL, the system flag and the active flag below are mapped as String, so
            // their raw stored codes reach the entity with no Y/N conversion.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRSYFL", AssignmentRefEntity.SystemFlagProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACFL", AssignmentRefEntity.ActiveFlagProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // Active change date and time are kept as two separate Int64 columns, FWBRACDT and
            // FWBRACTM. The same split is used for the create (CR) and last change (LC) groups
            // that follow.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACDT", AssignmentRefEntity.ActiveChangeDateProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACTM", AssignmentRefEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // The active change user, system user, job and job number are all plain strings. The
            // create and last change groups repeat this four-column pattern.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACUS", AssignmentRefEntity.ActiveChangeUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACSU", AssignmentRefEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACJB", AssignmentRefEntity.ActiveChangeJobProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRACJN", AssignmentRefEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRDT", AssignmentRefEntity.CreateDateProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRTM", AssignmentRefEntity.CreateTimeProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRUS", AssignmentRefEntity.CreateUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRSU", AssignmentRefEntity.CreateSystemUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRJB", AssignmentRefEntity.CreateJobProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRCRJN", AssignmentRefEntity.CreateJobNumberProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCDT", AssignmentRefEntity.LastChangeDateProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCTM", AssignmentRefEntity.LastChangeTimeProperty, AB_EntityFieldType.Int64,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCUS", AssignmentRefEntity.LastChangeUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCSU", AssignmentRefEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCJB", AssignmentRefEntity.LastChangeJobProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLCJN", AssignmentRefEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // These three references name "FWBC" explicitly rather than ap_PrimaryTable. They are
            // filled through the left outer join and can be empty for a reference with no matching
            // command bar.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBCTYPE", AssignmentRefEntity.CommandBarTypeProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, "FWBC", Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBCNM", AssignmentRefEntity.CommandBarNameProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, "FWBC", Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBCDS", AssignmentRefEntity.CommandBarDescriptionProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, "FWBC", Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // FWBRLWIN, FWBRLWEB, FWBRWPF and FWBRSILV are Boolean FWBR columns using the same Y/N
            // translation as FWBRRPFL. Here the false value is assigned before the true one, which
            // has no effect on the result.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLWIN", AssignmentRefEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.Boolean,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Reference.ap_DbFalseEquivalent = "N";
            l_cl_Reference.ap_DbTrueEquivalent = "Y";
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRLWEB", AssignmentRefEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.Boolean,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Reference.ap_DbFalseEquivalent = "N";
            l_cl_Reference.ap_DbTrueEquivalent = "Y";
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRWPF", AssignmentRefEntity.EnableForWPFProperty, AB_EntityFieldType.Boolean,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Reference.ap_DbFalseEquivalent = "N";
            l_cl_Reference.ap_DbTrueEquivalent = "Y";
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWBRSILV", AssignmentRefEntity.EnableForSilverlightProperty, AB_EntityFieldType.Boolean,
                new System.Collections.Generic.List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_cl_Reference.ap_DbFalseEquivalent = "N";
            l_cl_Reference.ap_DbTrueEquivalent = "Y";
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // FWSYNM and FWSYDS pass null as their table, unlike every other reference in this
            // method. Neither column has a relationship in am_LoadRelationshipMaps, so how the
            // base class resolves them is left to that class.
            l_cl_Reference = new AB_DataSourcePropertyReference("FWSYNM", AssignmentRefEntity.ReferenceNameProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, null, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            l_cl_Reference = new AB_DataSourcePropertyReference("FWSYDS", AssignmentRefEntity.ReferenceDescriptionProperty, AB_EntityFieldType.String,
                new System.Collections.Generic.List<string>() { "*ALL" }, null, Qualifier);
            l_cl_Maps.Add(l_cl_Reference.ap_DbName, l_cl_Reference);

            // The finished map holds 35 entries. Callers receive this dictionary directly, and
            // ap_PrimaryTable stays set to "FWBR" after the method returns.
            return l_cl_Maps;
        }
    }
}
