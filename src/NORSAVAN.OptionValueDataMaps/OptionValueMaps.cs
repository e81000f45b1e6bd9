/*
 * Describes how option-value records map to two database tables: a child table holding the values
 * and a parent table they join to. am_LoadRelationshipMaps returns a single inner-join
 * relationship linking the child's option-ID column to the parent's ID column. am_LoadFieldMaps
 * returns a dictionary keyed by column name that ties each column to an AB_OptionValueEntity
 * property, a field type, a table and the Qualifier. am_LoadFieldMaps also sets ap_PrimaryTable on
 * the instance, and every child-column reference reads that value. Both methods build new
 * dictionaries on each call rather than caching them.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;


namespace NORSAVAN.OptionValueDataMaps
{
    /// <summary>
    /// Maps the OptionValue Entities to the database
    /// </summary>
    public class OptionValueMaps : AB_DataMaps
    {
        /// <summary>
        /// Parent table name. It is the join target, the key of the relationship dictionary, and
        /// the table of the last two field references in am_LoadFieldMaps.
        /// </summary>
        public const string OptionTableName = "FWOP";

        /// <summary>
        /// Child table name. am_LoadFieldMaps assigns it to ap_PrimaryTable, so every reference
        /// built with ap_PrimaryTable points at this table.
        /// </summary>
        public const string OptionValueTableName = "FWOV";

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the OptionValueMaps class.
        /// </summary>
        public OptionValueMaps() { }

        /// <summary>
        /// Initializes a new instance of the OptionValueMaps class.
        /// </summary>
        /// <param name="Qualifier">Library of the header detail tables</param>
        public OptionValueMaps(string Qualifier) : base(Qualifier) { }

        #endregion

        #region AB_DataMaps

        /// <summary>
        /// Define relationship types between table(s)
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new dictionary is built on each call, so callers never share one instance. It is
            // keyed by the related table's name.
            Dictionary<string, AB_RelationshipMap> dicRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // Links the child table to the parent with an inner join, so under the usual join
            // rules an option value with no matching parent row is left out of joined results.
            AB_RelationshipMap rsRelationshipMap = new AB_RelationshipMap(OptionValueTableName, OptionTableName, JoinType.Inner, true);
            // The join compares the parent's FWOPID with the child's FWOVOPID. FWOVOPID is also
            // mapped to OptionIDProperty in am_LoadFieldMaps, so renaming the column means
            // changing both places.
            rsRelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionTableName, "FWOPID"), 
                                                                         "=",
                                                                         new AB_QueryField(OptionValueTableName, "FWOVOPID")));
            // Dictionary.Add throws ArgumentException on a duplicate key. A second relationship to
            // the same parent table would therefore need a different key.
            dicRelationshipMaps.Add(OptionTableName, rsRelationshipMap);

            // Holds exactly one entry, keyed by OptionTableName.
            return dicRelationshipMaps;
        }

        /// <summary>
        /// Define tables and mapping columns for each entity's properties
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws on a duplicate key, so
            // every column name must be unique across both tables.
            Dictionary<string, AB_DataSourcePropertyReference> dictDataSourcePropertyReferences = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must come before the references below because they are built with
            // ap_PrimaryTable. Assigning it changes the instance's state as a side effect of
            // loading field maps.
            ap_PrimaryTable = OptionValueTableName;

            // One variable is reused for every reference, but each assignment creates a new object
            // before it is added. Every dictionary value is therefore a distinct instance.
            AB_DataSourcePropertyReference df_dataSourcePropertyReference;

            // Constructor arguments in order: column name, entity property, field type, a one-item
            // list holding "*ALL", table name, and Qualifier. Every reference in this method
            // follows the same pattern.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVID", AB_OptionValueEntity.OptionValueIDProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // The child side of the join defined in am_LoadRelationshipMaps, exposed on the entity
            // as OptionIDProperty.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVOPID", AB_OptionValueEntity.OptionIDProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Value and its ValueUC counterpart are mapped to two separate columns. Nothing in
            // this mapping derives one from the other.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVVLVL", AB_OptionValueEntity.ValueProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVVLVLU", AB_OptionValueEntity.ValueUCProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Maps FWOVDS to the value's description. The option's own description comes from the
            // parent table at the end of the method.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDS", AB_OptionValueEntity.DescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Display sequence is mapped as an Integer, unlike the string columns around it.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDSQ", AB_OptionValueEntity.DisplaySequenceProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // The Default flag is the only Boolean field in this map, so it is the only one given
            // database equivalents for true and false.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDFFL", AB_OptionValueEntity.DefaultProperty, AB_EntityFieldType.Boolean, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Sets the stored text paired with true. For example, a Default of true corresponds to
            // "Y" in FWOVDFFL.
            df_dataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            // Sets the stored text paired with false, "N". The other flag-like column, FWOVDLFL,
            // has no such pairing.
            df_dataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Status is mapped as plain String text, with no conversion set here.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVSTPV", AB_OptionValueEntity.StatusProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Creation audit data spans six columns: date, job, job number, system user, time and
            // user. The last-changed group below uses the same six suffixes, and the deleted group
            // adds a flag to them.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRDT", AB_OptionValueEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRJB", AB_OptionValueEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRJN", AB_OptionValueEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRSU", AB_OptionValueEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Time is kept in its own column with the Time field type, separate from the Date
            // column above.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRTM", AB_OptionValueEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVCRUS", AB_OptionValueEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // First of the six last-changed audit columns, with the same suffix pattern as the
            // creation group.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCDT", AB_OptionValueEntity.LastChangedDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCJB", AB_OptionValueEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // The entity property name is used exactly as the entity declares it.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCJN", AB_OptionValueEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCSU", AB_OptionValueEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCTM", AB_OptionValueEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVLCUS", AB_OptionValueEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // First of the seven deletion columns: the six audit suffixes plus the FWOVDLFL flag.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLDT", AB_OptionValueEntity.DeleteDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Mapped as String with no true or false equivalents, so the property carries the
            // column's stored text rather than a Boolean.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLFL", AB_OptionValueEntity.DeletedFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLJB", AB_OptionValueEntity.DeletedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLJN", AB_OptionValueEntity.DeletedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLSU", AB_OptionValueEntity.DeletedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Deletion time uses the Time field type, as in the other two audit groups.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLTM", AB_OptionValueEntity.DeletedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOVDLUS", AB_OptionValueEntity.DeletedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // These two references use OptionTableName instead of ap_PrimaryTable. Their values
            // come from the parent table, reached through the join in am_LoadRelationshipMaps.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOPTG", AB_OptionValueEntity.OptionNameTagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, OptionTableName, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // The parent's description is mapped as a separate property, so the value's own FWOVDS
            // description is not overwritten.
            df_dataSourcePropertyReference = new AB_DataSourcePropertyReference("FWOPDS", AB_OptionValueEntity.OptionDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, OptionTableName, Qualifier);
            dictDataSourcePropertyReferences.Add(df_dataSourcePropertyReference.ap_DbName, df_dataSourcePropertyReference);

            // Returns 29 references: 27 child-table columns and 2 parent-table columns.
            return dictDataSourcePropertyReferences;
        }

        #endregion
    }
}
