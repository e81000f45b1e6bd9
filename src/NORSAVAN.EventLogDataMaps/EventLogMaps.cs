/*
 * Maps event log entity properties to database columns for the data-access framework.
 * am_LoadFieldMaps builds a dictionary keyed by column name. Each entry pairs a column with an
 * AB_EventLogEntity property descriptor and the same one-element list { "*ALL" }. The method also
 * sets ap_PrimaryTable to FWJE along the way. Fourteen entries are tied to that table, and two,
 * FWJELVLV and FWJEMSGV, are built with a null table. am_LoadRelationshipMaps returns an empty
 * dictionary.
 */
using System.Collections.Generic;
namespace NORSAVAN.EventLogDataMaps
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;

    /// <summary>
    /// Data Maps for the event log entity.
    /// </summary>
    public class EventLogMaps : AB_DataMaps
    {
        /// <summary>
        /// constructor
        /// </summary>
        public EventLogMaps(): base()
        {

        }

        /// <summary>
        /// Hands the qualifier to AB_DataMaps; the parameterless constructor supplies none.
        /// </summary>
        public EventLogMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Method to build a Dictionary of relationship maps. The event log has no relationships.
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new empty dictionary is built on each call, so a caller that adds to it does not
            // affect later calls.
            Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            return relationshipMaps;
        }

        /// <summary>
        /// The Qualifier argument is passed unchanged to every reference built here, and each call
        /// builds a fresh dictionary.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> fieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            #region ap_PrimaryTable
            // This is set before the references are built because each FWJE reference takes
            // ap_PrimaryTable as its table argument. Moving it lower would hand them whatever
            // value the property held before.
            ap_PrimaryTable = "FWJE"; // for maintainabilty
            #endregion

            #region FWJE

            // EventID
            AB_DataSourcePropertyReference eventIDMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // The key is read back from the reference instead of being repeated. Dictionary.Add
            // throws ArgumentException if two references report the same ap_DbName.
            fieldMaps.Add(eventIDMap.ap_DbName, eventIDMap);

            // JobUserID
            AB_DataSourcePropertyReference jobUserIDMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLUSID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobUserIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(jobUserIDMap.ap_DbName, jobUserIDMap);

            // JobNumber
            AB_DataSourcePropertyReference jobNumberMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLJBNO",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobNumberProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(jobNumberMap.ap_DbName, jobNumberMap);

            // JobName
            AB_DataSourcePropertyReference jobNameMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLJBNM",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobNameProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(jobNameMap.ap_DbName, jobNameMap);

            // JobDate
            AB_DataSourcePropertyReference jobDateMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLONDT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobDateProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // Job date and job time are kept in separate columns, FWJEJLONDT and FWJEJLONTM, each
            // mapped to its own property.
            fieldMaps.Add(jobDateMap.ap_DbName, jobDateMap);

            // JobTime
            AB_DataSourcePropertyReference jobTimeMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLONTM",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobTimeProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(jobTimeMap.ap_DbName, jobTimeMap);

            // Module
            AB_DataSourcePropertyReference moduleMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEMD",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.ModuleProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(moduleMap.ap_DbName, moduleMap);

            // SeverityLevel
            AB_DataSourcePropertyReference severityLevelMap = 
                new AB_DataSourcePropertyReference
                    ("FWJELVL",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.SeverityLevelProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // FWJELVL holds SeverityLevel; the FWJELVLV entry further down maps a separate
            // SeverityAsString property.
            fieldMaps.Add(severityLevelMap.ap_DbName, severityLevelMap);

            // Location
            AB_DataSourcePropertyReference locationMap = 
                new AB_DataSourcePropertyReference
                    ("FWJELOC",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.LocationProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(locationMap.ap_DbName, locationMap);

            // Message
            AB_DataSourcePropertyReference messageMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEMSG",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.MessageProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // FWJEMSG holds the full Message; FWJEMSGV, further down, maps ShortMessage.
            fieldMaps.Add(messageMap.ap_DbName, messageMap);

            // EventViewerID
            AB_DataSourcePropertyReference eventViewerIDMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEEID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventViewerIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(eventViewerIDMap.ap_DbName, eventViewerIDMap);

            // EventCategory
            AB_DataSourcePropertyReference eventCategoryMap = 
                new AB_DataSourcePropertyReference
                    ("FWJECAT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventCategoryProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            fieldMaps.Add(eventCategoryMap.ap_DbName, eventCategoryMap);

            // CreateUser
            AB_DataSourcePropertyReference createUserMap = 
                new AB_DataSourcePropertyReference
                    ("FWJECRUS",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.CreateUserProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // Together with the timestamp below, CreateUser is written by the DAL's insert like
            // every other FWJE column here.
            fieldMaps.Add(createUserMap.ap_DbName, createUserMap);

            // CreateTimestamp
            AB_DataSourcePropertyReference createTimestampMap = 
                new AB_DataSourcePropertyReference
                    ("FWJECRDT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.CreateTimestampProperty,
                    AB_EntityFieldType.GMTDateTime,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            // This is the one reference built with an explicit field type, GMTDateTime, passed
            // before the list. The DAL's FWJE view sorts on this timestamp's property, newest
            // first.
            fieldMaps.Add(createTimestampMap.ap_DbName, createTimestampMap);

            #endregion

            #region FWJEVW
            // SeverityAsString
            AB_DataSourcePropertyReference severityAsStringMap = 
                new AB_DataSourcePropertyReference
                    ("FWJELVLV",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.SeverityAsStringProperty,
                    new List<string> { "*ALL" },
                    null,
                    Qualifier);

            // This reference is built with a null table instead of ap_PrimaryTable, so it is not
            // tied to FWJE. The DAL's am_Insert statement does not write FWJELVLV.
            fieldMaps.Add(severityAsStringMap.ap_DbName, severityAsStringMap);

            // ShortMessage
            AB_DataSourcePropertyReference shortMessageMap = 
                new AB_DataSourcePropertyReference
                    ("FWJEMSGV",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.ShortMessageProperty,
                    new List<string> { "*ALL" },
                    null,
                    Qualifier);

            // Like FWJELVLV, this entry has no table, and FWJEMSGV is not among the columns the
            // DAL inserts.
            fieldMaps.Add(shortMessageMap.ap_DbName, shortMessageMap);

            #endregion
            // The dictionary holds sixteen entries, fourteen for FWJE and two with no table.
            return fieldMaps;
        }
    }
}
