/*
 * Describes how the columns of table FWPT map onto PropTypeEntity properties, for use by the
 * AB_DataMaps base class. The class exposes two overrides. One returns an empty set of
 * relationship maps. The other builds a dictionary of field references keyed by database column
 * name. Each reference ties one column to an entity property descriptor, a field type, a "*ALL"
 * list, the primary table and the caller's qualifier. am_LoadFieldMaps also assigns
 * ap_PrimaryTable as a side effect, and it does so before any reference is built.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropTypeDataEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.PropTypeDataMaps {
    /// <summary>
    /// Holds no fields of its own; every piece of mapping state lives in inherited members such as
    /// ap_PrimaryTable.
    /// </summary>
    public class PropTypeMaps : AB_DataMaps {
        #region "Constructors"
        public PropTypeMaps() : base () { }
        /// <summary>
        /// The qualifier is only forwarded to the base constructor; am_LoadFieldMaps receives its
        /// own Qualifier argument rather than reading this one.
        /// </summary>
        public PropTypeMaps(string Qualifier) : base(Qualifier) { }
        #endregion
        #region "Methods"
        /// <summary>
        /// Allocates a new empty dictionary on every call, so callers get no relationships for this
        /// entity and may change the result without affecting later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() {
            Dictionary<string, AB_RelationshipMap> l_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return l_RelationshipMaps;
        }
        /// <summary>
        /// Builds a new dictionary on every call, keyed by each reference's ap_DbName.
        /// Dictionary.Add throws ArgumentException if two references report the same ap_DbName, so
        /// any column added here needs a name not already present. The same Qualifier value is
        /// passed to every reference.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier) {
            Dictionary<string, AB_DataSourcePropertyReference> lr_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This assignment must come before the constructors below, because each one reads
            // ap_PrimaryTable as its table argument. Moved later, they would receive whatever
            // value the field held before this call.
            ap_PrimaryTable = "FWPT";
            // The only Integer-typed mapping; every other column is String, Date or Time. l_Temp
            // is reassigned for each column, but each instance is stored by Add before the
            // reassignment, so earlier entries stay intact.
            AB_DataSourcePropertyReference l_Temp = new AB_DataSourcePropertyReference("FWPTID", PropTypeEntity.PropertyTypeIDProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTNM", PropTypeEntity.PropertyTypeProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDS", PropTypeEntity.DescriptionProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            // The first of six audit columns for creation: user, date, time, job, job number and
            // system user. Date and time are separate columns with separate Date and Time field
            // types rather than one combined value.
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRUS", PropTypeEntity.CreateUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRDT", PropTypeEntity.CreateDateProperty, AB_EntityFieldType.Date,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRTM", PropTypeEntity.CreateTimeProperty, AB_EntityFieldType.Time,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRJB", PropTypeEntity.CreateJobProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRJN", PropTypeEntity.CreateJobNumberProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTCRSU", PropTypeEntity.CreateSystemUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            // The last-change group repeats the same six-column pattern as creation, with the same
            // field type in each position.
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCUS", PropTypeEntity.LastChangeUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCDT", PropTypeEntity.LastChangeDateProperty, AB_EntityFieldType.Date,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCTM", PropTypeEntity.LastChangeTimeProperty, AB_EntityFieldType.Time,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCJB", PropTypeEntity.LastChangeJobProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCJN", PropTypeEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTLCSU", PropTypeEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            // The delete flag is mapped as a String, not a boolean type, and precedes a third
            // six-column audit group for deletion.
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLFL", PropTypeEntity.DeleteFlagProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLUS", PropTypeEntity.DeleteUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLDT", PropTypeEntity.DeleteDateProperty, AB_EntityFieldType.Date,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLTM", PropTypeEntity.DeleteTimeProperty, AB_EntityFieldType.Time,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLJB", PropTypeEntity.DeleteJobProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLJN", PropTypeEntity.DeleteJobNumberProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            l_Temp = new AB_DataSourcePropertyReference("FWPTDLSU", PropTypeEntity.DeleteSystemUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            lr_FieldMaps.Add(l_Temp.ap_DbName, l_Temp);
            // The returned dictionary holds 22 entries: identifier, name and description, plus 1
            // flag and three groups of 6 audit columns.
            return lr_FieldMaps;
        }
        #endregion
    }
}
