/*
 * Maps event log entity properties to the columns of the FWJE data source for the AB_DataMaps
 * framework. The field map method first names the primary table and then builds one property
 * reference per column, each keyed by its database name. The relationship map method supplies no
 * relationships. This class sets ap_PrimaryTable only inside am_LoadFieldMaps, and each call to
 * either method returns a new dictionary.
 */
namespace NORSAVAN.EventLogDataMaps
{
    using System;
    using System.Collections.Generic;

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    /// <summary>
    /// Both constructors hand straight to AB_DataMaps. The Qualifier given here is separate from
    /// the Qualifier parameter that am_LoadFieldMaps forwards to each property reference.
    /// </summary>
    public class EventLogMaps : AB_DataMaps
    {
        /// <summary> Standard Constructor </summary>
        public EventLogMaps() : base() { }

        /// <summary> Parameterized Constructor (can be used with "" as well)</summary>
        public EventLogMaps(String Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Load Relationship Maps....if none an empty dictionary is returned
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new empty dictionary is built on every call, so callers never share an instance
            // and can add to it without affecting later loads.
            Dictionary<String, AB_RelationshipMap> ls_Relations 
                = new Dictionary<String, AB_RelationshipMap>();

            return ls_Relations;
        }

        /// <summary>
        /// Loads the Fild maps to uses when creating a query table in this biz object retrieval
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        {
            Dictionary<String, AB_DataSourcePropertyReference> ls_Fields
                = new Dictionary<String, AB_DataSourcePropertyReference>();

            // This must be assigned before any reference is created, because every table-backed
            // entry below reads this.ap_PrimaryTable when it is constructed. Moving this line
            // after them would leave those entries with whatever value the base held before.
            base.ap_PrimaryTable = "FWJE";

            //Event ID
            AB_DataSourcePropertyReference ls_PropertyRef
                = new AB_DataSourcePropertyReference("FWJEID", AB_EventLogEntity.EventIDProperty, new List<String>(){"*ALL"}, this.ap_PrimaryTable, Qualifier);

            // Entries are keyed by ap_DbName. If two references report the same database name,
            // Dictionary.Add throws an ArgumentException and the whole load stops.
            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Job User ID
            ls_PropertyRef
               = new AB_DataSourcePropertyReference("FWJEJLUSID", AB_EventLogEntity.JobUserIDProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Job Number
            ls_PropertyRef
               = new AB_DataSourcePropertyReference("FWJEJLJBNO", AB_EventLogEntity.JobNumberProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Job Name
            ls_PropertyRef
              = new AB_DataSourcePropertyReference("FWJEJLJBNM", AB_EventLogEntity.JobNameProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Job Date
            ls_PropertyRef
              = new AB_DataSourcePropertyReference("FWJEJLONDT", AB_EventLogEntity.JobDateProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Job Time
            ls_PropertyRef
              = new AB_DataSourcePropertyReference("FWJEJLONTM", AB_EventLogEntity.JobTimeProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Module
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJEMD", AB_EventLogEntity.ModuleProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //SeverityLevel
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJELVL", AB_EventLogEntity.SeverityLevelProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Location
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJELOC", AB_EventLogEntity.LocationProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //Message
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJEMSG", AB_EventLogEntity.MessageProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //EventViewrID
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJEEID", AB_EventLogEntity.EventViewerIDProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //EventCategory
            ls_PropertyRef
            = new AB_DataSourcePropertyReference("FWJECAT", AB_EventLogEntity.EventCategoryProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //CreateUser
            ls_PropertyRef
           = new AB_DataSourcePropertyReference("FWJECRUS", AB_EventLogEntity.CreateUserProperty, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);

            //CreateTimestamp
            ls_PropertyRef
           = new AB_DataSourcePropertyReference("FWJECRDT", AB_EventLogEntity.CreateTimestampProperty, AB_EntityFieldType.EntFldTyp_Date_time_liFmtSql, new List<String>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            // The reference just built is the only one that uses the overload with an explicit
            // AB_EntityFieldType, EntFldTyp_Date_time_liFmtSql. Every other entry uses the
            // overload without a field type.
            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);



            //+++++++++++++++
            //Virtual Fields
            //++++++++++++
            
            //Severity as String Value
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJELVLV", AB_EventLogEntity.SeverityAsStringProperty, new List<String>() { "*ALL" }, null, Qualifier);

            // Both virtual fields pass null where the others pass the primary table, so they are
            // not tied to FWJE. They are still keyed and added the same way, so their database
            // names must stay unique too.
            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);


            //Truncated Messages
            ls_PropertyRef
             = new AB_DataSourcePropertyReference("FWJEMSGV", AB_EventLogEntity.ShortMessageProperty, new List<String>() { "*ALL" }, null, Qualifier);

            ls_Fields.Add(ls_PropertyRef.ap_DbName, ls_PropertyRef);


            // When no key collides, the result holds sixteen entries: fourteen bound to FWJE and
            // two virtual ones.
            return ls_Fields;
        }
    }
}
