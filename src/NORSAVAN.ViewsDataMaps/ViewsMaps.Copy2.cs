/*
 * Builds two lookup tables for one data source: an empty set of relationship maps and a set of
 * column references that pair each column code of table "FWVW" with an AB_ModuleExplorerViewEntity
 * property, a field type, a "*ALL" list and the caller's Qualifier. am_LoadFieldMaps writes the
 * inherited ap_PrimaryTable first and then passes that value into most references, so the instance
 * keeps "FWVW" as its primary table after the call. am_LoadRelationshipMaps shares no state with
 * it and can be called in any order.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ViewsDataMaps
{
    /// <summary>
    /// Supplies the two map loaders that AB_DataMaps declares as overridable, with the column list
    /// fixed in code rather than read from anywhere.
    /// </summary>
    public class ViewsMaps : AB_DataMaps
    {
        // constructors (baseclasses)
        public ViewsMaps() { }

        // constructors (user-specified)
        public ViewsMaps(string Qualifier) : base(Qualifier) { }

        // METHODS
        // assemble relationshipmaps
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The relationship loader declares no relationships at all.
            Dictionary<string, AB_RelationshipMap> FunctionReturnValue = null;
            Dictionary<string, AB_RelationshipMap> tRelationships = default(Dictionary<string, AB_RelationshipMap>);

            // A new empty dictionary is made on every call, so a caller that adds entries to the
            // result does not change what later calls return.
            tRelationships = new Dictionary<string, AB_RelationshipMap>();

            FunctionReturnValue = tRelationships;
            return FunctionReturnValue;

        }

        // assemble field maps
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // The field loader returns one reference per mapped column, keyed by that reference's
            // ap_DbName.
            Dictionary<string, AB_DataSourcePropertyReference> FunctionReturnValue = null;
            Dictionary<string, AB_DataSourcePropertyReference> tDictionary = default(Dictionary<string, AB_DataSourcePropertyReference>);
            // One variable is reused for every reference; each object is stored in the dictionary
            // before the variable is pointed at the next one, so no earlier entry is lost.
            AB_DataSourcePropertyReference tDataSourcePropertyReference = default(AB_DataSourcePropertyReference);

            // Dictionary.Add throws ArgumentException when a key repeats, so two references that
            // report the same ap_DbName would abort the whole load.
            tDictionary = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must run before any reference is built, because the following constructors read
            // ap_PrimaryTable as their table argument; the assignment also stays on the instance
            // after the method returns.
            ap_PrimaryTable = "FWVW";

            // Constructor arguments follow one pattern throughout: column code, entity property,
            // field type, a one-item list holding "*ALL", table name, then the Qualifier passed
            // into this method.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWNM", AB_ModuleExplorerViewEntity.ViewNameProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWDS", AB_ModuleExplorerViewEntity.ViewDescriptionProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // The two selection columns are stored as upper-case strings like the name and
            // description columns.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWFUNC", AB_ModuleExplorerViewEntity.SelectionFunctionProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWFLTR", AB_ModuleExplorerViewEntity.SelectionFilterFunctionProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // YESNO references get their stored text equivalents set before Add, so the entry in
            // the dictionary carries "N" for false and "Y" for true; the same two assignments
            // follow each of the three YESNO columns.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWIVFL", AB_ModuleExplorerViewEntity.InheritViewFlagProperty, AB_EntityFieldType.YESNO, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            tDataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            // The inherited view name sits between the view and server-function inherit flags and
            // is a plain upper-case string with no Y/N equivalents.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWIVNM", AB_ModuleExplorerViewEntity.InheritViewNameProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWISFL", AB_ModuleExplorerViewEntity.InheritServerFunctionsProperty, AB_EntityFieldType.YESNO, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            tDataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWICFL", AB_ModuleExplorerViewEntity.InheritColumnFlagProperty, AB_EntityFieldType.YESNO, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            tDataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // The system flag and active flag are typed UPPERCASESTRING, not YESNO, so no
            // true/false equivalents are set on them and their values are handled as text.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWSYFL", AB_ModuleExplorerViewEntity.SystemFlagProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACFL", AB_ModuleExplorerViewEntity.ActiveFlagProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            // The active-change audit group starts here: date, time, user, system user, job and
            // job number, in that order.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACDT", AB_ModuleExplorerViewEntity.ActiveChangeDateProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            // The time column uses INTEGERDATE just as the date column does; every time column
            // below follows the same rule.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACTM", AB_ModuleExplorerViewEntity.ActiveChangeTimeProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACUS", AB_ModuleExplorerViewEntity.ActiveChangeUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACSU", AB_ModuleExplorerViewEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACJB", AB_ModuleExplorerViewEntity.ActiveChangeJobProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWACJN", AB_ModuleExplorerViewEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // Creation audit group, with the same six-column layout and types as the active-change
            // group.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRDT", AB_ModuleExplorerViewEntity.CreateDateProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRTM", AB_ModuleExplorerViewEntity.CreateTimeProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRUS", AB_ModuleExplorerViewEntity.CreateUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRSU", AB_ModuleExplorerViewEntity.CreateSystemUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRJB", AB_ModuleExplorerViewEntity.CreateJobProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWCRJN", AB_ModuleExplorerViewEntity.CreateJobNumberProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // Last-change audit group, again with the same six-column layout and types.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCDT", AB_ModuleExplorerViewEntity.LastChangeDateProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCTM", AB_ModuleExplorerViewEntity.LastChangeTimeProperty, AB_EntityFieldType.INTEGERDATE, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCUS", AB_ModuleExplorerViewEntity.LastChangeUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCSU", AB_ModuleExplorerViewEntity.LastChangeSystemUserProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCJB", AB_ModuleExplorerViewEntity.LastChangeJobProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWLCJN", AB_ModuleExplorerViewEntity.LastChangeJobNumberProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // The only reference built with null instead of ap_PrimaryTable as its table argument;
            // its column code is also one character longer than the others.
            tDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWVWTRFLV", AB_ModuleExplorerViewEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.UPPERCASESTRING, new List<string> { "*ALL" }, null, Qualifier);
            tDictionary.Add(tDataSourcePropertyReference.ap_DbName, tDataSourcePropertyReference);

            // The method makes 29 Add calls, so a completed load holds 29 entries; a repeated key
            // stops it earlier with an exception instead of returning a partial map.
            FunctionReturnValue = tDictionary;
            return FunctionReturnValue;

        }
    }
}
