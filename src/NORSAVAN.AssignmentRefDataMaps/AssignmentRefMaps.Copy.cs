/*
 * Maps AssignmentRefEntity properties to database columns and defines the one join that reaches
 * command-bar data. The relationship map left-outer-joins table FWBR to FWBC on FWBR.FWBRBCNO =
 * FWBC.FWBCNO and stores it under the key "FWBC". The field map first sets FWBR as the primary
 * table. It then builds one column reference per property, each with a field type, a one-element
 * "*ALL" list, a table and the caller's qualifier, and stores it under its column name. Most
 * columns come from FWBR, three from FWBC, and two name no table. Boolean columns are given Y/N
 * stored equivalents.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssignmentRefDataEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.AssignmentRefDataMaps
{
    /// <summary>
    /// Both load methods build a fresh dictionary on every call, so each caller gets a new map and
    /// not a shared instance.
    /// </summary>
    public class AssignmentRefMaps : AB_DataMaps
    {
        public AssignmentRefMaps() : base()
        {
        }

        /// <summary>
        /// This qualifier goes to the base constructor. The field references built in
        /// am_LoadFieldMaps take that method's own Qualifier parameter instead.
        /// </summary>
        public AssignmentRefMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Returns one relationship under the key "FWBC", the same table name that the command-bar
        /// field references use further down.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            // A left outer join keeps FWBR rows whose command-bar number has no FWBC match. For
            // those rows the FWBC-sourced fields have no joined row behind them.
            AB_RelationshipMap LinkCommandBar = new AB_RelationshipMap("FWBR", "FWBC", JoinType.LeftOuter, true);
            // The join condition compares FWBRBCNO, the command-bar number held on each reference
            // row, with FWBCNO on the command-bar table.
            LinkCommandBar.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBR","FWBRBCNO"), "=", new AB_QueryField("FWBC","FWBCNO")));
            // Dictionary.Add throws on a repeated key, so a second relationship to FWBC would need
            // a different key.
            RelationshipMaps.Add("FWBC",LinkCommandBar);
            return RelationshipMaps;
        }

        /// <summary>
        /// Builds the column map keyed by database column name, and every entry passes the method's
        /// Qualifier straight through to its reference.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // create map list
            Dictionary<string, AB_DataSourcePropertyReference> MapList = new Dictionary<string, AB_DataSourcePropertyReference>();

            //set the primary table on the entity
            this.ap_PrimaryTable = "FWBR";

            // Each FWBR reference reads ap_PrimaryTable, so it has to be assigned above before any
            // of them are built. Assigned later, these entries would not carry FWBR as their
            // table.
            AB_DataSourcePropertyReference FWBRTYPE = new AB_DataSourcePropertyReference("FWBRTYPE",  AssignmentRefEntity.ReferenceTypeProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            // Entries are keyed by ap_DbName, the first constructor argument, so each column name
            // may appear only once. A repeated name makes Dictionary.Add throw, and the whole map
            // then fails to load.
            MapList.Add(FWBRTYPE.ap_DbName, FWBRTYPE);

            AB_DataSourcePropertyReference FWBRTPEX = new AB_DataSourcePropertyReference("FWBRTPEX",  AssignmentRefEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRTPEX.ap_DbName, FWBRTPEX);

            // Numeric keys such as the reference, command-bar and sequence numbers use the Decimal
            // field type.
            AB_DataSourcePropertyReference FWBRRFNO = new AB_DataSourcePropertyReference("FWBRRFNO",  AssignmentRefEntity.ReferenceNumberProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRRFNO.ap_DbName, FWBRRFNO);

            // FWBRBCNO is both mapped to CommandBarNumber and used as the join column to FWBC, so
            // the entity's command-bar number is the value the join matches on.
            AB_DataSourcePropertyReference FWBRBCNO = new AB_DataSourcePropertyReference("FWBRBCNO",  AssignmentRefEntity.CommandBarNumberProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRBCNO.ap_DbName, FWBRBCNO);

            AB_DataSourcePropertyReference FWBRSQNO = new AB_DataSourcePropertyReference("FWBRSQNO",  AssignmentRefEntity.SequenceNumberProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRSQNO.ap_DbName, FWBRSQNO);

            // This Boolean property is stored as text, with "Y" as the true equivalent and "N" as
            // the false one. Setting the property to true therefore corresponds to a stored "Y".
            AB_DataSourcePropertyReference FWBRRPFL = new AB_DataSourcePropertyReference("FWBRRPFL",  AssignmentRefEntity.CommandBarReplaceFlagProperty, AB_EntityFieldType.Boolean, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            FWBRRPFL.ap_DbTrueEquivalent = ("Y");
            FWBRRPFL.ap_DbFalseEquivalent = ("N");
            MapList.Add(FWBRRPFL.ap_DbName, FWBRRPFL);

            // The system and active flags are mapped as Character, not Boolean, so no Y/N
            // equivalents are set for them.
            AB_DataSourcePropertyReference FWBRSYFL = new AB_DataSourcePropertyReference("FWBRSYFL",   AssignmentRefEntity.SystemFlagProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRSYFL.ap_DbName, FWBRSYFL);

            AB_DataSourcePropertyReference FWBRACFL = new AB_DataSourcePropertyReference("FWBRACFL",   AssignmentRefEntity.ActiveFlagProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACFL.ap_DbName, FWBRACFL);

            // The audit dates and times in this group and in the create and last-change groups use
            // the Decimal field type, not a date type. The user, job and job-number columns use
            // Character.
            AB_DataSourcePropertyReference FWBRACDT = new AB_DataSourcePropertyReference("FWBRACDT",  AssignmentRefEntity.ActiveChangeDateProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACDT.ap_DbName, FWBRACDT);

            AB_DataSourcePropertyReference FWBRACTM = new AB_DataSourcePropertyReference("FWBRACTM",  AssignmentRefEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACTM.ap_DbName, FWBRACTM);

            AB_DataSourcePropertyReference FWBRACUS = new AB_DataSourcePropertyReference("FWBRACUS",  AssignmentRefEntity.ActiveChangeUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACUS.ap_DbName, FWBRACUS);

            AB_DataSourcePropertyReference FWBRACSU = new AB_DataSourcePropertyReference("FWBRACSU",  AssignmentRefEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACSU.ap_DbName, FWBRACSU);

            AB_DataSourcePropertyReference FWBRACJB = new AB_DataSourcePropertyReference("FWBRACJB",  AssignmentRefEntity.ActiveChangeJobProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACJB.ap_DbName, FWBRACJB);

            AB_DataSourcePropertyReference FWBRACJN = new AB_DataSourcePropertyReference("FWBRACJN",  AssignmentRefEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRACJN.ap_DbName, FWBRACJN);

            AB_DataSourcePropertyReference FWBRCRDT = new AB_DataSourcePropertyReference("FWBRCRDT",  AssignmentRefEntity.CreateDateProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRDT.ap_DbName, FWBRCRDT);

            AB_DataSourcePropertyReference FWBRCRTM = new AB_DataSourcePropertyReference("FWBRCRTM",  AssignmentRefEntity.CreateTimeProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRTM.ap_DbName, FWBRCRTM);

            AB_DataSourcePropertyReference FWBRCRUS = new AB_DataSourcePropertyReference("FWBRCRUS",  AssignmentRefEntity.CreateUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRUS.ap_DbName, FWBRCRUS);

            AB_DataSourcePropertyReference FWBRCRSU = new AB_DataSourcePropertyReference("FWBRCRSU",  AssignmentRefEntity.CreateSystemUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRSU.ap_DbName, FWBRCRSU);

            AB_DataSourcePropertyReference FWBRCRJB = new AB_DataSourcePropertyReference("FWBRCRJB",  AssignmentRefEntity.CreateJobProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRJB.ap_DbName, FWBRCRJB);

            AB_DataSourcePropertyReference FWBRCRJN = new AB_DataSourcePropertyReference("FWBRCRJN",  AssignmentRefEntity.CreateJobNumberProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRCRJN.ap_DbName, FWBRCRJN);

            AB_DataSourcePropertyReference FWBRLCDT = new AB_DataSourcePropertyReference("FWBRLCDT",  AssignmentRefEntity.LastChangeDateProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCDT.ap_DbName, FWBRLCDT);

            AB_DataSourcePropertyReference FWBRLCTM = new AB_DataSourcePropertyReference("FWBRLCTM",  AssignmentRefEntity.LastChangeTimeProperty, AB_EntityFieldType.Decimal, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCTM.ap_DbName, FWBRLCTM);

            AB_DataSourcePropertyReference FWBRLCUS = new AB_DataSourcePropertyReference("FWBRLCUS",  AssignmentRefEntity.LastChangeUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCUS.ap_DbName, FWBRLCUS);

            AB_DataSourcePropertyReference FWBRLCSU = new AB_DataSourcePropertyReference("FWBRLCSU",  AssignmentRefEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCSU.ap_DbName, FWBRLCSU);

            AB_DataSourcePropertyReference FWBRLCJB = new AB_DataSourcePropertyReference("FWBRLCJB",  AssignmentRefEntity.LastChangeJobProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCJB.ap_DbName, FWBRLCJB);

            AB_DataSourcePropertyReference FWBRLCJN = new AB_DataSourcePropertyReference("FWBRLCJN",  AssignmentRefEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            MapList.Add(FWBRLCJN.ap_DbName, FWBRLCJN);

            // The three command-bar fields name "FWBC" as their table instead of ap_PrimaryTable.
            // FWBC is the table joined in am_LoadRelationshipMaps.
            AB_DataSourcePropertyReference FWBCTYPE = new AB_DataSourcePropertyReference("FWBCTYPE",  AssignmentRefEntity.CommandBarTypeProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), "FWBC", Qualifier);
            MapList.Add(FWBCTYPE.ap_DbName, FWBCTYPE);

            AB_DataSourcePropertyReference FWBCNM = new AB_DataSourcePropertyReference("FWBCNM",  AssignmentRefEntity.CommandBarNameProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), "FWBC", Qualifier);
            MapList.Add(FWBCNM.ap_DbName, FWBCNM);

            AB_DataSourcePropertyReference FWBCDS = new AB_DataSourcePropertyReference("FWBCDS",  AssignmentRefEntity.CommandBarDescriptionProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), "FWBC", Qualifier);
            MapList.Add(FWBCDS.ap_DbName, FWBCDS);

            // The four platform enable flags follow the same Y/N Boolean pattern as the replace
            // flag, with "Y" for true and "N" for false.
            AB_DataSourcePropertyReference FWBRLWIN = new AB_DataSourcePropertyReference("FWBRLWIN",   AssignmentRefEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.Boolean, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            FWBRLWIN.ap_DbFalseEquivalent = ("N");
            FWBRLWIN.ap_DbTrueEquivalent = ("Y");
            MapList.Add(FWBRLWIN.ap_DbName, FWBRLWIN);

            AB_DataSourcePropertyReference FWBRLWEB = new AB_DataSourcePropertyReference("FWBRLWEB",   AssignmentRefEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.Boolean, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            FWBRLWEB.ap_DbFalseEquivalent = ("N");
            FWBRLWEB.ap_DbTrueEquivalent = ("Y");
            MapList.Add(FWBRLWEB.ap_DbName, FWBRLWEB);

            AB_DataSourcePropertyReference FWBRWPF = new AB_DataSourcePropertyReference("FWBRWPF",   AssignmentRefEntity.EnableForWPFProperty, AB_EntityFieldType.Boolean, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            FWBRWPF.ap_DbFalseEquivalent = ("N");
            FWBRWPF.ap_DbTrueEquivalent = ("Y");
            MapList.Add(FWBRWPF.ap_DbName, FWBRWPF);

            AB_DataSourcePropertyReference FWBRSILV = new AB_DataSourcePropertyReference("FWBRSILV",   AssignmentRefEntity.EnableForSilverlightProperty, AB_EntityFieldType.Boolean, new List<string>(new string[] { "*ALL" }), this.ap_PrimaryTable, Qualifier);
            FWBRSILV.ap_DbFalseEquivalent = ("N");
            FWBRSILV.ap_DbTrueEquivalent = ("Y");
            MapList.Add(FWBRSILV.ap_DbName, FWBRSILV);

            // Unlike every other entry, the reference name and description pass null for the
            // table, so neither FWBR nor FWBC is given as their source here.
            AB_DataSourcePropertyReference FWSYNM = new AB_DataSourcePropertyReference("FWSYNM",   AssignmentRefEntity.ReferenceNameProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), null, Qualifier);
            MapList.Add(FWSYNM.ap_DbName, FWSYNM);

            AB_DataSourcePropertyReference FWSYDS = new AB_DataSourcePropertyReference("FWSYDS",   AssignmentRefEntity.ReferenceDescriptionProperty, AB_EntityFieldType.Character, new List<string>(new string[] { "*ALL" }), null, Qualifier);
            MapList.Add(FWSYDS.ap_DbName, FWSYDS);

            // All column names are distinct, so the returned map holds 35 entries: 30 on FWBR, 3
            // on FWBC and 2 with no table.
            return MapList;
        }
    }
}
