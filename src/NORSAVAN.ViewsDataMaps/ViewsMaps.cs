/*
 * Builds the column mapping for module explorer view records; ViewsDALForSQL in the first file
 * merges a ViewsMaps instance into its static data map container. ViewsMaps overrides two loaders
 * of AB_DataMaps. am_LoadRelationshipMaps returns an empty dictionary. am_LoadFieldMaps first sets
 * ap_PrimaryTable to "FWVW", then builds one AB_DataSourcePropertyReference per column, each
 * pairing a column name with an entity property, a field type, the "*ALL" list, a table and the
 * caller's Qualifier. Each reference is stored under its own ap_DbName, so the order of the steps
 * matters: the table must be set before any reference is built, and each reference must be added
 * before the shared variable is reassigned.
 */
namespace NORSAVAN.ViewsDataMaps
{
    using System.Collections.Generic;
    using System.Linq;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    /// <summary>
    /// Inherits from the AB_DataMaps object, allows for the extension of mapping strings and numbers to descriptive enoumerations or lists.
    /// </summary>
    public class ViewsMaps : AB_DataMaps
    {
        /// <summary>
        /// Constructor, takes no parameters.
        /// </summary>
        public ViewsMaps() { }


        /// <summary>
        /// Constructor, takes a qualifier.
        /// </summary>
        /// <param name="Qualifier">The qualifier for a library or database.</param>
        public ViewsMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Loads the relationship maps for the views.
        /// </summary>
        /// <returns>A dictionary of reference maps, keyed by their attribute names.</returns>

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Set the maps returned
            Dictionary<string, AB_RelationshipMap> referenceMaps = new Dictionary<string, AB_RelationshipMap>();

            // Nothing is added between creating referenceMaps and returning it, so this loader
            // always yields an empty dictionary and views have no relationship maps. Any new
            // relationship belongs in referenceMaps before this return, keyed by its attribute
            // name as the summary describes.
            return referenceMaps;
        }

        /// <summary>
        /// Loads the column maps for the views.
        /// </summary>
        /// <param name="Qualifier">The qualifier for a library or database.</param>
        /// <returns>A dictionary of data source property references, keyed by their attribute names.</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Set the maps returned
            Dictionary<string, AB_DataSourcePropertyReference> dataSourceMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Set the primary table property
            ap_PrimaryTable = "FWVW";

            // Load the property list

