/*
 * Builds the mapping tables that the AB_DataMaps framework uses to load and save a system
 * application entity. One method returns joins from the primary table "FWSA" to the tables "FWAP"
 * and "FWAW", both matched through the FWSA column FWSAAPNO. The other method sets "FWSA" as the
 * primary table and returns one column reference per entity property, keyed by ap_DbName. Most
 * references read FWSA columns, but four read FWAP and FWAW columns, the same table names that key
 * the join dictionary. Each call builds fresh dictionaries, and the only state either method sets
 * is ap_PrimaryTable.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SystemApplicationDataEntity;

namespace NORSAVAN.SystemApplicationDataMaps
{
    /// <summary>
    /// Class to contain system application data maps used for loading data into entity objects
    /// </summary>
    public class SystemApplicationMaps : AB_DataMaps
    {
        #region -= constructors =-
        /// <summary>
        /// Instantiate a new instance of <see cref="SystemApplicationMaps"/>
        /// </summary>
        public SystemApplicationMaps() {}

        /// <summary>
        /// Instantiate a new instance of <see cref="SystemApplicationMaps"/> based on the specified qualifier
        /// </summary>
        /// <param name="Qualifier">Qualifier of database connection descriptor</param>
        public SystemApplicationMaps(string Qualifier) : base(Qualifier) {}
        #endregion -= constructors =-

        #region -= overridable methods =-
        /// <summary>
        /// Returns the relationship mapping definitions (<see cref="AB_RelationshipMap"/>) joining the system application table to the application and workflow tables.
        /// </summary>
        /// <returns>a Dictionary with Key as related table name and value as a relation mapping definition</returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Keyed by the related table name, which is the same table name the field references
            // for FWAP and FWAW columns pass in am_LoadFieldMaps, so both dictionaries name those
            // tables the same way.
            Dictionary<string, AB_RelationshipMap> dictionary = new Dictionary<string, AB_RelationshipMap>();

            // The relation runs from FWSA to FWAP with the default join type; the trailing true is
            // passed through to AB_RelationshipMap unchanged.
            AB_RelationshipMap oSystemApplicationHeaderAndApplications = new AB_RelationshipMap("FWSA", "FWAP", JoinType.Default, true);
            // Rows pair on FWSAAPNO equal to FWAPNO; for example, an FWSA row whose FWSAAPNO is 7
            // pairs with the FWAP row whose FWAPNO is 7.
            oSystemApplicationHeaderAndApplications.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWSA", "FWSAAPNO"), "=", new AB_QueryField("FWAP", "FWAPNO")));
            // Dictionary.Add throws ArgumentException if "FWAP" is already a key, so only one
            // relation per related table can be held here.
            dictionary.Add("FWAP", oSystemApplicationHeaderAndApplications);

            // The second relation also starts at FWSA, so both related tables hang off the same
            // primary row.
            AB_RelationshipMap oSystemApplicationAndWorkflow = new AB_RelationshipMap("FWSA", "FWAW", JoinType.Default, true);
            // The same FWSA column, FWSAAPNO, is used here, matched against FWAWAPNO; that column
            // is mapped to ApplicationNumberProperty in the field map below.
            oSystemApplicationAndWorkflow.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWSA", "FWSAAPNO"), "=", new AB_QueryField("FWAW", "FWAWAPNO")));
            dictionary.Add("FWAW", oSystemApplicationAndWorkflow);

            // On return the dictionary holds exactly two entries, "FWAP" and "FWAW", because each
            // Add either adds or throws.
            return dictionary;
        }

        /// <summary>
        /// To define field maps to be used by the data mapping framework for loading and saving a single entity or a set (wrapper) of entities
        /// </summary>
        /// <returns>a Dictionary with Key as data field name and value as a data table and column mapping definition</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // A new dictionary is built per call and keyed by each reference's ap_DbName.
            Dictionary<string, AB_DataSourcePropertyReference> dictionary = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must run before the first reference is built, because every FWSA reference
            // reads ap_PrimaryTable as its table; moved later, they would receive whatever value
            // it held before.
            ap_PrimaryTable = "FWSA";
            // Each reference pairs a column name with an entity property and field type, the same
            // single-item "*ALL" list, its source table, and the Qualifier passed in by the
            // caller.
            var property = new AB_DataSourcePropertyReference("FWSASYNO", SystemApplicationEntity.SystemNumberProperty,
                AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Add throws on a repeated ap_DbName, which would abort the whole map rather than
            // overwrite the earlier entry.
            dictionary.Add(property.ap_DbName, property);
            // The column FWSAAPNO mapped here is also the left side of both join conditions in
            // am_LoadRelationshipMaps.
            property = new AB_DataSourcePropertyReference("FWSAAPNO", SystemApplicationEntity.ApplicationNumberProperty,
    AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSAUS", SystemApplicationEntity.UserProperty,
     AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSASQNO", SystemApplicationEntity.SequenceNumberProperty,
        AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // Logical field: the lines after the constructor set its stored true and false values
            // before the reference is added.
            property = new AB_DataSourcePropertyReference("FWSAENUI", SystemApplicationEntity.EnableForUniversalInterfaceProperty,
AB_EntityFieldType.Logical, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Sets "Y" and "N" as the database equivalents for true and false on this reference
            // only; the next two logical fields repeat the pair, and a new logical field needs its
            // own assignments.
            property.ap_DbTrueEquivalent = "Y";
            property.ap_DbFalseEquivalent = "N";
            dictionary.Add(property.ap_DbName, property);
            // Same Logical type and "Y"/"N" pair as the field above.
            property = new AB_DataSourcePropertyReference("FWSAENWN", SystemApplicationEntity.EnableForWindowsProperty,
AB_EntityFieldType.Logical, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            property.ap_DbTrueEquivalent = "Y";
            property.ap_DbFalseEquivalent = "N";
            dictionary.Add(property.ap_DbName, property);
            // Third and last logical field in the map; no other reference sets true or false
            // equivalents.
            property = new AB_DataSourcePropertyReference("FWSAENW3", SystemApplicationEntity.EnableForWebProperty,
AB_EntityFieldType.Logical, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            property.ap_DbTrueEquivalent = "Y";
            property.ap_DbFalseEquivalent = "N";
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSADPSQ", SystemApplicationEntity.DisplaySequenceProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // FWSASYFL is declared String, not Logical, so no "Y"/"N" equivalents are set for it.
            property = new AB_DataSourcePropertyReference("FWSASYFL", SystemApplicationEntity.SystemFlagProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // Create date and time columns are declared Integer, like the number fields, so the
            // entity properties receive integer values rather than a date type.
            property = new AB_DataSourcePropertyReference("FWSACRDT", SystemApplicationEntity.CreateDateProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);

            property = new AB_DataSourcePropertyReference("FWSACRTM", SystemApplicationEntity.CreateTimeProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSACRUS", SystemApplicationEntity.CreateUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSACRSU", SystemApplicationEntity.CreateSystemUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSACRJB", SystemApplicationEntity.CreateJobProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSACRJN", SystemApplicationEntity.CreateJobNumberProperty,
    AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // The last-change group repeats the create group's layout: date and time as Integer,
            // user, system user, job and job number as String.
            property = new AB_DataSourcePropertyReference("FWSALCDT", SystemApplicationEntity.LastChangeDateProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);

            property = new AB_DataSourcePropertyReference("FWSALCTM", SystemApplicationEntity.LastChangeTimeProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSALCUS", SystemApplicationEntity.LastChangeUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSALCSU", SystemApplicationEntity.LastChangeSystemUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSALCJB", SystemApplicationEntity.LastChangeJobProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSALCJN", SystemApplicationEntity.LastChangeJobNumberProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // FWSAACFL is declared String, not Logical, so no true or false equivalents are set
            // for it.
            property = new AB_DataSourcePropertyReference("FWSAACFL", SystemApplicationEntity.ActiveFlagProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // The active-change group follows the same six-column layout as the create and
            // last-change groups.
            property = new AB_DataSourcePropertyReference("FWSAACDT", SystemApplicationEntity.ActiveChangeDateProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);

            property = new AB_DataSourcePropertyReference("FWSAACTM", SystemApplicationEntity.ActiveChangeTimeProperty,
AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSAACUS", SystemApplicationEntity.ActiveChangeUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSAACSU", SystemApplicationEntity.ActiveChangeSystemUserProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSAACJB", SystemApplicationEntity.ActiveChangeJobProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);
            property = new AB_DataSourcePropertyReference("FWSAACJN", SystemApplicationEntity.ActiveChangeJobNumberProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictionary.Add(property.ap_DbName, property);

            // The table is given as the literal "FWAP" rather than ap_PrimaryTable, matching the
            // "FWAP" key of the relationship dictionary.
            property = new AB_DataSourcePropertyReference("FWAPDS", SystemApplicationEntity.ApplicationDescriptionProperty,
    AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAP", Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // Second and last FWAP column in the map.
            property = new AB_DataSourcePropertyReference("FWAPNM", SystemApplicationEntity.ApplicationNameProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAP", Qualifier);
            dictionary.Add(property.ap_DbName, property);

            // Columns from "FWAW" use that literal table name, matching the "FWAW" key of the
            // relationship dictionary.
            property = new AB_DataSourcePropertyReference("FWAWTCIC", SystemApplicationEntity.ClosedImageProperty,
  AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAW", Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // Second and last FWAW column in the map.
            property = new AB_DataSourcePropertyReference("FWAWTOIC", SystemApplicationEntity.OpenImageProperty,
AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAW", Qualifier);
            dictionary.Add(property.ap_DbName, property);
            // On return the dictionary holds 32 entries: 28 from FWSA, two from FWAP and two from
            // FWAW, because each Add either adds or throws.
            return dictionary;
        }

        #endregion -= overridable methods =-
    }
}
