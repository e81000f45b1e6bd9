/*
 * Builds the mapping between the command bar entity's properties and the database columns of table
 * FWBC, plus table FWBR, which is left-joined to it, for the data-mapping base class AB_DataMaps.
 * am_LoadRelationshipMaps returns the one join, keyed by the joined table name. am_LoadFieldMaps
 * returns a dictionary keyed by column name; each entry ties a column to an entity property, a
 * field type, a "*ALL" list, an owning table (or null) and the qualifier passed in.
 * am_LoadFieldMaps also sets ap_PrimaryTable to "FWBC" before building its entries, because the
 * FWBC entries read that property as their table.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarDataMaps
{
    /// <summary>
    /// Holds no fields of its own: all mapping data is built fresh on each call to the two
    /// overrides and handed back to the base class.
    /// </summary>
    public class CommandBarMaps : AB_DataMaps
    {
        /// <summary>
        /// Leaves construction entirely to the base class's parameterless constructor, so no
        /// qualifier is stored here.
        /// </summary>
        public CommandBarMaps()
        {
        }

        /// <summary>
        /// Passes the qualifier through to the base class unchanged; the field map receives its
        /// qualifier as a method argument instead.
        /// </summary>
        public CommandBarMaps(String Qualifier)
            : base(Qualifier)
        {
        }

        /// <summary>
        /// Returns a new dictionary on each call, so callers can change the result without
        /// affecting later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Keyed by the name of the table being joined in, so the map can hold at most one
            // relationship per joined table.
            Dictionary<String, AB_RelationshipMap> myRelationshipMap = new Dictionary<string, AB_RelationshipMap>();
            // Makes FWBC the left side and FWBR the right side of a LEFT_JOIN, so FWBC rows with
            // no matching FWBR row are still kept.
            AB_RelationshipMap myRelationship = new AB_RelationshipMap("FWBC", "FWBR", JoinType.LEFT_JOIN, true);
            // The only join condition pairs the command bar number on FWBC with the command bar
            // number column on FWBR, so each FWBR row belongs to the FWBC row whose FWBCNO equals
            // its FWBRBCNO.
            myRelationship.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBC", "FWBCNO"), "=", new AB_QueryField("FWBR", "FWBRBCNO")));
            myRelationshipMap.Add("FWBR", myRelationship);


            // Holds exactly one entry, "FWBR"; another join would need its own key, because
            // Dictionary.Add throws on a repeated key.
            return myRelationshipMap;
        }

        /// <summary>
        /// Builds a dictionary of column name to property reference, one entry per mapped column,
        /// and uses the Qualifier argument rather than any value stored by the constructor.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<String, AB_DataSourcePropertyReference> myFieldMap = new Dictionary<String, AB_DataSourcePropertyReference>();
            // Must be set before the first reference is built: the FWBC entries pass
            // ap_PrimaryTable as their table, so moving this line below them would hand them
            // whatever value the property held before.
            this.ap_PrimaryTable = "FWBC";
            // The pattern repeated for every column: build a reference, then add it under its own
            // ap_DbName. myFieldInfo is reused for each new reference, and Dictionary.Add throws
            // ArgumentException if a column name is added twice.
            AB_DataSourcePropertyReference myFieldInfo = new AB_DataSourcePropertyReference("FWBCNO", AB_CommandBarEntity.CommandBarNumberProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // Columns marked CHAR here include flags and codes such as type, system flag and
            // active flag; only the number, date and time columns are typed INTEGER.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCTYPE", AB_CommandBarEntity.CommandBarTypeProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCNM", AB_CommandBarEntity.CommandBarNameProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCDS", AB_CommandBarEntity.CommandBarDescriptionProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);
            
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCMP", AB_CommandBarEntity.CommandBarComponentProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // The three selection defaults (zero, one and many items selected) are separate CHAR
            // columns, FWBC0SLT, FWBC1SLT and FWBCMSLT, each mapped to its own entity property.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBC0SLT", AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBC1SLT", AB_CommandBarEntity.OneItemsSelectedDefaultProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCMSLT", AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);
                        
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCSYFL", AB_CommandBarEntity.SystemFlagProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACFL", AB_CommandBarEntity.ActiveFlagProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // Dates and times are stored as INTEGER columns, separate from each other, for the
            // active-change, create and last-change groups alike.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACDT", AB_CommandBarEntity.ActiveChangeDateProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACTM", AB_CommandBarEntity.ActiveChangeTimeProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACUS", AB_CommandBarEntity.ActiveChangeUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // Each change group (active, create, last change) maps the same six parts: date, time,
            // user, system user, job and job number.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACSU", AB_CommandBarEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACJB", AB_CommandBarEntity.ActiveChangeJobProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCACJN", AB_CommandBarEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRDT", AB_CommandBarEntity.CreateDateProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRTM", AB_CommandBarEntity.CreateTimeProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRUS", AB_CommandBarEntity.CreateUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRSU", AB_CommandBarEntity.CreateSystemUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRJB", AB_CommandBarEntity.CreateJobProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCCRJN", AB_CommandBarEntity.CreateJobNumberProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCDT", AB_CommandBarEntity.LastChangeDateProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCTM", AB_CommandBarEntity.LastChangeTimeProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCUS", AB_CommandBarEntity.LastChangeUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCSU", AB_CommandBarEntity.LastChangeSystemUserProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCJB", AB_CommandBarEntity.LastChangeJobProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBCLCJN", AB_CommandBarEntity.LastChangeJobNumberProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // Unlike the FWBC entries above it, this one passes null for the table instead of
            // ap_PrimaryTable.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBCTRFLV", AB_CommandBarEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // FWBR Fileds

            myFieldInfo = new AB_DataSourcePropertyReference("FWBRLWIN", AB_CommandBarEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.BOOLYN, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // Every FWBR column from FWBRLWIN onward also passes null for the table, so the
            // reference does not tie it to a table name; they can only be read through the FWBR
            // join defined in am_LoadRelationshipMaps.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBRLWEB", AB_CommandBarEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.BOOLYN, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // The enable flags for the different client platforms each use BOOLYN, a Y/N-style
            // boolean type, in the same way as the entries on either side.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBRWPF", AB_CommandBarEntity.EnableForWPFProperty, AB_EntityFieldType.BOOLYN, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBRSILV", AB_CommandBarEntity.EnableForSilverlightProperty, AB_EntityFieldType.BOOLYN, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBRTYPE", AB_CommandBarEntity.ReferenceTypeProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBRTPEX", AB_CommandBarEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // The reference number is typed INTEGER, while the sequence number below it is mapped
            // as CHAR.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBRRFNO", AB_CommandBarEntity.ReferenceNumberProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            myFieldInfo = new AB_DataSourcePropertyReference("FWBRSQNO", AB_CommandBarEntity.SequenceNumberProperty, AB_EntityFieldType.CHAR, new List<String> { "*ALL" }, null, Qualifier);
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);

            // The only BOOLYN entry given explicit database equivalents; the other BOOLYN entries
            // keep whatever defaults the reference type provides.
            myFieldInfo = new AB_DataSourcePropertyReference("FWBRRPFL", AB_CommandBarEntity.CommandBarReplaceFlagProperty, AB_EntityFieldType.BOOLYN, new List<String> { "*ALL" }, null, Qualifier);
            // Sets the stored values that stand for false and true, so a false property is written
            // as "N" and a true one as "Y".
            myFieldInfo.ap_DbFalseEquivalent = "N";
            myFieldInfo.ap_DbTrueEquivalent = "Y";
            myFieldMap.Add(myFieldInfo.ap_DbName, myFieldInfo);


            // Returns the full map, covering the FWBC columns and then the FWBR columns in the
            // order they were added.
            return myFieldMap;
        }
    }
}
