/*
 * Describes how an exclude-system-reference entry is stored: each entity property is tied to a
 * column of the [dbo].[FWXR] table, and no links to other tables are declared. am_LoadFieldMaps
 * sets ap_PrimaryTable to that table before it builds its dictionary. am_LoadRelationshipMaps
 * builds its empty relations dictionary from the same ap_PrimaryTable, so it relies on the field
 * maps having set it.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;

namespace NORSAVAN.ExcludeSystemReferenceDataMaps
{
    public class ExcludeSystemReferenceMaps : AB_DataMaps
    {
        const string FWXRTableName = "[dbo].[FWXR]";

        public ExcludeSystemReferenceMaps()
        {
        }

        /// <summary>
        /// The qualifier goes to the base constructor; the content window uses the parameterless
        /// form when it builds its field maps.
        /// </summary>
        public ExcludeSystemReferenceMaps(string qualifier)
            : base(qualifier)
        {
        }

        /// <summary>
        /// Mentodo para carregar os relacionamentos do mapa
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            #region Relationship Maps
            // No relation is added, so the dictionary holds only the primary table and the entity
            // is read from FWXR alone.
            AB_RelationshipMapsDictionary Relations = new AB_RelationshipMapsDictionary(ap_PrimaryTable);
            return Relations;
            #endregion
        }

        /// <summary>
        /// Mentodo para carregar mapas de campos
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = ExcludeSystemReferenceMaps.FWXRTableName;

            // The dictionary is keyed to the primary table set just above and to the caller's
            // qualifier.
            AB_DataMapsDictionary DataMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            #region Field Maps

            DataMaps.am_AddDataMap("FWXRSYNO", ExcludeSystemReferenceEntity.SystemNumberProperty);
            DataMaps.am_AddDataMap("FWXRSYID", ExcludeSystemReferenceEntity.SystemIDProperty);
            DataMaps.am_AddDataMap("FWXREXFL", ExcludeSystemReferenceEntity.ExcludeFlagProperty);
            DataMaps.am_AddDataMap("FWXRCRUS", ExcludeSystemReferenceEntity.CreateUserProperty);
            // Create date and create time sit in separate columns. The Date and Time field types
            // mark them as such, every other column keeps the default type, and the last-change
            // pair below follows the same pattern.
            DataMaps.am_AddDataMap("FWXRCRDT", ExcludeSystemReferenceEntity.CreateDateProperty, databaseFieldType: AB_EntityFieldType.Date);
            DataMaps.am_AddDataMap("FWXRCRTM", ExcludeSystemReferenceEntity.CreateTimeProperty, databaseFieldType: AB_EntityFieldType.Time);
            DataMaps.am_AddDataMap("FWXRCRJB", ExcludeSystemReferenceEntity.CreateJobProperty);
            DataMaps.am_AddDataMap("FWXRCRJN", ExcludeSystemReferenceEntity.CreateJobNumberProperty);
            DataMaps.am_AddDataMap("FWXRCRSU", ExcludeSystemReferenceEntity.CreateSystemUserProperty);
            DataMaps.am_AddDataMap("FWXRLCUS", ExcludeSystemReferenceEntity.LastChangeUserProperty);
            DataMaps.am_AddDataMap("FWXRLCDT", ExcludeSystemReferenceEntity.LastChangeDateProperty, databaseFieldType: AB_EntityFieldType.Date);
            DataMaps.am_AddDataMap("FWXRLCTM", ExcludeSystemReferenceEntity.LastChangeTimeProperty, databaseFieldType: AB_EntityFieldType.Time);
            DataMaps.am_AddDataMap("FWXRLCJB", ExcludeSystemReferenceEntity.LastChangeJobProperty);
            DataMaps.am_AddDataMap("FWXRLCJN", ExcludeSystemReferenceEntity.LastChangeJobNumberProperty);
            DataMaps.am_AddDataMap("FWXRLCSU", ExcludeSystemReferenceEntity.LastChangeSystemUserProperty);
            return DataMaps.am_ToDictionary();
            #endregion
        }
    }
}
