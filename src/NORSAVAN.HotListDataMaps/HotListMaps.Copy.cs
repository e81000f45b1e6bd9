/*
 * Maps the columns of the FWHL table onto AB_HotListEntity properties by overriding the two
 * loaders of AB_DataMaps. The relationship loader returns an empty map. The field loader first
 * sets the inherited ap_PrimaryTable and then builds a dictionary of property references keyed by
 * each reference's ap_DbName. Each reference ties a column name to an entity property descriptor,
 * a field type, the same single-entry "*ALL" list, the primary table and the Qualifier the caller
 * passes in. Nothing is cached, so every call builds and returns a new dictionary.
 */
using System.Collections.Generic;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace NORSAVAN.HotListDataMaps
{
    /// <summary>
    /// Declares no fields of its own; the only state it touches, ap_PrimaryTable, is inherited from
    /// AB_DataMaps.
    /// </summary>
    public class HotListMaps : AB_DataMaps 
    {
        /// <summary>
        /// Leaves any qualifier handling to the base class defaults.
        /// </summary>
        public HotListMaps()
            :base()
        { }
        /// <summary>
        /// Passes the qualifier to the base constructor; this is separate from the Qualifier
        /// argument of am_LoadFieldMaps, which is the one the field references receive.
        /// </summary>
        public HotListMaps(string Qualifier)
            : base(Qualifier)
        { }
        /// <summary>
        /// HotList am_LoadRelationshipMaps  method.
        /// This method returns the relationship maps; there are none.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Builds a new empty dictionary on every call, so callers get a non-null map and can
            // add to it without affecting later calls.
            Dictionary<string, AB_RelationshipMap> map = new Dictionary<string, AB_RelationshipMap>();
            return map;
        }

        /// <summary>
        /// HotList am_LoadFieldMaps  method.
        /// This method maps the table's fields to the properties of the entity.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> map = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must run before any reference is built, because every constructor call below
            // reads ap_PrimaryTable; the inherited property stays set to FWHL after the method
            // returns.
            ap_PrimaryTable = "FWHL";

            // The identifier column is mapped as Int32Field, like the other numeric columns, while
            // text columns use StringField.
            AB_DataSourcePropertyReference tempPropertyRef = new AB_DataSourcePropertyReference("FWHLID",
                AB_HotListEntity.HotListIDProperty, 
                AB_EntityFieldType.Int32Field, 
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            // The key is the reference's ap_DbName, so a repeated name makes Dictionary.Add throw
            // ArgumentException and abort the whole load; each column name in this method must
            // stay distinct.
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // Reassigning tempPropertyRef does not touch the entries already added, because each
            // call creates a new reference object and the dictionary keeps its own pointer to it.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLUS",
                AB_HotListEntity.UserNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The system, application and module numbers are all mapped as Int32Field.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLSYNO",
                AB_HotListEntity.SystemNumberProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLAPNO",
                AB_HotListEntity.ApplicationNumberProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLMDNO",
                AB_HotListEntity.ModuleNumberProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The file object name and key columns are both mapped as text, so any key value
            // arrives as a string whatever its content.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLFLNM",
                AB_HotListEntity.FileObjectNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLFLKY",
                AB_HotListEntity.FileObjectKeyProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // Title, controller name and detail type are plain string mappings with no extra
            // conversion configured here.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLTTL",
                AB_HotListEntity.TitleProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCTRL",
                AB_HotListEntity.ControllerNameProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLDTLTP",
                AB_HotListEntity.DetailTypeProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The creation date and time are kept in two separate Int32Field columns rather than
            // one date-time value, so any conversion to a DateTime has to happen outside this map.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRDT",
                AB_HotListEntity.CreateDateProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRTM",
                AB_HotListEntity.CreateTimeProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The creation user, system user, job and job number are all StringField; the job
            // number is mapped as text, unlike the numeric identifiers above.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRUS",
                AB_HotListEntity.CreateUserProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRSU",
                AB_HotListEntity.CreateSystemUserProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRJB",
                AB_HotListEntity.CreateJobProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLCRJN",
                AB_HotListEntity.CreateJobNumberProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // The last-change group mirrors the creation group column for column: date and time
            // are Int32Field, and user, system user, job and job number are strings.
            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCDT",
                AB_HotListEntity.LastChangeDateProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCTM",
                AB_HotListEntity.LastChangeTimeProperty, 
                AB_EntityFieldType.Int32Field,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCUS",
                AB_HotListEntity.LastChangeUserProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCSU",
                AB_HotListEntity.LastChangeSystemUserProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCJB",
                AB_HotListEntity.LastChangeJobProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            tempPropertyRef = new AB_DataSourcePropertyReference("FWHLLCJN",
                AB_HotListEntity.LastChangeJobNumberProperty, 
                AB_EntityFieldType.StringField,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            map.Add(tempPropertyRef.ap_DbName, tempPropertyRef);

            // Returns the filled map; calling again rebuilds every reference with whatever
            // Qualifier is then supplied.
            return map;
        }
    }

}
