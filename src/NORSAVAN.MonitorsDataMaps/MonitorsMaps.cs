/*
 * Maps the monitor entity's properties onto columns of the FWJC table for the OBMERA data layer.
 * am_LoadFieldMaps first sets ap_PrimaryTable and then builds a dictionary from column names to
 * entity properties. am_LoadRelationshipMaps builds its dictionary from ap_PrimaryTable, a value
 * assigned in am_LoadFieldMaps. It defines no relationships, so the result is always empty.
 * MonitorsExpContent gets its column layout from ap_FieldMaps on a new instance of this class.
 */
namespace NORSAVAN.MonitorsDataMaps
{
#region Using Directives

// PROTECTED REGION ID(userUsingRegion) ENABLED START

using System.Collections.Generic;
using System.Linq.Expressions;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.MonitorsDataEntity;
// PROTECTED REGION END

#endregion

    public class MonitorsMaps : AB_DataMaps
    {
        #region Class Variables
        
        /// <summary>
        /// Table name that am_LoadFieldMaps assigns to ap_PrimaryTable. Both dictionaries are keyed
        /// on it.
        /// </summary>
        private const string FWJCTableName = "FWJC";

        #endregion

        #region Constructors/Destructors
        public MonitorsMaps() : base() { }

        /// <summary>
        /// The qualifier goes straight to the base constructor. am_LoadFieldMaps receives a
        /// qualifier of its own and passes it on to AB_DataMapsDictionary.
        /// </summary>
        public MonitorsMaps(string qualifier)
            : base(qualifier)
        {
        }

        #endregion

        #region abstract member implementations
        /// <summary>
        /// Nothing sits between the markers, so the returned dictionary has no entries.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var vp_RelationshipDictionary = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            //Do Not Delete Relationship Begin

            //Do Not Delete Relationship End

            return vp_RelationshipDictionary;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {

            // This assignment has to come first because the dictionary on the next line is created
            // with ap_PrimaryTable.
            ap_PrimaryTable = FWJCTableName;
            // MonitorID is mapped with extra arguments. Every other column uses only the column
            // name and the property, so the remaining parameters keep their defaults.
            var vp_FieldsDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            //Do Not Delete Mapping Begin
            vp_FieldsDictionary.am_AddDataMap("MonitorID", MonitorsEntity.MonitorIDProperty, false, null, null, null, true);

            vp_FieldsDictionary.am_AddDataMap("MonitorName", MonitorsEntity.MonitorNameProperty);

            vp_FieldsDictionary.am_AddDataMap("MasterMonitorName", MonitorsEntity.MasterMonitorNameProperty);

            vp_FieldsDictionary.am_AddDataMap("Status", MonitorsEntity.StatusProperty);

            vp_FieldsDictionary.am_AddDataMap("CurrentCommand", MonitorsEntity.CurrentCommandProperty);

            vp_FieldsDictionary.am_AddDataMap("MaximumJobs", MonitorsEntity.MaximumJobsProperty);
            
            vp_FieldsDictionary.am_AddDataMap("JobPollingInterval", MonitorsEntity.JobPollingIntervalProperty);
            
            vp_FieldsDictionary.am_AddDataMap("ConfigurationPollingInterval", MonitorsEntity.ConfigurationPollingIntervalProperty);
            
            vp_FieldsDictionary.am_AddDataMap("HeartbeatInterval", MonitorsEntity.HeartbeatIntervalProperty);
            
            // This column is shown by date-time pickers on the detail form and the search panel.
            // The other columns use plain fields.
            vp_FieldsDictionary.am_AddDataMap("LastHeartbeatReceived", MonitorsEntity.LastHeartbeatReceivedProperty);
            //Do Not Delete Mapping End

            return vp_FieldsDictionary.am_ToDictionary();
        }
        #endregion
    }
}
