/*
 * Builds the column-to-property mapping for the FWFA authorization table and its inner join to
 * FWCM, so that a FrameworkAuthEntity can be filled from either table's columns. am_LoadFieldMaps
 * sets ap_PrimaryTable to FWFA and maps every FWFA column under the "*ALL" and "FWFA_COMMANDS"
 * categories. It also maps two FWCM columns under "FWFA_COMMANDS" only. am_LoadRelationshipMaps
 * builds its join from ap_PrimaryTable, which this class assigns only in am_LoadFieldMaps, so
 * field maps should be loaded before relationship maps.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthDataMaps
{
    public class FrameworkAuthMaps : AB_DataMaps
    {
        /// <summary>
        /// Table names are kept in constants because the FWCM name is reused both as the join
        /// target and as the prefix of its qualified column names.
        /// </summary>
        private const string FWFATableName = "FWFA";
        private const string FWCMTableName = "FWCM";

        public FrameworkAuthMaps()
        {

        }

        /// <summary>
        /// The qualifier goes straight to the base class; am_LoadFieldMaps receives a qualifier
        /// separately as its own parameter.
        /// </summary>
        public FrameworkAuthMaps(string qualifier) : base(qualifier)
        {

        }

        #region Mapping Methods

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is read here but set in am_LoadFieldMaps, so calling this first
            // would build the dictionary with whatever value the base left there.
            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);
            // Links each authorization row to a command by matching FWFAFWKY (the framework object
            // key) to FWCMID; under an inner join, FWFA rows with no matching FWCM row drop out of
            // joined results.
            relationshipMaps.am_AddRelationshipMap(FWCMTableName, JoinType.INNERJOIN, false, null, null, null).am_JoinWhere("FWFAFWKY", "FWCMID", "=");

            return relationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Sets the primary table before the dictionary is built, which also gives
            // am_LoadRelationshipMaps the table it joins from.
            ap_PrimaryTable = FWFATableName;
            AB_DataMapsDictionary fieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);


            // One list instance is passed to every FWFA column below, so each of them belongs to
            // both categories.
            List<string> defaultQueryCategories = new List<string> { "*ALL", "FWFA_COMMANDS" };
            fieldMaps.am_AddDataMap("FWFAID", FrameworkAuthEntity.AuthorizationIDProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFAUGID", FrameworkAuthEntity.GroupIDProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFALV", FrameworkAuthEntity.LevelProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFAPID", FrameworkAuthEntity.ParentAuthorizationIDProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFAOBTY", FrameworkAuthEntity.ObjectTypeProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFAFWKY", FrameworkAuthEntity.FrameworkObjectKeyProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFAINEX", FrameworkAuthEntity.IncludeExcludeProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFASC", FrameworkAuthEntity.ScopeProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFASYFL", FrameworkAuthEntity.SystemFlagProperty, false, defaultQueryCategories);
            // Date and time columns, here and in the change and delete groups, pass
            // AB_EntityFieldType.Date in the last position; the positional arguments in between
            // are left at null or false to reach that slot.
            fieldMaps.am_AddDataMap("FWFACRDT", FrameworkAuthEntity.CreateDateProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFACRTM", FrameworkAuthEntity.CreateTimeProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFACRUS", FrameworkAuthEntity.CreateUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFACRSU", FrameworkAuthEntity.CreateSystemUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFACRJB", FrameworkAuthEntity.CreateJobProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFACRJN", FrameworkAuthEntity.CreateJobNumberProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFALCDT", FrameworkAuthEntity.LastChangeDateProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFALCTM", FrameworkAuthEntity.LastChangeTimeProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFALCUS", FrameworkAuthEntity.LastChangeUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFALCSU", FrameworkAuthEntity.LastChangeSystemUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFALCJB", FrameworkAuthEntity.LastChangeJobProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFALCJN", FrameworkAuthEntity.LastChangeJobNumberProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFADLFL", FrameworkAuthEntity.DeleteFlagProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFADLDT", FrameworkAuthEntity.DeleteChangeDateProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFADLTM", FrameworkAuthEntity.DeleteChangeTimeProperty, false, defaultQueryCategories, null, null, false, false, null, null, null, AB_EntityFieldType.Date);
            fieldMaps.am_AddDataMap("FWFADLUS", FrameworkAuthEntity.DeleteChangeUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFADLSU", FrameworkAuthEntity.DeleteChangeSystemUserProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFADLJB", FrameworkAuthEntity.DeleteChangeJobProperty, false, defaultQueryCategories);
            fieldMaps.am_AddDataMap("FWFADLJN", FrameworkAuthEntity.DeleteChangeJobNumberProperty, false, defaultQueryCategories);

            // The interpolation yields "FWCM.FWCMNM", which qualifies the column by table. The
            // extra FWCMTableName argument ties it to the joined table. Only "FWFA_COMMANDS" is
            // listed, unlike the FWFA columns, which also carry "*ALL".
            fieldMaps.am_AddDataMap($"{FWCMTableName}.{"FWCMNM"}", FrameworkAuthEntity.CommandNameProperty, FWCMTableName, new List<string> { "FWFA_COMMANDS" });
            fieldMaps.am_AddDataMap($"{FWCMTableName}.{"FWCMDS"}", FrameworkAuthEntity.CommandDescriptionProperty, FWCMTableName, new List<string> { "FWFA_COMMANDS" });
            // Both the FWFA and the FWCM maps come back in one dictionary built from the same
            // AB_DataMapsDictionary.
            return fieldMaps.am_ToDictionary();
        }
        #endregion
    }
}
