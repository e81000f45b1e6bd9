/*
 * Maps the columns of one table onto InitSettingEntity properties, and declares no relationships
 * to other tables. am_LoadFieldMaps first sets the inherited ap_PrimaryTable, then builds one
 * AB_DataSourcePropertyReference per column from a column name, an entity property, a field type,
 * a one-element list, that table and the caller's qualifier. Each reference goes into a dictionary
 * keyed by its ap_DbName. ap_PrimaryTable is instance state shared with the base, so its value
 * stays set after the method returns.
 */
using System.Collections.Generic;
using NORSAVAN.InitSettingDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.InitSettingDataMaps
{
    /// <summary>
    /// Data map for InitSettingEntity, built on AB_DataMaps, which provides ap_PrimaryTable and the
    /// two load methods overridden here.
    /// </summary>
    public class InitSettingMaps : AB_DataMaps
    {
        #region Constructors

        /// <summary>
        /// Parameterless form, which relies on the base's default constructor.
        /// </summary>
        public InitSettingMaps() { }
        /// <summary>
        /// Passes Qualifier to the base. am_LoadFieldMaps still takes its own qualifier argument
        /// for the field references.
        /// </summary>
        public InitSettingMaps(string Qualifier) : base(Qualifier) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a new, empty dictionary on each call, so callers get zero relationship entries
        /// rather than null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var relationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            return relationshipMaps;
        }

        /// <summary>
        /// Builds the full column-to-property map for the given qualifier, which is passed into
        /// every reference, whatever qualifier the constructor received.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // The one table name used for every reference built below.
            var facilityTable = "FWIN";

            var reference = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must be assigned before the first reference is created, because each constructor
            // call below reads ap_PrimaryTable.
            ap_PrimaryTable = facilityTable;
            // Reused for every column: each new reference is added to the dictionary before the
            // variable is overwritten by the next one.
            AB_DataSourcePropertyReference dataMap;
            // Arguments in order: column name, entity property, field type, a one-element list
            // that every column here receives with the same content, the table, and Qualifier.
            dataMap = new AB_DataSourcePropertyReference("FWINSYNO", InitSettingEntity.SystemNumberProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            // Keyed by ap_DbName. Dictionary.Add throws ArgumentException if two references report
            // the same ap_DbName, so each column can be mapped only once.
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINUS", InitSettingEntity.UserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            // User, type, name and description columns hold text and use TYPE_CHARACTER, unlike
            // the two number columns.
            dataMap = new AB_DataSourcePropertyReference("FWINTYPE", InitSettingEntity.InitializationTypeProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINNM", InitSettingEntity.NameProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            // SequenceNumber is numeric like SystemNumber, so both use TYPE_INTEGER.
            dataMap = new AB_DataSourcePropertyReference("FWINSQNO", InitSettingEntity.SequenceNumberProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINDS", InitSettingEntity.DescriptionProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);

            // Four component and dependency fields, including the system flag, all mapped as
            // character.
            dataMap = new AB_DataSourcePropertyReference("FWININCP", InitSettingEntity.InitializationcomponentProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINSYDP", InitSettingEntity.SystemDependentProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINUSDP", InitSettingEntity.UserDependentProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINSYFL", InitSettingEntity.SystemFlagProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);

            // Creation audit group: date and time are declared as TYPE_INTEGER rather than any
            // date type. User, system user, job and job number are character.
            dataMap = new AB_DataSourcePropertyReference("FWINCRDT", InitSettingEntity.CreateDateProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINCRTM", InitSettingEntity.CreateTimeProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINCRUS", InitSettingEntity.CreateUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINCRSU", InitSettingEntity.CreateSystemUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINCRJB", InitSettingEntity.CreateJobProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINCRJN", InitSettingEntity.CreateJobNumberProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);

            // Last-change audit group with the same layout as the creation group: integer date and
            // time, then four character fields.
            dataMap = new AB_DataSourcePropertyReference("FWINLCDT", InitSettingEntity.LastChangeDateProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINLCTM", InitSettingEntity.LastChangeTimeProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINLCUS", InitSettingEntity.LastChangeUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINLCSU", InitSettingEntity.LastChangeSystemUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINLCJB", InitSettingEntity.LastChangeJobProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINLCJN", InitSettingEntity.LastChangeJobNumberProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);

            // Active group: the flag is character, followed by the same date, time, user, system
            // user, job and job number pattern as the two audit groups.
            dataMap = new AB_DataSourcePropertyReference("FWINACFL", InitSettingEntity.ActiveFlagProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACDT", InitSettingEntity.ActiveChangeDateProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACTM", InitSettingEntity.ActiveChangeTimeProperty, AB_EntityFieldType.TYPE_INTEGER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACUS", InitSettingEntity.ActiveChangeUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACSU", InitSettingEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACJB", InitSettingEntity.ActiveChangeJobProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            dataMap = new AB_DataSourcePropertyReference("FWINACJN", InitSettingEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.TYPE_CHARACTER, new List<string> { "*ALL" },
                                                         ap_PrimaryTable, Qualifier);
            reference.Add(dataMap.ap_DbName, dataMap);
            // Returns 29 references, one per column added above, in a dictionary newly built on
            // each call.
            return reference;
        }

        #endregion        

    }
}
