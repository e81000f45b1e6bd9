/*
 * Describes how option user value records map onto the database. One method lists the joins from
 * the option user value table to its option, users, system, module and option value tables. The
 * other maps each column onto an AB_OptionUserValueEntity property, with its field type and owning
 * table. Both results are new dictionaries built on each call and returned to the caller. The
 * field map reads descriptive columns such as module, system and user names from the joined
 * tables, and each of those tables has a join defined in the relationship map.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using OBMERA.Core.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Framework.Base;

namespace NORSAVAN.OptionUserValueDataMaps
{
    /// <summary>
    /// Supplies the joins and column mappings for option user value rows by overriding the two
    /// loader methods of AB_DataMaps; it declares no fields and only sets ap_PrimaryTable on the
    /// base.
    /// </summary>
    public class OptionUserValueMaps : AB_DataMaps
    {

        /// <summary>
        /// Builds the maps through the parameterless base constructor, with no qualifier passed.
        /// </summary>
        public OptionUserValueMaps()
            :   base()
        {

        }

        /// <summary>
        /// Hands the qualifier to the base constructor; am_LoadFieldMaps also takes a qualifier
        /// parameter and attaches it to every field reference it builds.
        /// </summary>
        public OptionUserValueMaps(String Qualifier)
            : base(Qualifier)
        {
        }

        /// <summary>
        /// Builds five INNER joins, each from the option user value table to one related table, and
        /// keys each by the related table's name. Every join compares a foreign key column on the
        /// option user value row with a column of the related table, e.g. FWOUOPID = FWOPID for the
        /// option. Dictionary.Add throws on a duplicate key, so two of the table-name members
        /// holding the same name would make this method throw.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> vrv_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // One variable is reused for each map; each new instance is added to the dictionary
            // before the variable is reassigned, so no earlier map is lost.
            AB_RelationshipMap rvr_RelationshipMap;

            // Option 

            rvr_RelationshipMap = new AB_RelationshipMap(OptionUserValueTableName, OptionTableName, JoinType.INNER, true);
            // The option join links FWOUOPID on the primary row to FWOPID; the FWOPDS and FWOPTG
            // fields in am_LoadFieldMaps are read through this join.
            rvr_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition((new AB_QueryField(OptionUserValueTableName, "FWOUOPID")),
                "=", (new AB_QueryField(OptionTableName, "FWOPID"))));
            vrv_RelationshipMaps.Add(OptionTableName, rvr_RelationshipMap);
                        
            // Users

            rvr_RelationshipMap = new AB_RelationshipMap(OptionUserValueTableName, UsersTableName, JoinType.INNER, true);
            // Users join on FWOUUSID = FWUSID, which the FWUSUS user name field depends on.
            rvr_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition((new AB_QueryField(OptionUserValueTableName, "FWOUUSID")),
                "=", (new AB_QueryField(UsersTableName, "FWUSID"))));
            vrv_RelationshipMaps.Add(UsersTableName, rvr_RelationshipMap);

            // System

            rvr_RelationshipMap = new AB_RelationshipMap(OptionUserValueTableName, SystemTableName, JoinType.INNER, true);
            // The system and module joins match against FWSYNO and FWMDNO on the related tables,
            // while the primary side uses FWOUSYID and FWOUMDID.
            rvr_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition((new AB_QueryField(OptionUserValueTableName, "FWOUSYID")),
                "=", (new AB_QueryField(SystemTableName, "FWSYNO"))));
            vrv_RelationshipMaps.Add(SystemTableName, rvr_RelationshipMap);

            // Module

            rvr_RelationshipMap = new AB_RelationshipMap(OptionUserValueTableName, ModuleTableName, JoinType.INNER, true);
            rvr_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition((new AB_QueryField(OptionUserValueTableName, "FWOUMDID")),
                "=", (new AB_QueryField(ModuleTableName, "FWMDNO"))));
            vrv_RelationshipMaps.Add(ModuleTableName, rvr_RelationshipMap);

            // Option Value

            rvr_RelationshipMap = new AB_RelationshipMap(OptionUserValueTableName, OptionValueTableName, JoinType.INNER, true);
            // Option value join on FWOUVLID = FWOVID, feeding the FWOVVLVL and FWOVDS fields.
            rvr_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition((new AB_QueryField(OptionUserValueTableName, "FWOUVLID")),
                "=", (new AB_QueryField(OptionValueTableName, "FWOVID"))));
            vrv_RelationshipMaps.Add(OptionValueTableName, rvr_RelationshipMap);



            // A new dictionary is built on every call; nothing is cached here.
            return vrv_RelationshipMaps;
        }

        /// <summary>
        /// Maps every column to an entity property, a field type, a one-item list holding "*ALL", a
        /// source table and the given qualifier, keyed by ap_DbName. Primary-table columns come
        /// first, then columns from the joined module, option, option value, system and users
        /// tables.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> vrv_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Side effect on the base: ap_PrimaryTable is assigned here, before the field
            // references that use it are built.
            this.ap_PrimaryTable = OptionUserValueTableName;

            // Read once into a local so that every primary-table field below gets the same table
            // name.
            String vlv_PrimaryTable = this.ap_PrimaryTable;

            AB_DataSourcePropertyReference rvr_FieldMap;

            // User Option Reference

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUID", AB_OptionUserValueEntity.UserOptionIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            // The key is read back from the reference's ap_DbName rather than repeating the column
            // string; Dictionary.Add throws if two references report the same name.
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User Option User Reference

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUUSID", AB_OptionUserValueEntity.UserIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User Option System Reference

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUSYID", AB_OptionUserValueEntity.SystemIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User Option Module Reference

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUMDID", AB_OptionUserValueEntity.ModuleIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User Option Option Reference


            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUOPID", AB_OptionUserValueEntity.OptionIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            // FWOUOPTG is the option tag stored on the option user value row; FWOPTG further down
            // comes from the option table, and because the two keys differ both can sit in the
            // map.
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // Option Tag

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUOPTG", AB_OptionUserValueEntity.OptionTagProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // Option Value ID

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUVLID", AB_OptionUserValueEntity.OptionValueIDProperty, AB_EntityFieldType.INTEGER, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User Option Value Overriden

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUVL", AB_OptionUserValueEntity.ValueProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            // FWOUVL is the user's own value, held as a string; FWOVVLVL below comes from the
            // option value table through the FWOUVLID join.
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // NORSAVAN Audit Fields

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRDT", AB_OptionUserValueEntity.CreateDateProperty, AB_EntityFieldType.DATE, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            // The audit columns give creation and last change each a DATE and a TIME field, plus
            // string job, job number, system user and user columns.
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRJB", AB_OptionUserValueEntity.CreateJobProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRJN", AB_OptionUserValueEntity.CreateJobNumberProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRSU", AB_OptionUserValueEntity.CreateSystemUserProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRTM", AB_OptionUserValueEntity.CreateTimeProperty, AB_EntityFieldType.TIME, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOUCRUS", AB_OptionUserValueEntity.CreateUserProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCDT", AB_OptionUserValueEntity.LastChangedDateProperty, AB_EntityFieldType.DATE, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCJB", AB_OptionUserValueEntity.LastChangedJobProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCJN", AB_OptionUserValueEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCSU", AB_OptionUserValueEntity.LastChangedSystemUserProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCTM", AB_OptionUserValueEntity.LastChangedTimeProperty, AB_EntityFieldType.TIME, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOULCUS", AB_OptionUserValueEntity.LastChangedUserProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, vlv_PrimaryTable, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            //Module

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWMDNM", AB_OptionUserValueEntity.ModuleNameProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, ModuleTableName, Qualifier);
            // From here on the source table is a joined table rather than vlv_PrimaryTable; each
            // of these tables has a matching key in the map built by am_LoadRelationshipMaps.
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // Option 

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOPDS", AB_OptionUserValueEntity.OptionDescriptionProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, OptionTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOPTG", AB_OptionUserValueEntity.OptionNameProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, OptionTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // Option Value

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOVVLVL", AB_OptionUserValueEntity.OptionValueProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, OptionValueTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWOVDS", AB_OptionUserValueEntity.OptionValueDescriptionProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, OptionValueTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // System

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWSYNM", AB_OptionUserValueEntity.SystemNameProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, SystemTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);

            // User

            rvr_FieldMap = new AB_DataSourcePropertyReference("FWUSUS", AB_OptionUserValueEntity.UserNameProperty, AB_EntityFieldType.STRING, new List<String> { "*ALL" }, UsersTableName, Qualifier);
            vrv_FieldMaps.Add(rvr_FieldMap.ap_DbName, rvr_FieldMap);


            // Holds 27 entries when no keys clash: 20 from the option user value table and 7 from
            // the joined tables.
            return vrv_FieldMaps;
        }


    }

}
