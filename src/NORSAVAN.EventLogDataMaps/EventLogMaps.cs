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

        public EventLogMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Method to build a Dictionary of relationship maps. The event log has no relationships.
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> zz_map = new Dictionary<string, AB_RelationshipMap>();

            return zz_map;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> zz_map = new Dictionary<string, AB_DataSourcePropertyReference>();
            #region ap_PrimaryTable
            ap_PrimaryTable = "FWJE"; // for maintainabilty
            #endregion

            #region FWJE

            // EventID
            AB_DataSourcePropertyReference zz_11 = 
                new AB_DataSourcePropertyReference
                    ("FWJEID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_11.ap_DbName, zz_11);

            // JobUserID
            AB_DataSourcePropertyReference zz_12 = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLUSID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobUserIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_12.ap_DbName, zz_12);

            // JobNumber
            AB_DataSourcePropertyReference zz_13 = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLJBNO",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobNumberProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_13.ap_DbName, zz_13);

            // JobName
            AB_DataSourcePropertyReference zz_14 = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLJBNM",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobNameProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_14.ap_DbName, zz_14);

            // JobDate
            AB_DataSourcePropertyReference zz_15 = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLONDT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobDateProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_15.ap_DbName, zz_15);

            // JobTime
            AB_DataSourcePropertyReference zz_16 = 
                new AB_DataSourcePropertyReference
                    ("FWJEJLONTM",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.JobTimeProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_16.ap_DbName, zz_16);

            // Module
            AB_DataSourcePropertyReference zz_17 = 
                new AB_DataSourcePropertyReference
                    ("FWJEMD",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.ModuleProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_17.ap_DbName, zz_17);

            // SeverityLevel
            AB_DataSourcePropertyReference zz_18 = 
                new AB_DataSourcePropertyReference
                    ("FWJELVL",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.SeverityLevelProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_18.ap_DbName, zz_18);

            // Location
            AB_DataSourcePropertyReference zz_19 = 
                new AB_DataSourcePropertyReference
                    ("FWJELOC",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.LocationProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_19.ap_DbName, zz_19);

            // Message
            AB_DataSourcePropertyReference zz_20 = 
                new AB_DataSourcePropertyReference
                    ("FWJEMSG",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.MessageProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_20.ap_DbName, zz_20);

            // EventViewerID
            AB_DataSourcePropertyReference zz_21 = 
                new AB_DataSourcePropertyReference
                    ("FWJEEID",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventViewerIDProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_21.ap_DbName, zz_21);

            // EventCategory
            AB_DataSourcePropertyReference zz_22 = 
                new AB_DataSourcePropertyReference
                    ("FWJECAT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.EventCategoryProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_22.ap_DbName, zz_22);

            // CreateUser
            AB_DataSourcePropertyReference zz_23 = 
                new AB_DataSourcePropertyReference
                    ("FWJECRUS",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.CreateUserProperty,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_23.ap_DbName, zz_23);

            // CreateTimestamp
            AB_DataSourcePropertyReference zz_24 = 
                new AB_DataSourcePropertyReference
                    ("FWJECRDT",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.CreateTimestampProperty,
                    AB_EntityFieldType.GMTDateTime,
                    new List<string> { "*ALL" },
                    ap_PrimaryTable,
                    Qualifier);

            zz_map.Add(zz_24.ap_DbName, zz_24);

            #endregion

            #region FWJEVW
            // SeverityAsString
            AB_DataSourcePropertyReference zzvw_11 = 
                new AB_DataSourcePropertyReference
                    ("FWJELVLV",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.SeverityAsStringProperty,
                    new List<string> { "*ALL" },
                    null,
                    Qualifier);

            zz_map.Add(zzvw_11.ap_DbName, zzvw_11);

            // ShortMessage
            AB_DataSourcePropertyReference zzvw_12 = 
                new AB_DataSourcePropertyReference
                    ("FWJEMSGV",
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity.ShortMessageProperty,
                    new List<string> { "*ALL" },
                    null,
                    Qualifier);

            zz_map.Add(zzvw_12.ap_DbName, zzvw_12);

            #endregion
            return zz_map;
        }
    }
}
