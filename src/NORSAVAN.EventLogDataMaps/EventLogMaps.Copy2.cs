/*
 * Describes how the event log entity is stored. It maps each column of table FWJE to a property of
 * AB_EventLogEntity and declares that the entity has no relationship maps. Both load methods
 * override AB_DataMaps, and each one builds and returns a new dictionary on every call. The
 * field-map dictionary is keyed by each reference's ap_DbName, so every column name must be
 * unique. EventLogExpContent takes ap_FieldMaps from a new instance of this class, and the
 * drop-down in the WPF project uses the same FWJE name as its view.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.EventLogDataMaps
{
    #region class definitions

    public class EventLogMaps : AB_DataMaps
    {
            public EventLogMaps ()
            :   base()
            {
            }
                
            /// <summary>
            /// Passes Qualifier on to the base constructor; am_LoadFieldMaps also takes a Qualifier
            /// and hands it to every reference it builds.
            /// </summary>
            public EventLogMaps (string Qualifier)
            :   base(Qualifier)
            {
            }
            
            /// <summary>
            /// Returns an empty dictionary, so no relationship maps exist for this entity.
            /// </summary>
            public override Dictionary <string, AB_RelationshipMap> am_LoadRelationshipMaps ()
            {
                    return new Dictionary <string, AB_RelationshipMap> ();
            }
            
            public override Dictionary <string, AB_DataSourcePropertyReference> am_LoadFieldMaps (string Qualifier)
            {
                    Dictionary <string, AB_DataSourcePropertyReference> ltmap = new Dictionary <string, AB_DataSourcePropertyReference> ();
                    // Set before any reference is built, because every reference except the last
                    // two is given ap_PrimaryTable as its table.
                    ap_PrimaryTable = "FWJE";
                    AB_DataSourcePropertyReference dspr;
                     dspr= new AB_DataSourcePropertyReference ("FWJEID", AB_EventLogEntity.EventIDProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     // Dictionary.Add throws ArgumentException on a duplicate key, so a repeated
                     // column name would stop the whole load; the sixteen names below are all
                     // distinct.
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEJLUSID", AB_EventLogEntity.JobUserIDProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEJLJBNO", AB_EventLogEntity.JobNumberProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEJLJBNM", AB_EventLogEntity.JobNameProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEJLONDT", AB_EventLogEntity.JobDateProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEJLONTM", AB_EventLogEntity.JobTimeProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEMD", AB_EventLogEntity.ModuleProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJELVL", AB_EventLogEntity.SeverityLevelProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJELOC", AB_EventLogEntity.LocationProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEMSG", AB_EventLogEntity.MessageProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEEID", AB_EventLogEntity.EventViewerIDProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJECAT", AB_EventLogEntity.EventCategoryProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJECRUS", AB_EventLogEntity.CreateUserProperty, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     // The only entry that passes an explicit AB_EntityFieldType, marking the
                     // creation column as a Timestamp; the explorer-bar search filters on this
                     // property by date.
                     dspr= new AB_DataSourcePropertyReference ("FWJECRDT", AB_EventLogEntity.CreateTimestampProperty, AB_EntityFieldType.Timestamp, new List<string> {"*ALL"}, ap_PrimaryTable, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     // This entry and FWJEMSGV pass null instead of ap_PrimaryTable, so they are
                     // not tied to table FWJE; they map the severity-as-string and short-message
                     // properties.
                     dspr= new AB_DataSourcePropertyReference ("FWJELVLV", AB_EventLogEntity.SeverityAsStringProperty, new List<string> {"*ALL"}, null, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                     dspr= new AB_DataSourcePropertyReference ("FWJEMSGV", AB_EventLogEntity.ShortMessageProperty, new List<string> {"*ALL"}, null, Qualifier);
                     ltmap.Add(dspr.ap_DbName, dspr);
                    return ltmap;
            }
            
    }
    #endregion
}
