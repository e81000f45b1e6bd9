/*
 * Builds the column mapping between PropTypeEntity properties and the columns of the table "FWPT",
 * for use through the AB_DataMaps base class. am_LoadRelationshipMaps returns an empty map, so
 * this class declares no special relationship cases. am_LoadFieldMaps first stores "FWPT" in the
 * inherited ap_PrimaryTable. It then builds 22 AB_DataSourcePropertyReference objects, each
 * pairing a column name with an entity property, a field type, a one-item "*ALL" list, that table
 * and the caller's qualifier. These are collected in a dictionary keyed by each reference's
 * ap_DbName, and both methods build and return a new dictionary on every call.
 */
namespace NORSAVAN.PropTypeDataMaps
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.PropTypeDataEntity;
    using System.Collections.Generic;

    /// <summary>
    /// The PropType Maps
    /// </summary>
    public class PropTypeMaps :AB_DataMaps
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PropTypeMaps()
        {

        }

        /// <summary>
        /// Constructor allows for specifying Qualifier.
        /// </summary>
        public PropTypeMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Required implementation to load special
        /// relationship cases that do not conform to the
        /// convention.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new dictionary is created on each call and returned with no entries. Callers
            // therefore always get an empty, unshared map that they can change without affecting
            // later calls. To add a relationship case, insert it into l_Map before the return.
            Dictionary<string, AB_RelationshipMap> l_Map = new Dictionary<string, AB_RelationshipMap>();

            return l_Map;
        }


        /// <summary>
        /// Load Dictionary of source-property references.
        /// </summary>
        /// <returns>Returns a map to all referenced entities</returns>
        
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Collects every field reference built below, keyed by ap_DbName. It is a new
            // dictionary on each call, so two calls return separate maps made of separate
            // reference objects.
            Dictionary<string, AB_DataSourcePropertyReference> l_Return = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This assignment must come before the first constructor call, because every reference
            // below passes ap_PrimaryTable as its table argument. If it were moved later, the
            // references built before it would get whatever value the field held beforehand. It
            // also changes instance state that outlives the call, so ap_PrimaryTable stays "FWPT"
            // after this method has run.
            ap_PrimaryTable = "FWPT";

            // The ID column is the only one of the 22 entries given AB_EntityFieldType.KEY. All
            // the others are RECORDDEPEND, DATE or TIME. Every entry gets its own new single-item
            // list holding "*ALL", so no two references share a list object.
            AB_DataSourcePropertyReference l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTID"
                                                                     ,PropTypeEntity.PropertyTypeIDProperty
                                                                     ,AB_EntityFieldType.KEY
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            // Dictionary.Add throws ArgumentException when the key already exists, so every
            // reference must report a different ap_DbName. A copied block left with an unchanged
            // column name makes the whole method throw here instead of silently replacing the
            // earlier entry.
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // Reassigning l_DataSourceProperty does not affect the object added on the previous
            // line, because the dictionary keeps its own reference to it. The variable can
            // therefore be reused for every entry in turn.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTNM"
                                                                     ,PropTypeEntity.PropertyTypeProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            // This key is whatever ap_DbName returns for the name column reference, so any lookup
            // in the returned map has to use that value.
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The description column uses RECORDDEPEND like the name column. Only the date and
            // time columns further down get a different type.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDS"
                                                                     ,PropTypeEntity.DescriptionProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            // This is the third entry in the map. Entries are added in the same order as the
            // blocks appear.
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // This block starts the creation group of six columns, whose names end in US, DT, TM,
            // JB, JN and SU. The field types run RECORDDEPEND, DATE, TIME, then three
            // RECORDDEPEND. The last-change group and the delete group below follow the same
            // six-column pattern.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRUS"
                                                                     ,PropTypeEntity.CreateUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // Creation date is one of three entries typed DATE, alongside the last-change date and
            // the delete date.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRDT"
                                                                     ,PropTypeEntity.CreateDateProperty
                                                                     ,AB_EntityFieldType.DATE
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            // If this Add threw because of a duplicate key, the map would still hold only the
            // entries added before it. That partial map is never returned, since the exception
            // ends the method.
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // Creation time is one of three entries typed TIME, alongside the last-change time and
            // the delete time. Dates and times are kept as separate columns with separate types
            // rather than as one combined field.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRTM"
                                                                     ,PropTypeEntity.CreateTimeProperty
                                                                     ,AB_EntityFieldType.TIME
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // Creation job uses RECORDDEPEND. In each of the three groups, the job, job number and
            // system user columns all use this type.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRJB"
                                                                     ,PropTypeEntity.CreateJobProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The job number column pairs with the job column above it in the same group and has
            // the same field type.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRJN"
                                                                     ,PropTypeEntity.CreateJobNumberProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The system user column closes the creation group. The next block starts the
            // last-change group.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTCRSU"
                                                                     ,PropTypeEntity.CreateSystemUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // This block starts the last-change group. It repeats the creation group's order and
            // types: user, date, time, job, job number and system user.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCUS"
                                                                     ,PropTypeEntity.LastChangeUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The last-change date is typed DATE, matching the creation date and the delete date.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCDT"
                                                                     ,PropTypeEntity.LastChangeDateProperty
                                                                     ,AB_EntityFieldType.DATE
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The last-change time is typed TIME, matching the creation time and the delete time.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCTM"
                                                                     ,PropTypeEntity.LastChangeTimeProperty
                                                                     ,AB_EntityFieldType.TIME
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The last-change job uses RECORDDEPEND, the same as the creation job.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCJB"
                                                                     ,PropTypeEntity.LastChangeJobProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The last-change job number uses RECORDDEPEND, the same as the creation job number.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCJN"
                                                                     ,PropTypeEntity.LastChangeJobNumberProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The last-change system user closes the last-change group.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTLCSU"
                                                                     ,PropTypeEntity.LastChangeSystemUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The delete flag column stands alone between the last-change group and the delete
            // group. It is typed RECORDDEPEND.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLFL"
                                                                     ,PropTypeEntity.DeleteFlagProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // This block starts the delete group, which has the same six-column order and the same
            // field types as the other two groups.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLUS"
                                                                     ,PropTypeEntity.DeleteUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The delete date is the third and last entry typed DATE.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLDT"
                                                                     ,PropTypeEntity.DeleteDateProperty
                                                                     ,AB_EntityFieldType.DATE
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The delete time is the third and last entry typed TIME.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLTM"
                                                                     ,PropTypeEntity.DeleteTimeProperty
                                                                     ,AB_EntityFieldType.TIME
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The delete job uses RECORDDEPEND, the same as the other job columns.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLJB"
                                                                     ,PropTypeEntity.DeleteJobProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The delete job number uses RECORDDEPEND, the same as the other job number columns.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLJN"
                                                                     ,PropTypeEntity.DeleteJobNumberProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // This is the last reference built. Anything added after it should be placed before
            // the return and added with its own unique ap_DbName.
            l_DataSourceProperty = new AB_DataSourcePropertyReference(
                                                                      "FWPTDLSU"
                                                                     ,PropTypeEntity.DeleteSystemUserProperty
                                                                     ,AB_EntityFieldType.RECORDDEPEND
                                                                     ,new List<string>{ "*ALL" }
                                                                     ,ap_PrimaryTable
                                                                     , Qualifier
                                                                     );
            l_Return.Add(l_DataSourceProperty.ap_DbName, l_DataSourceProperty);

            // The map returned has 22 entries: one KEY, three DATE, three TIME and fifteen
            // RECORDDEPEND. Every reference in it carries the Qualifier passed to this method.
            return l_Return;

       }
    }
}
