/*
 * Describes how one entity type is stored. InitSettingMaps builds a dictionary that links each
 * column of table FWIN to an InitSettingEntity property and its field type, and it returns an
 * empty set of relationship maps. am_LoadFieldMaps also sets ap_PrimaryTable on the instance, so
 * that property reads "FWIN" once the field maps have been loaded. The Qualifier given to the
 * constructor goes to the base class. am_LoadFieldMaps takes its own Qualifier argument and passes
 * that one to every property reference.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.InitSettingDataEntity;

namespace NORSAVAN.InitSettingDataMaps
{
    /// <summary>
    /// DataMap for NORSAVAN.
    /// </summary>
    public class InitSettingMaps : AB_DataMaps
    {
        /// <summary>
        /// init constructor
        /// </summary>
        public InitSettingMaps()
            : base()
        {

        }

        /// <summary>
        /// init constructor
        /// </summary>
        public InitSettingMaps(string Qualifier)
            : base(Qualifier)
        {

        }

        /// <summary>
        /// Returns a new, empty dictionary on every call, because the generated region holds no
        /// code. Callers find no relationships for this entity, and changing the result does not
        /// affect later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> lv_return =
                new Dictionary<string, AB_RelationshipMap>();

            #region "DO NOT ALTER OR EDIT: THIS SECTION IS GENERATED CODE"
            #endregion

            // An empty dictionary rather than null comes back, so callers can enumerate it or look
            // up keys without a null check.
            return lv_return;
        }

        /// <summary>
        /// Initializes the list of object to table mappings.  
        ///   
        /// DataSourcePropertyReference params -- (NewDatabaseFieldName, Definition : Entity Property Type, Source EntityFieldType, EntityNames, TableName)  
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Builds a new dictionary on each call with 29 entries, one per column, each keyed by
            // the reference's ap_DbName. A second call creates fresh reference objects and does
            // not reuse the first result.
            Dictionary<string, AB_DataSourcePropertyReference> lv_return = 
                new Dictionary<string, AB_DataSourcePropertyReference>();

            #region "DO NOT ALTER OR EDIT: THIS SECTION IS GENERATED CODE"

            // This is set before any reference is built because each constructor below receives
            // ap_PrimaryTable as its table name. If this line moved after them, those references
            // would get whatever value the property held before. Setting it here also changes the
            // instance's state as a side effect of loading field maps.
            ap_PrimaryTable = "FWIN";
            // Reused for every column. Each new reference is stored in the dictionary before the
            // variable is overwritten, so reassigning it loses nothing.
            AB_DataSourcePropertyReference lv_newPropRef;

            // Each reference takes the column name, the entity property it fills, the field type,
            // an entity name list of "*ALL", the primary table and the caller's Qualifier. Only
            // the first three arguments differ from column to column.
            lv_newPropRef = new AB_DataSourcePropertyReference("FWINSYNO", InitSettingEntity.SystemNumberProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException on a duplicate key. If a new column reports
            // an ap_DbName already present here, the whole method fails instead of replacing the
            // earlier entry.
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINUS", InitSettingEntity.UserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINTYPE", InitSettingEntity.InitializationTypeProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINNM", InitSettingEntity.NameProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            // FWINSQNO is one of 8 columns mapped as _tInt32; the other 21 are mapped as _tString.
            lv_newPropRef = new AB_DataSourcePropertyReference("FWINSQNO", InitSettingEntity.SequenceNumberProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINDS", InitSettingEntity.DescriptionProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWININCP", InitSettingEntity.InitializationcomponentProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINSYDP", InitSettingEntity.SystemDependentProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINUSDP", InitSettingEntity.UserDependentProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINSYFL", InitSettingEntity.SystemFlagProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            // Create date and create time are mapped here as two separate _tInt32 columns, not as
            // one date-time value. The last-change and active-change pairs below follow the same
            // pattern.
            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRDT", InitSettingEntity.CreateDateProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRTM", InitSettingEntity.CreateTimeProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRUS", InitSettingEntity.CreateUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRSU", InitSettingEntity.CreateSystemUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRJB", InitSettingEntity.CreateJobProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINCRJN", InitSettingEntity.CreateJobNumberProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            // The last-change group repeats the order of the create group: date, time, user,
            // system user, job, job number.
            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCDT", InitSettingEntity.LastChangeDateProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCTM", InitSettingEntity.LastChangeTimeProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCUS", InitSettingEntity.LastChangeUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCSU", InitSettingEntity.LastChangeSystemUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCJB", InitSettingEntity.LastChangeJobProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINLCJN", InitSettingEntity.LastChangeJobNumberProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            // FWINACFL maps ActiveFlagProperty as a string. The six columns after it repeat the
            // date, time, user, system user, job and job number pattern for the active change.
            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACFL", InitSettingEntity.ActiveFlagProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACDT", InitSettingEntity.ActiveChangeDateProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACTM", InitSettingEntity.ActiveChangeTimeProperty, AB_EntityFieldType._tInt32, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACUS", InitSettingEntity.ActiveChangeUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACSU", InitSettingEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACJB", InitSettingEntity.ActiveChangeJobProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);

            lv_newPropRef = new AB_DataSourcePropertyReference("FWINACJN", InitSettingEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType._tString, new List<String> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lv_return.Add(lv_newPropRef.ap_DbName, lv_newPropRef);
            #endregion

            // Entries are added in the column order above, but Dictionary does not guarantee its
            // enumeration order. Callers that need a column order should not rely on iterating
            // this result.
            return lv_return;
        }
    }
}
