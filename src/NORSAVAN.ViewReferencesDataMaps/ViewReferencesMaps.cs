/*
 * Maps view-reference rows in table FWRW to AB_ViewReferenceEntity for the AB_DataMaps framework.
 * am_LoadRelationshipMaps returns two joins that start from FWRW. One goes to FWMX, filtered to
 * rows whose FWMXRFTY is "VIEW", and one goes to FWVW on the view name; each is keyed by the
 * joined table's name. am_LoadFieldMaps sets FWRW as the primary table and returns one
 * column-to-property reference per column, keyed by database name. Two of those references read
 * FWVW columns, the table the second join links to FWRW.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewReferencesDataMaps
{
    /// <summary>
    /// Supplies both the join maps and the column maps for AB_ViewReferenceEntity by overriding the
    /// two loader methods of AB_DataMaps.
    /// </summary>
    public class ViewReferencesMaps : AB_DataMaps
    {
        /// <summary>
        /// Passes no qualifier to the base; am_LoadFieldMaps still receives its own Qualifier
        /// argument and gives it to every field reference.
        /// </summary>
        public ViewReferencesMaps() { }

        /// <summary>
        /// Passes Qualifier to AB_DataMaps only; the field references take their qualifier from
        /// am_LoadFieldMaps' parameter, not from this one.
        /// </summary>
        public ViewReferencesMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Builds a new dictionary on each call, keyed by the joined table's name; adding a second
        /// join under the key FWMX or FWVW would make Dictionary.Add throw ArgumentException.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> returnRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            //Build FWMX join FWRW
            AB_RelationshipMap mapObject2FWMX = new AB_RelationshipMap("FWRW", "FWMX", JoinType.ap_InnerJoin, true);
            // FWMX rows match when their FWMXRFKS column equals the FWRW row's FWRWVWNM value.
            mapObject2FWMX.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWRW", "FWRWVWNM"), "=", new AB_QueryField("FWMX", "FWMXRFKS")));
            // The second condition compares FWMXRFTY with the literal "VIEW", so FWMX rows with
            // any other FWMXRFTY value never join, even when FWMXRFKS matches.
            mapObject2FWMX.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWMX", "FWMXRFTY"), "=", new AB_QueryConstant("VIEW")));
            // The key is the target table name, the same string given as the second constructor
            // argument.
            returnRelationshipMaps.Add("FWMX", mapObject2FWMX);

            //Build FWRW join FWVW
            AB_RelationshipMap mapObject2FWVW = new AB_RelationshipMap("FWRW", "FWVW", JoinType.ap_InnerJoin, true);
            // FWVW is joined on the same FWRWVWNM column, matched against FWVWNM; this join links
            // the FWVWDS and FWVWIVNM columns that am_LoadFieldMaps maps from FWVW.
            mapObject2FWVW.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWRW", "FWRWVWNM"), "=", new AB_QueryField("FWVW", "FWVWNM")));
            returnRelationshipMaps.Add("FWVW", mapObject2FWVW);

            // The caller gets exactly the two maps built above, FWMX and FWVW.
            return returnRelationshipMaps;
        }


        /// <summary>
        /// Builds the column-to-property map. Each AB_DataSourcePropertyReference ties a database
        /// column to an AB_ViewReferenceEntity property, with a field type, the "*ALL" list, the
        /// owning table and Qualifier, and is stored under its ap_DbName. Besides its return value,
        /// the method sets ap_PrimaryTable.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> dataMapPropertyList = new Dictionary<string, AB_DataSourcePropertyReference>();

            // This must run before any reference is built, because each FWRW reference takes
            // ap_PrimaryTable as its table argument; moved later, they would receive whatever
            // value the property held before.
            ap_PrimaryTable = "FWRW";

            // One variable is reused for every reference; each is added to the dictionary before
            // the variable is reassigned, so no reference is lost.
            AB_DataSourcePropertyReference sourceReference;

            sourceReference = new AB_DataSourcePropertyReference("FWRWRFID", AB_ViewReferenceEntity.ReferenceIDProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Entries are keyed by ap_DbName, so two references with the same database name make
            // Dictionary.Add throw ArgumentException and the whole load fails.
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);

            sourceReference = new AB_DataSourcePropertyReference("FWRWRFEX", AB_ViewReferenceEntity.ReferenceExtensionProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // FWRWVWNM is the column both joins in am_LoadRelationshipMaps compare against, so it
            // ties each FWRW row to its FWMX and FWVW rows.
            sourceReference = new AB_DataSourcePropertyReference("FWRWVWNM", AB_ViewReferenceEntity.ViewNameProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // Mapped as ap_Int32; GetNextDisplaySequence in the view model reads this
            // SequenceNumber value back as an int.
            sourceReference = new AB_DataSourcePropertyReference("FWRWSQNO", AB_ViewReferenceEntity.SequenceNumberProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // Boolean columns also name the stored string for each state: "Y" for true and "N" for
            // false. Every ap_Bool mapping in this method uses the same pair.
            sourceReference = new AB_DataSourcePropertyReference("FWRWDFVW", AB_ViewReferenceEntity.DefaultViewFlagProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbFalseEquivalent = "N";
            sourceReference.ap_DbTrueEquivalent = "Y";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWAULD", AB_ViewReferenceEntity.AutoLoadFlagProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbFalseEquivalent = "N";
            sourceReference.ap_DbTrueEquivalent = "Y";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // Numeric columns such as this count use ap_Int32 and need no true or false
            // equivalents.
            sourceReference = new AB_DataSourcePropertyReference("FWRWMXCT", AB_ViewReferenceEntity.DefaultMaxCountProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWBDIR", AB_ViewReferenceEntity.BuildDirectionProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWSHCP", AB_ViewReferenceEntity.ShowComponentProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbFalseEquivalent = "N";
            sourceReference.ap_DbTrueEquivalent = "Y";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // The system and active flags are mapped as ap_String, not ap_Bool, so no Y/N
            // equivalents are set for them.
            sourceReference = new AB_DataSourcePropertyReference("FWRWSYFL", AB_ViewReferenceEntity.SystemFlagProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACFL", AB_ViewReferenceEntity.ActiveFlagProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // The columns for the ...Date and ...Time properties here and below are all typed
            // ap_Int32, not a date or time type.
            sourceReference = new AB_DataSourcePropertyReference("FWRWACDT", AB_ViewReferenceEntity.ActiveChangeDateProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACTM", AB_ViewReferenceEntity.ActiveChangeTimeProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACUS", AB_ViewReferenceEntity.ActiveChangeUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACSU", AB_ViewReferenceEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACJB", AB_ViewReferenceEntity.ActiveChangeJobProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWACJN", AB_ViewReferenceEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRDT", AB_ViewReferenceEntity.CreateDateProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRTM", AB_ViewReferenceEntity.CreateTimeProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRUS", AB_ViewReferenceEntity.CreateUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRSU", AB_ViewReferenceEntity.CreateSystemUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRJB", AB_ViewReferenceEntity.CreateJobProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWCRJN", AB_ViewReferenceEntity.CreateJobNumberProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCDT", AB_ViewReferenceEntity.LastChangeDateProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCTM", AB_ViewReferenceEntity.LastChangeTimeProperty, AB_EntityFieldType.ap_Int32, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCUS", AB_ViewReferenceEntity.LastChangeUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCSU", AB_ViewReferenceEntity.LastChangeSystemUserProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCJB", AB_ViewReferenceEntity.LastChangeJobProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLCJN", AB_ViewReferenceEntity.LastChangeJobNumberProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            // Unlike the others, these two references name "FWVW" as their table instead of
            // ap_PrimaryTable, so their values come from the FWVW row that am_LoadRelationshipMaps
            // joins on the view name.
            sourceReference = new AB_DataSourcePropertyReference("FWVWDS", AB_ViewReferenceEntity.ViewdescriptionProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, "FWVW", Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWVWIVNM", AB_ViewReferenceEntity.InheritViewNameProperty, AB_EntityFieldType.ap_String, new List<string> { "*ALL" }, "FWVW", Qualifier);
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);

            // These four flags set the true and false equivalents on one line, in the opposite
            // order to the earlier flags; the result is the same "Y"/"N" pairing.
            sourceReference = new AB_DataSourcePropertyReference("FWRWLWIN", AB_ViewReferenceEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbTrueEquivalent = "Y"; sourceReference.ap_DbFalseEquivalent = "N";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWLWEB", AB_ViewReferenceEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbTrueEquivalent = "Y"; sourceReference.ap_DbFalseEquivalent = "N";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWWPF", AB_ViewReferenceEntity.EnableForWPFProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbTrueEquivalent = "Y"; sourceReference.ap_DbFalseEquivalent = "N";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);
            sourceReference = new AB_DataSourcePropertyReference("FWRWSILV", AB_ViewReferenceEntity.EnableForSilverlightProperty, AB_EntityFieldType.ap_Bool, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            sourceReference.ap_DbTrueEquivalent = "Y"; sourceReference.ap_DbFalseEquivalent = "N";
            dataMapPropertyList.Add(sourceReference.ap_DbName, sourceReference);

            // Holds all FWRW columns plus the two FWVW columns, each under its database name.
            return dataMapPropertyList;
        }
    }
}
