/*
 * Maps the columns of the FWFA table onto FrameworkAuthEntity properties and joins FWCM so that
 * command name and description come with each authorization row. am_LoadFieldMaps sets
 * ap_PrimaryTable to FWFA and builds the column-to-property dictionary. am_LoadRelationshipMaps
 * builds its join from ap_PrimaryTable, which this class assigns only inside am_LoadFieldMaps. The
 * field maps must therefore be loaded before the relationship maps, or the join is built from
 * whatever ap_PrimaryTable held before. Each FWFA column is tagged with both "*ALL" and
 * "FWFA_COMMANDS", while the two FWCM columns carry only "FWFA_COMMANDS".
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;
using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthDataMaps
{
    public class FrameworkAuthMaps : AB_DataMaps
    {
        /// <summary>
        /// Primary table. It is assigned to ap_PrimaryTable in am_LoadFieldMaps and is the
        /// unqualified owner of every FWFA column below.
        /// </summary>
        private const string FWFATableName = "FWFA";
        /// <summary>
        /// Joined table. It is used both as the relationship key and as the prefix and tableSource
        /// of the FWCM column maps.
        /// </summary>
        private const string FWCMTableName = "FWCM";

        public FrameworkAuthMaps()
            : base()
        { }

        /// <summary>
        /// The qualifier goes to the base class unchanged. am_LoadFieldMaps receives its own
        /// qualifier argument for the data maps dictionary.
        /// </summary>
        public FrameworkAuthMaps(string qualifier)
            : base(qualifier)
        { }

        /// <summary>
        /// Relies on ap_PrimaryTable having been set by am_LoadFieldMaps. Otherwise the dictionary
        /// is keyed to a table other than FWFA.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            AB_RelationshipMapsDictionary RelationshipMapsDictionary = new AB_RelationshipMapsDictionary(ap_PrimaryTable);
            // The join condition is FWFAFWKY = FWCMID. Because it is INNER, an FWFA row with no
            // FWCM row whose FWCMID equals its FWFAFWKY drops out of any result that uses this
            // join.
            RelationshipMapsDictionary.am_AddRelationshipMap(FWCMTableName, JoinType.INNER, false)
                .am_JoinWhere("FWFAFWKY", "FWCMID", "=");
            return RelationshipMapsDictionary;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Must run before the dictionary is built, because the constructor on the next line
            // reads ap_PrimaryTable.
            ap_PrimaryTable = FWFATableName;
            AB_DataMapsDictionary DataMapsDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // One list instance is shared by all 28 FWFA column maps. A change to it therefore
            // affects every one of them, but not the two FWCM maps, which get their own lists.
            List<string> specialSource = new List<string>() { "*ALL", "FWFA_COMMANDS" };

            DataMapsDictionary.am_AddDataMap("FWFAID", FrameworkAuthEntity.AuthorizationIDProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFAUGID", FrameworkAuthEntity.GroupIDProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFALV", FrameworkAuthEntity.LevelProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFAPID", FrameworkAuthEntity.ParentAuthorizationIDProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFAOBTY", FrameworkAuthEntity.ObjectTypeProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFAFWKY", FrameworkAuthEntity.FrameworkObjectKeyProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFAINEX", FrameworkAuthEntity.IncludeExcludeProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFASC", FrameworkAuthEntity.ScopeProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFASYFL", FrameworkAuthEntity.SystemFlagProperty, specialSources: specialSource);
            // The six date and time columns (create, last change, delete) are the only ones marked
            // Numeric. All other columns keep the default field type.
            DataMapsDictionary.am_AddDataMap("FWFACRDT", FrameworkAuthEntity.CreateDateProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFACRTM", FrameworkAuthEntity.CreateTimeProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFACRUS", FrameworkAuthEntity.CreateUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFACRSU", FrameworkAuthEntity.CreateSystemUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFACRJB", FrameworkAuthEntity.CreateJobProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFACRJN", FrameworkAuthEntity.CreateJobNumberProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFALCDT", FrameworkAuthEntity.LastChangeDateProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFALCTM", FrameworkAuthEntity.LastChangeTimeProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFALCUS", FrameworkAuthEntity.LastChangeUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFALCSU", FrameworkAuthEntity.LastChangeSystemUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFALCJB", FrameworkAuthEntity.LastChangeJobProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFALCJN", FrameworkAuthEntity.LastChangeJobNumberProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFADLFL", FrameworkAuthEntity.DeleteFlagProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFADLDT", FrameworkAuthEntity.DeleteChangeDateProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFADLTM", FrameworkAuthEntity.DeleteChangeTimeProperty, specialSources: specialSource, entityFieldType: AB_EntityFieldType.Numeric);
            DataMapsDictionary.am_AddDataMap("FWFADLUS", FrameworkAuthEntity.DeleteChangeUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFADLSU", FrameworkAuthEntity.DeleteChangeSystemUserProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFADLJB", FrameworkAuthEntity.DeleteChangeJobProperty, specialSources: specialSource);
            DataMapsDictionary.am_AddDataMap("FWFADLJN", FrameworkAuthEntity.DeleteChangeJobNumberProperty, specialSources: specialSource);

            // Written as "FWCM.FWCMNM" with tableSource set, so the column resolves against the
            // joined table and not FWFA. Leaving out "*ALL" here keeps the command columns out of
            // that source.
            DataMapsDictionary.am_AddDataMap($"{FWCMTableName}.FWCMNM", FrameworkAuthEntity.CommandNameProperty, tableSource: FWCMTableName, specialSources: new List<string>() { "FWFA_COMMANDS" }, suppressConversion: false);
            DataMapsDictionary.am_AddDataMap($"{FWCMTableName}.FWCMDS", FrameworkAuthEntity.CommandDescriptionProperty, tableSource: FWCMTableName, specialSources: new List<string>() { "FWFA_COMMANDS" }, suppressConversion: false);

            // Converts to the plain Dictionary that the base override signature expects.
            return DataMapsDictionary.am_ToDictionary();
        }
    }
}
