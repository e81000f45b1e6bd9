/*
 * Builds the data map for view-column records in the FWSV table: which table columns feed which
 * entity properties, and how FWSV is joined to FWVW. am_LoadFieldMaps sets the inherited
 * ap_PrimaryTable to "FWSV" and passes it into most column references, so it names the table those
 * columns belong to. am_LoadRelationshipMaps adds an inner join on the view name. The one field
 * map entry that points at "FWVW", the inherit-view flag, reads from that joined table. Both
 * methods build a fresh dictionary on each call, and the only shared state they touch is the
 * inherited ap_PrimaryTable.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ViewColumnsDataMaps
{
    /// <summary>
    /// Overrides two hooks of AB_DataMaps, and every table-specific detail lives in string literals
    /// inside these overrides, so renaming a column means editing the string in its matching entry.
    /// </summary>
    public class ViewColumnsMaps: AB_DataMaps
    {
        /// <summary>
        /// The parameterless form leaves all setup to the base constructor, and this class declares
        /// no fields of its own.
        /// </summary>
        public ViewColumnsMaps(): base()
        {

        }
        /// <summary>
        /// Hands the qualifier to the base. am_LoadFieldMaps receives its own Qualifier argument
        /// and passes that one, not this one, to each column reference.
        /// </summary>
        public ViewColumnsMaps(string Qualifier):base (Qualifier)
        {

        }

        /// <summary>
        /// This is where specific "Relationship" JOINS are defined.  Although an item's default Data Map does include its business data tables, there are occasions
        /// where there is a performance benefit to joining specific tables via filter criteria as requested.  By default, this overriden withts returns a NULL result, 
        /// telling the system to ignore this module.  But, when a specific module requires here, we return a list of MAP objects that have been constructed in similar 
        /// fashion to the default mapping for a primary table in AB_DataMaps.  Read the documentation for DataMaps to get a clearer understanding of how it works.
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Keyed by the joined table's name. Dictionary.Add throws ArgumentException on a
            // repeated key, so a second join to FWVW needs a different key.
            Dictionary<string, AB_RelationshipMap> awl_Result = new Dictionary<string, AB_RelationshipMap>();

            // This is the same string that am_LoadFieldMaps assigns to ap_PrimaryTable, so the
            // join's left side is the table the column map is built on.
            const string constant_secondarytableDisplayName = "FWSV";

            // Pairs FWSV with FWVW as an inner join. A view-column row with no matching FWVW row
            // therefore drops out of results that use this relationship, rather than appearing
            // with empty FWVW fields. The trailing true is passed through unchanged.
            AB_RelationshipMap al_JoinTable1 = new AB_RelationshipMap(constant_secondarytableDisplayName, "FWVW", JoinType.InnerJoin, true);
            // The single join condition is FWSV.FWSVVWNM = FWVW.FWVWNM. For example, a row whose
            // FWSVVWNM is "ORDERS" pairs only with FWVW rows whose FWVWNM is "ORDERS".
            al_JoinTable1.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(constant_secondarytableDisplayName, "FWSVVWNM"), "=", new AB_QueryField("FWVW", "FWVWNM")));
            // The key "FWVW" is also the table string used by the FWVWIVFL entry in
            // am_LoadFieldMaps.
            awl_Result.Add("FWVW", al_JoinTable1);

            // Returns exactly one entry and never null.
            return awl_Result;
        }

        /// <summary>
        /// Puts the individual table columns (and some un-required columns) into a DataMap for usage
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Reused for every entry; each reference is added to the dictionary before the
            // variable is reassigned, so the stored objects stay distinct.
            AB_DataSourcePropertyReference al_Temp;
            // Collects the map keyed by each reference's ap_DbName. A repeated name would make Add
            // throw, so any new entry needs a unique column name.
            Dictionary<string, AB_DataSourcePropertyReference> awl_Result = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must run before the entries below, since each of them reads ap_PrimaryTable
            // when it is built. It also leaves the inherited value set to "FWSV" after this method
            // returns.
            ap_PrimaryTable = "FWSV";

            //Add all columns from the data table
            #region View definition
            al_Temp = new AB_DataSourcePropertyReference("FWSVVWNM", AB_ViewColumnEntity.ViewNameProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Every entry passes the same one-element list { "*ALL" } and the Qualifier parameter.
            // Only the column name, entity property, field type and table differ between entries.
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVFDNM", AB_ViewColumnEntity.ViewFieldProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVUS", AB_ViewColumnEntity.UserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVDS", AB_ViewColumnEntity.ColumnDescriptionProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // DPOS, SPOS, WDTH and the date and time columns are mapped as Integer. Every column
            // not in that set and not mapped as Bool is Character.
            al_Temp = new AB_DataSourcePropertyReference("FWSVDPOS", AB_ViewColumnEntity.DisplaySequenceProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVSDIR", AB_ViewColumnEntity.SortDirectionProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVSPOS", AB_ViewColumnEntity.SortPositionProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // The visible flag is the only Bool here whose stored forms are "TRUE" and "FALSE";
            // every other Bool column uses "Y" and "N". Copying a neighbour's pair onto this entry
            // would change the stored forms this flag is mapped to.
            al_Temp = new AB_DataSourcePropertyReference("FWSVVBLE", AB_ViewColumnEntity.VisibleProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbTrueEquivalent = "TRUE";
            al_Temp.ap_DbFalseEquivalent = "FALSE";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVWDTH", AB_ViewColumnEntity.ColumnWidthProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVWDTP", AB_ViewColumnEntity.WidthTypeProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // This and each of the Use-Default flag entries below give both equivalents as "Y" and
            // "N", with the two assignments written in either order.
            al_Temp = new AB_DataSourcePropertyReference("FWSVDSDF", AB_ViewColumnEntity.UseDefaultDescriptionProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbTrueEquivalent = "Y";
            al_Temp.ap_DbFalseEquivalent = "N";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVDPDF", AB_ViewColumnEntity.UseDefaultDisplayPositionProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbFalseEquivalent = "N";
            al_Temp.ap_DbTrueEquivalent = "Y";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVSODF", AB_ViewColumnEntity.UseDefaultSortProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbTrueEquivalent = "Y";
            al_Temp.ap_DbFalseEquivalent = "N";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVVBDF", AB_ViewColumnEntity.UseDefaultVisibleStateProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbFalseEquivalent = "N";
            al_Temp.ap_DbTrueEquivalent = "Y";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVWDDF", AB_ViewColumnEntity.UseDefaultColumnWidthProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbFalseEquivalent = "N";
            al_Temp.ap_DbTrueEquivalent = "Y";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVWTDF", AB_ViewColumnEntity.UseDefaultWidthTypeProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbTrueEquivalent = "Y";
            al_Temp.ap_DbFalseEquivalent = "N";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // Mapped as Character, not Bool, so no true or false equivalents are set for it.
            al_Temp = new AB_DataSourcePropertyReference("FWSVOCTF", AB_ViewColumnEntity.OverrideCaptionTypeProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVSYFL", AB_ViewColumnEntity.SystemFlagProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACFL", AB_ViewColumnEntity.ActiveFlagProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // The active-change, create and last-change groups each map date and time as Integer.
            // They map user, system user, job and job number as Character.
            al_Temp = new AB_DataSourcePropertyReference("FWSVACDT", AB_ViewColumnEntity.ActiveChangeDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACTM", AB_ViewColumnEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACUS", AB_ViewColumnEntity.ActiveChangeUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACSU", AB_ViewColumnEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACJB", AB_ViewColumnEntity.ActiveChangeJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVACJN", AB_ViewColumnEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRDT", AB_ViewColumnEntity.CreateDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRTM", AB_ViewColumnEntity.CreateTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRUS", AB_ViewColumnEntity.CreateUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRSU", AB_ViewColumnEntity.CreateSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRJB", AB_ViewColumnEntity.CreateJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVCRJN", AB_ViewColumnEntity.CreateJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCDT", AB_ViewColumnEntity.LastChangeDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCTM", AB_ViewColumnEntity.LastChangeTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCUS", AB_ViewColumnEntity.LastChangeUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCSU", AB_ViewColumnEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCJB", AB_ViewColumnEntity.LastChangeJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVLCJN", AB_ViewColumnEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // Passes null as the table instead of ap_PrimaryTable, unlike the FWSV columns around
            // it.
            al_Temp = new AB_DataSourcePropertyReference("FWSVTRFLV", AB_ViewColumnEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, null, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // Returns to ap_PrimaryTable as the table, and is a Bool stored as "Y" and "N".
            al_Temp = new AB_DataSourcePropertyReference("FWSVSEXT", AB_ViewColumnEntity.ShowInExtendedViewProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            al_Temp.ap_DbTrueEquivalent = "Y";
            al_Temp.ap_DbFalseEquivalent = "N";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            al_Temp = new AB_DataSourcePropertyReference("FWSVWEXT", AB_ViewColumnEntity.WebMarkupExtensionProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // The only entry drawn from FWVW and bound to an AB_ModuleExplorerViewEntity property.
            // It relies on the "FWVW" join built in am_LoadRelationshipMaps, so the table string
            // here and that join key should be kept in step.
            al_Temp = new AB_DataSourcePropertyReference("FWVWIVFL", AB_ModuleExplorerViewEntity.InheritViewFlagProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, "FWVW", Qualifier);
            al_Temp.ap_DbFalseEquivalent = "N";
            al_Temp.ap_DbTrueEquivalent = "Y";
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            #endregion

            // Sits outside the region, is given null as its table, and has a name that doesn't
            // follow the FWSV column pattern. It is still keyed by its ap_DbName like every other
            // entry.
            al_Temp = new AB_DataSourcePropertyReference("WidthAsString", AB_ViewColumnEntity.WidthAsStringProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, null, Qualifier);
            awl_Result.Add(al_Temp.ap_DbName, al_Temp);

            // Returns 42 entries: 39 on ap_PrimaryTable, one on FWVW and two with a null table.
            return awl_Result;
        }

    }
}
