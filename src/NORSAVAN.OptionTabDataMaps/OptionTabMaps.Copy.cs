/*
 * Describes how option group records are read from the single table FWOG, with no joins.
 * am_LoadRelationshipMaps returns an empty map. am_LoadFieldMaps sets the primary table and pairs
 * 27 FWOG columns with AB_OptionTabEntity properties and field types. These include the creation,
 * last-changed and deletion audit columns and a Y/N flag read as a Bool. OptionRefMaps joins this
 * same table through FWOGID and reuses several of its columns.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.BusinessObjectManager;
using OBMERA.Core.NORSAVAN.Framework;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController.DataServices;
using NORSAVAN.OptionTabBusinessProcess;


namespace NORSAVAN.OptionTabDataMaps
{
    public class OptionTabMaps : AB_DataMaps
    {

        public OptionTabMaps() : base()
        { }

        public OptionTabMaps(string Qualifier) : base(Qualifier)
        { }
               
      
        /// <summary>
        /// The map is empty because every field below uses ap_PrimaryTable. A field taken from
        /// another table would need an entry here keyed by that table's name, as OptionRefMaps does
        /// for FWOG.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> i_RelationshipMap = new Dictionary<string, AB_RelationshipMap>();

            return i_RelationshipMap;
        }


        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by ap_DbName, so a column mapped twice makes Add throw and stops the load.
            Dictionary<string, AB_DataSourcePropertyReference> i_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This has the same value as OptionRefMaps.OptionGroupTableName but is not linked to
            // it. It must be set before the references below read it as their table.
            ap_PrimaryTable = "FWOG";
            AB_DataSourcePropertyReference i_Tmp;
            // FWOGID is the column that OptionRefMaps joins FWOROGID against, and both are typed
            // Long.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGID", AB_OptionTabEntity.OptionGroupIDProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGTYPE", AB_OptionTabEntity.OptionTypeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGNM", AB_OptionTabEntity.NameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDS", AB_OptionTabEntity.DescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // FWOGOGID is mapped as Long, the same field type as FWOGID.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGOGID", AB_OptionTabEntity.OptionGroupParentIDProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGIMNM", AB_OptionTabEntity.ImageNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // This is the only Bool field in the map. Its database equivalents are set to the text
            // values "N" and "Y", so true pairs with "Y" and false with "N".
            i_Tmp = new AB_DataSourcePropertyReference("FWOGSHFL", AB_OptionTabEntity.ShowonOptionDialogProperty, AB_EntityFieldType.Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_Tmp.ap_DbFalseEquivalent = "N"; i_Tmp.ap_DbTrueEquivalent = "Y";
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The creation audit columns store the date as DateTime and the time as Time in
            // separate columns.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRDT", AB_OptionTabEntity.CreateDateProperty, AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRJB", AB_OptionTabEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRJN", AB_OptionTabEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRSU", AB_OptionTabEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRTM", AB_OptionTabEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGCRUS", AB_OptionTabEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The last-changed audit columns use the same date and time split as the creation
            // ones.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCDT", AB_OptionTabEntity.LastChangedDateProperty, AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCJB", AB_OptionTabEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCJN", AB_OptionTabEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCSU", AB_OptionTabEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCTM", AB_OptionTabEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGLCUS", AB_OptionTabEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // The deletion audit columns follow the same pattern. FWOGDLFL is mapped as String,
            // not Bool, so no true/false equivalents are set for it and its values pass through as
            // text.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLDT", AB_OptionTabEntity.DeleteDateProperty, AB_EntityFieldType.DateTime, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLFL", AB_OptionTabEntity.DeletedFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLJB", AB_OptionTabEntity.DeletedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLJN", AB_OptionTabEntity.DeletedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLSU", AB_OptionTabEntity.DeletedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLTM", AB_OptionTabEntity.DeletedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            i_Tmp = new AB_DataSourcePropertyReference("FWOGDLUS", AB_OptionTabEntity.DeletedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // FWOGSQNO is typed Long here and also in OptionRefMaps, where it is read through the
            // join.
            i_Tmp = new AB_DataSourcePropertyReference("FWOGSQNO", AB_OptionTabEntity.DisplaySequenceProperty, AB_EntityFieldType.Long, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            i_FieldMaps.Add(i_Tmp.ap_DbName, i_Tmp);

            // All 27 entries refer to FWOG, which is why the relationship map can stay empty.
            return i_FieldMaps;
        }

       

    }
}