            // View Name
            AB_DataSourcePropertyReference dataReference = new AB_DataSourcePropertyReference("FWVWNM",
                                                                                              AB_ModuleExplorerViewEntity.ViewNameProperty,
                                                                                              AB_EntityFieldType.StringType,
                                                                                              new List<string>() { "*ALL" },
                                                                                              ap_PrimaryTable,
                                                                                              Qualifier);
            // Dictionary.Add throws ArgumentException on a duplicate key, so two references with
            // the same ap_DbName would abort the whole load instead of one silently replacing the
            // other. The single dataReference variable is reused for every column below; this
            // works only because each instance is added here before the next constructor call
            // overwrites the variable.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Description
            dataReference = new AB_DataSourcePropertyReference("FWVWDS",
                                                               AB_ModuleExplorerViewEntity.ViewDescriptionProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The description column follows the same pattern as the view name: string type, the
            // "*ALL" list, the "FWVW" table held in ap_PrimaryTable, and the Qualifier passed in
            // by the caller.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // View Function
            dataReference = new AB_DataSourcePropertyReference("FWVWFUNC",
                                                               AB_ModuleExplorerViewEntity.SelectionFunctionProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The selection function is mapped as a plain string; this loader does no validation
            // or lookup of its content.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // View Filter Function
            dataReference = new AB_DataSourcePropertyReference("FWVWFLTR",
                                                               AB_ModuleExplorerViewEntity.SelectionFilterFunctionProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The filter function is likewise a plain string column on the primary table, kept
            // next to the selection function it belongs with.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // View Inherit Flag
            dataReference = new AB_DataSourcePropertyReference("FWVWIVFL",
                                                               AB_ModuleExplorerViewEntity.InheritViewFlagProperty,
                                                               AB_EntityFieldType.BoolType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // Unlike the string columns, this bool column needs its database equivalents. They are
            // set after construction but before the Add below, so the stored reference already
            // carries them when the dictionary is returned.
            dataReference.ap_DbFalseEquivalent = "N";
            // Together with the false equivalent above, this pairs the bool property with the
            // single-character values "N" and "Y" rather than a native boolean column.
            dataReference.ap_DbTrueEquivalent = "Y";
            // The reference is added only after both equivalents are set. Moving this Add above
            // the two assignments would still store the same object, but keeping the order makes
            // the finished state explicit at the point of insertion.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // View Inherit From
            dataReference = new AB_DataSourcePropertyReference("FWVWIVNM",
                                                               AB_ModuleExplorerViewEntity.InheritViewNameProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
             // This is the mapping behind InheritViewName, which the first file's FWVWV05 ordering
             // sorts on after the active flag and before the view name.
             dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inherit Server Functions Flag
            dataReference = new AB_DataSourcePropertyReference("FWVWISFL",
                                                               AB_ModuleExplorerViewEntity.InheritServerFunctionsProperty,
                                                               AB_EntityFieldType.BoolType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The inherit-server-functions flag uses the same N/Y pairing as the inherit-view
            // flag, so all three inherit flags read and write the same two characters.
            dataReference.ap_DbFalseEquivalent = "N";
            // This line and the one above must stay together; a BoolType reference with only one
            // of the two equivalents set would leave one bool value without a matching database
            // string.
            dataReference.ap_DbTrueEquivalent = "Y";
            // As with every other column, this Add uses the column's ap_DbName as the key, so the
            // flag is found by column name, not by property name.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inherit Columns Flag
            dataReference = new AB_DataSourcePropertyReference("FWVWICFL",
                                                               AB_ModuleExplorerViewEntity.InheritColumnFlagProperty,
                                                               AB_EntityFieldType.BoolType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The inherit-columns flag is the third and last bool column here; every other column
            // is string or decimal typed.
            dataReference.ap_DbFalseEquivalent = "N";
            // "Y" is the true equivalent for all three inherit flags, so a view that inherits
            // columns, server functions and its view stores "Y" in each of FWVWIVFL, FWVWISFL and
            // FWVWICFL.
            dataReference.ap_DbTrueEquivalent = "Y";
            // After this Add the dictionary holds the eight descriptive and inheritance columns;
            // the remaining entries are status and audit columns.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // System Flag
            dataReference = new AB_DataSourcePropertyReference("FWVWSYFL",
                                                               AB_ModuleExplorerViewEntity.SystemFlagProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The system flag is mapped as StringType with no N/Y equivalents, so its stored value
            // reaches the entity as a raw string rather than being converted to a bool.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Active Flag
            dataReference = new AB_DataSourcePropertyReference("FWVWACFL",
                                                               AB_ModuleExplorerViewEntity.ActiveFlagProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The active flag is also a raw string. Its property backs the "ActiveFlag" ordering
            // that all three custom views in the first file apply first, so changing its type here
            // would change how those lists sort.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive Date
            dataReference = new AB_DataSourcePropertyReference("FWVWACDT",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeDateProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The active-change date is mapped as DecimalType, so it is held as a number rather
            // than a date value; any conversion to a calendar date happens outside this map.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive Time
            dataReference = new AB_DataSourcePropertyReference("FWVWACTM",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeTimeProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The active-change time is a decimal column too, kept separate from the date column
            // instead of combined into one timestamp.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive User
            dataReference = new AB_DataSourcePropertyReference("FWVWACUS",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The active-change user, system user, job and job number that follow are all plain
            // string columns on the primary table.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive System User
            dataReference = new AB_DataSourcePropertyReference("FWVWACSU",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeSystemUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The system user is a separate column from the user above, so each keeps its own
            // property and its own dictionary key.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive Job
            dataReference = new AB_DataSourcePropertyReference("FWVWACJB",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeJobProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The job name is stored as a string.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Inactive Job Number
            dataReference = new AB_DataSourcePropertyReference("FWVWACJN",
                                                               AB_ModuleExplorerViewEntity.ActiveChangeJobNumberProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The job number is mapped as StringType even though it is called a number, so any
            // leading zeros or letters it holds pass through unchanged.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create Date
            dataReference = new AB_DataSourcePropertyReference("FWVWCRDT",
                                                               AB_ModuleExplorerViewEntity.CreateDateProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create-audit block starts here and repeats the active-change layout: date and
            // time as decimals, then user, system user, job and job number as strings.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create Time
            dataReference = new AB_DataSourcePropertyReference("FWVWCRTM",
                                                               AB_ModuleExplorerViewEntity.CreateTimeProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create time is a decimal column, matching the other time columns in this map.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create User
            dataReference = new AB_DataSourcePropertyReference("FWVWCRUS",
                                                               AB_ModuleExplorerViewEntity.CreateUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create user is a string column, like every user field in this map.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create System User
            dataReference = new AB_DataSourcePropertyReference("FWVWCRSU",
                                                               AB_ModuleExplorerViewEntity.CreateSystemUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create system user is mapped separately from the create user above, following
            // the same split as the active-change fields.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create Job
            dataReference = new AB_DataSourcePropertyReference("FWVWCRJB",
                                                               AB_ModuleExplorerViewEntity.CreateJobProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create job is a string column.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Create Job Number
            dataReference = new AB_DataSourcePropertyReference("FWVWCRJN",
                                                               AB_ModuleExplorerViewEntity.CreateJobNumberProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The create job number completes the six create-audit columns.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change Date
            dataReference = new AB_DataSourcePropertyReference("FWVWLCDT",
                                                               AB_ModuleExplorerViewEntity.LastChangeDateProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The last-change block is the third audit group and has the same six-column shape, so
            // all three groups can be handled alike: two decimals followed by four strings.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change Time
            dataReference = new AB_DataSourcePropertyReference("FWVWLCTM",
                                                               AB_ModuleExplorerViewEntity.LastChangeTimeProperty,
                                                               AB_EntityFieldType.DecimalType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The last-change time is a decimal column.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change User
            dataReference = new AB_DataSourcePropertyReference("FWVWLCUS",
                                                               AB_ModuleExplorerViewEntity.LastChangeUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The last-change user is a string column.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change System User
            dataReference = new AB_DataSourcePropertyReference("FWVWLCSU",
                                                               AB_ModuleExplorerViewEntity.LastChangeSystemUserProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The last-change system user is a string column.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change Job
            dataReference = new AB_DataSourcePropertyReference("FWVWLCJB",
                                                               AB_ModuleExplorerViewEntity.LastChangeJobProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // The last-change job is a string column.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // Last Change Job Number
            dataReference = new AB_DataSourcePropertyReference("FWVWLCJN",
                                                               AB_ModuleExplorerViewEntity.LastChangeJobNumberProperty,
                                                               AB_EntityFieldType.StringType,
                                                               new List<string>() { "*ALL" },
                                                               ap_PrimaryTable,
                                                               Qualifier);
            // This Add completes the 28 references bound to the "FWVW" table through
            // ap_PrimaryTable.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            //  Run Trigger Flag Field
            dataReference = new AB_DataSourcePropertyReference("FWVWTRFLV",
                                                                AB_ModuleExplorerViewEntity.RunTriggerFlagYNProperty,
                                                                AB_EntityFieldType.StringType,
                                                                new List<string>() { "*ALL" },
                                                                null,
                                                                Qualifier);
            // The run-trigger flag is the only reference built with null instead of
            // ap_PrimaryTable as its table argument, and its column name has five letters after
            // the prefix where the others have two to four. It is still keyed by its ap_DbName
            // like every other entry.
            dataSourceMaps.Add(dataReference.ap_DbName, dataReference);

            // If no Add threw, the returned dictionary holds 29 entries: 28 tied to "FWVW" and the
            // run-trigger flag. The method also leaves ap_PrimaryTable set on this ViewsMaps
            // instance as a side effect of the call.
            return dataSourceMaps;
        }
    }
}
