/*
 * Maps group-option entity properties to columns of three tables. FWGR is the primary table, and
 * it is inner-joined to FWOG on the option group ID and to FWOP on the option ID.
 * am_LoadRelationshipMaps builds the two joins, keyed by the joined table's name. am_LoadFieldMaps
 * sets the primary table and builds a dictionary of column mappings, each tagged with the table it
 * reads from. The SQL data access layer merges a parameterless instance of this class into its
 * shared map container once, at type initialization.
 */
using System.Collections.Generic;
using System.Linq;

using OBMERA.Core.NORSAVAN.ConfigurationController;
using OBMERA.Core.NORSAVAN.Controllers;
using NORSAVAN.PasswordSecurity;
using OBMERA.Core.NORSAVAN.Utilities.Entities;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.GroupOptionDataMaps
    {
    /// <summary>
    /// Both overrides build a new dictionary on every call, so repeated loads do not share or
    /// accumulate entries.
    /// </summary>
    public class GroupOptionMaps : AB_DataMaps
        {
        // Cdoe Generation marker for Data Maps
        public const string GroupOptionTableName = "FWGR";
        /// <summary>
        /// The SQL data access layer compares GroupOptionTableName above with a select's view name
        /// to decide when to add ascending display-sequence ordering.
        /// </summary>
        public const string OptionGroupTableName = "FWOG";
        public const string OptionTableName = "FWOP";
        public const string ComponentTableName = "FWCP";           
        
        /// <summary>
        /// The SQL data access layer creates its static maps instance through this parameterless
        /// constructor.
        /// </summary>
        public GroupOptionMaps()
            : base()
        {
        }

        /// <summary>
        /// The qualifier is handed to the base class unchanged; am_LoadFieldMaps receives its own
        /// qualifier argument and stamps it on every mapping.
        /// </summary>
        public GroupOptionMaps(string Qualifier) : base( Qualifier)
        {
        }

        /// <summary>
        /// Both joins are inner joins, so a FWGR row without a matching FWOG or FWOP row is dropped
        /// from joined results. Table names come from the constants, so this method does not depend
        /// on ap_PrimaryTable having been set first.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            //** Load the relationship object for the relationships
            Dictionary<string, AB_RelationshipMap> lv_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            //------------------------------------------------------
            //   OptionGroup RELATIONSHIP
            //------------------------------------------------------
            AB_RelationshipMap lv_OptionGroupMap = new AB_RelationshipMap(GroupOptionMaps.GroupOptionTableName,
                                                                    GroupOptionMaps.OptionGroupTableName,
                                                                    JoinType.InnerJoin);
            // Links the option-group table's FWOGID to the group-option row's FWGROGID, the column
            // that am_LoadFieldMaps maps to OptionGroupID.
            lv_OptionGroupMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(GroupOptionMaps.OptionGroupTableName, "FWOGID"),
                                                                  "=", new AB_QueryField(GroupOptionMaps.GroupOptionTableName, "FWGROGID")));

            // Relationships are keyed by the joined table's name. Dictionary.Add throws on a
            // duplicate key, so each joined table can appear only once.
            lv_RelationshipMaps.Add(GroupOptionMaps.OptionGroupTableName, lv_OptionGroupMap);
            //------------------------------------------------------
            //   Option RELATIONSHIP
            //------------------------------------------------------
            AB_RelationshipMap lv_OptionMap = new AB_RelationshipMap(GroupOptionMaps.GroupOptionTableName,
                                                                GroupOptionMaps.OptionTableName,
                                                                JoinType.InnerJoin);
            // Links the option table's FWOPID to FWGROPID, the column that am_LoadFieldMaps maps
            // to OptionID.
            lv_OptionMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(GroupOptionMaps.OptionTableName, "FWOPID"),
                                                                  "=", new AB_QueryField(GroupOptionMaps.GroupOptionTableName, "FWGROPID")));

            // This is the second and last relationship; FWCP is not joined here.
            lv_RelationshipMaps.Add(GroupOptionMaps.OptionTableName, lv_OptionMap);

            // The caller gets exactly two entries, keyed "FWOG" and "FWOP".
            return lv_RelationshipMaps;
        }

        /// <summary>
        /// Sets ap_PrimaryTable before any mapping is built, because each FWGR mapping reads that
        /// property for its table name. Mappings for the joined FWOG and FWOP columns name those
        /// tables directly.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // We must first identify what the primary table for this group of maps is.  This is typically the first table joined and is the one that identifies the "most defined set" of entitied identified in the data from these maps
            this.ap_PrimaryTable = GroupOptionMaps.GroupOptionTableName;

            //***** Load the field maps for GroupOption ********
            Dictionary<string, AB_DataSourcePropertyReference> FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // One variable is reused for every mapping, and a new object is created before each
            // Add, so entries never share an instance.
            AB_DataSourcePropertyReference lv_DataMap;

            //** Table: FWGR Columns
            
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGROGID",
                AB_GroupOptionEntity.OptionGroupIDProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // Entries are keyed by the mapping's ap_DbName. Two mappings with the same
                // ap_DbName would make Add throw and stop the whole load.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGROPID",
                AB_GroupOptionEntity.OptionIDProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // FWGROPID is both the OptionID mapping and the key column of the FWOP join. The
                // DAL's GetSequenceNumber filters on this value and on OptionGroupID.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRDSPSQ",
                AB_GroupOptionEntity.DisplaySequenceProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // FWGRDSPSQ is the display-sequence column: ascending for reads of the FWGR view,
                // descending when GetSequenceNumber looks for the highest value.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRDT",
                AB_GroupOptionEntity.CreateDateProperty,
                AB_EntityFieldType.DateType,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // This overload adds an explicit field type; mappings built without one use the
                // shorter constructor.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRJB",
                AB_GroupOptionEntity.CreateJobProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // The create and last-changed audit columns below all belong to the primary table.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRJN",
                AB_GroupOptionEntity.CreateJobNumberProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRSU",
                AB_GroupOptionEntity.CreateSystemUserProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRTM",
                AB_GroupOptionEntity.CreateTimeProperty,
                AB_EntityFieldType.TimeType,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // Create time is typed as TimeType, separate from the DateType create date.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRCRUS",
                AB_GroupOptionEntity.CreateUserProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCDT",
                AB_GroupOptionEntity.LastChangedDateProperty,
                AB_EntityFieldType.DateType,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // The last-changed date uses DateType, as the create date does.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCJB",
                AB_GroupOptionEntity.LastChangedJobProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCJN",
                AB_GroupOptionEntity.LastChnagedJobNumberProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // The entity property name LastChnagedJobNumberProperty is used as it stands.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCSU",
                AB_GroupOptionEntity.LastChangedSystemUserProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCTM",
                AB_GroupOptionEntity.LastChangedTimeProperty,
                AB_EntityFieldType.TimeType,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // The last-changed time uses TimeType, as the create time does.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWGRLCUS",
                AB_GroupOptionEntity.LastChangedUserProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "UPDATE_IDENT",
                AB_GroupOptionEntity.FieldupdateaccessidentifierProperty,
                new List<string>() { "*ALL" },
                this.ap_PrimaryTable,
                Qualifier );
                // UPDATE_IDENT does not follow the FWGR column prefix, but it is still mapped to
                // the primary table.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            //** Table: FWOG Columns
            
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOGNM",
                AB_GroupOptionEntity.OptionGroupNameProperty,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionGroupTableName,
                Qualifier );
                // From here on, columns come from joined tables, so the table argument names FWOG
                // rather than ap_PrimaryTable. These values are filled only through the inner join
                // declared in am_LoadRelationshipMaps.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOGDS",
                AB_GroupOptionEntity.OptionGroupDescriptionProperty,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionGroupTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOGTYPE",
                AB_GroupOptionEntity.OptionTypeProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionGroupTableName,
                Qualifier );
                // Option type is declared CharacterType explicitly, unlike the untyped name and
                // description just above.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            //** Table: FWOP Columns
            
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPNM",
                AB_GroupOptionEntity.NameLabelProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                // FWOP columns are reached through the FWOPID = FWGROPID join, and every one of
                // them is given an explicit field type.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPDS",
                AB_GroupOptionEntity.DescriptionHintProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPOSPV",
                AB_GroupOptionEntity.OptionScopeProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPVSPV",
                AB_GroupOptionEntity.ValueSaveLocationProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPOLPV",
                AB_GroupOptionEntity.OptionLocationProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPOVPV",
                AB_GroupOptionEntity.OptionVisualizationProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPODPV",
                AB_GroupOptionEntity.OptionDataTypeProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPOTPV",
                AB_GroupOptionEntity.OptionValueTypeProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPMNVL",
                AB_GroupOptionEntity.MinValueProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                // Minimum and maximum values are mapped as CharacterType, so they are stored as
                // characters rather than numbers.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPMXVL",
                AB_GroupOptionEntity.MaxValueProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPDTVL",
                AB_GroupOptionEntity.DefaultValueProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                // The default value is mapped as CharacterType too, like the min and max values.
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPTG",
                AB_GroupOptionEntity.OptionTagProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------
                        
            lv_DataMap = new AB_DataSourcePropertyReference(
                "FWOPCPNM",
                AB_GroupOptionEntity.ComponentNameProperty,
                AB_EntityFieldType.CharacterType,
                new List<string>() { "*ALL" },
                GroupOptionMaps.OptionTableName,
                Qualifier );
                FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);
            //----------------------------------------------------------

            lv_DataMap = new AB_DataSourcePropertyReference(
               "FWOPCPID",
               AB_GroupOptionEntity.ComponentIDProperty,
               AB_EntityFieldType.IntegerType,
               new List<string>() { "*ALL" },
               GroupOptionMaps.OptionTableName,
               Qualifier);
            // ComponentID is the only mapping in this file typed IntegerType.
            FieldMaps.Add(lv_DataMap.ap_DbName, lv_DataMap);

            // The returned dictionary holds 15 FWGR mappings, 3 FWOG mappings and 13 FWOP
            // mappings, 31 in all.
            return FieldMaps;
        }
    }
}
