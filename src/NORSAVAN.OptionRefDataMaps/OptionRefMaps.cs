/*
 * Describes how option reference records are read from storage: the FWOR table is the primary
 * table, and the option group table FWOG is attached by joining its FWOGID to FWOR's FWOROGID.
 * am_LoadRelationshipMaps declares that join. am_LoadFieldMaps sets ap_PrimaryTable and pairs each
 * column with an AB_OptionRefEntity property and a field type. Four of those columns come from
 * FWOG, so the field maps depend on the join entry being present.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionRefDataMaps
{
    public class OptionRefMaps : AB_DataMaps
    {
        /// <summary>
        /// These table names serve both as relationship-map keys and as the table argument of each
        /// field map. OptionTabMaps writes "FWOG" as a literal, so changing OptionGroupTableName
        /// here does not change that map.
        /// </summary>
        public const string OptionGroupTableName = "FWOG";
        public const string OptionTableName = "FWOP";
        public const string OptionRefTableName = "FWOR";


        public OptionRefMaps() : base()
        { }

        public OptionRefMaps(string Qualifier) : base(Qualifier)
        { }

        /// <summary>
        /// Configures all of the ap_RelationshipMaps for each Table involved in the data map. For each table other than
        /// the primary table, a join must be specified.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Keyed by the name of the joined table; the primary table FWOR gets no entry of its
            // own.
            Dictionary<string, AB_RelationshipMap> i_RelationshipMap = new Dictionary<string, AB_RelationshipMap>();


            AB_RelationshipMap i_JoinMap;
            
            // The join is declared INNER. Under SQL inner-join rules, an FWOR row whose FWOROGID
            // matches no FWOGID would produce no result row.
            i_JoinMap = new AB_RelationshipMap(OptionRefTableName, OptionGroupTableName, JoinType.INNER, true);
            
            // The condition reads FWOG.FWOGID = FWOR.FWOROGID. FWOROGID is also mapped below as
            // OptionGroupIDProperty, so the key is available on the entity as well as in the join.
            i_JoinMap.ap_JoinConditions.Add(new AB_JoinCondition( new AB_QueryField(OptionGroupTableName, "FWOGID" ), "=", new AB_QueryField(OptionRefTableName, "FWOROGID" ) ) );
            // Dictionary.Add throws on a repeated key, so each joined table can be listed only
            // once.
            i_RelationshipMap.Add(OptionGroupTableName, i_JoinMap);



            return i_RelationshipMap;
        }

        /// <summary>
        /// Configures all of the ap_FieldMaps associated with the data map, one map per class property that is
        /// mapped to a table field.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Because Add throws ArgumentException on a
            // duplicate key, a column name mapped twice (for example FWOGNM) fails the whole load.
            Dictionary<string, AB_DataSourcePropertyReference> i_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must be assigned before the references are built, because every FWOR entry
            // below passes ap_PrimaryTable as its table argument.
            ap_PrimaryTable = OptionRefTableName;
            AB_DataSourcePropertyReference i_Tmp;
            // Each reference takes the column name, the entity property, the field type, the
            // "*ALL" list, the table, and the Qualifier passed into this method.
            i_Tmp = new AB_DataSourcePropertyReference("FWORRFTY", AB_OptionRefEntity.ReferenceTypeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORRFEX", AB_OptionRefEntity.ReferenceExtensionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The reference key and the group id are both Long, matching the Long type that
            // OptionTabMaps uses for FWOGID.
            i_Tmp = new AB_DataSourcePropertyReference("FWORRFID", AB_OptionRefEntity.ReferenceKeyProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOROGID", AB_OptionRefEntity.OptionGroupIDProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The creation audit columns keep date and time apart: FWORCRDT is DateTime and
            // FWORCRTM is Time.
            i_Tmp = new AB_DataSourcePropertyReference("FWORCRDT", AB_OptionRefEntity.CreateDateProperty, AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORCRJB", AB_OptionRefEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORCRJN", AB_OptionRefEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORCRSU", AB_OptionRefEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORCRTM", AB_OptionRefEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORCRUS", AB_OptionRefEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The last-changed audit columns follow the same layout as the creation ones, with a
            // DateTime date and a separate Time time.
            i_Tmp = new AB_DataSourcePropertyReference("FWORLCDT", AB_OptionRefEntity.LastChangedDateProperty, AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORLCJB", AB_OptionRefEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORLCJN", AB_OptionRefEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORLCSU", AB_OptionRefEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORLCTM", AB_OptionRefEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWORLCUS", AB_OptionRefEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // From here on the table argument is OptionGroupTableName, so these columns are read
            // from the joined FWOG. They work only because of the FWOG entry in
            // am_LoadRelationshipMaps, and OptionTabMaps maps the same columns with FWOG as the
            // primary table.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGNM", AB_OptionRefEntity.OptionGroupNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDS", AB_OptionRefEntity.OptionGroupDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGSQNO", AB_OptionRefEntity.DisplaySequenceProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGIMNM", AB_OptionTabEntity.ImageNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, OptionGroupTableName, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The result holds 20 entries: 16 columns from FWOR and 4 from FWOG.
            return i_FieldMaps;
        }

       

    }
}
