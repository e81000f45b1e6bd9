/*
 * Maps the remark type entity's properties onto columns of the single table FWRT, and declares
 * that the entity has no relationships to other maps. The base class receives an optional
 * qualifier through the constructor, and am_LoadFieldMaps hands that same qualifier to every field
 * reference it builds. am_LoadFieldMaps also sets ap_PrimaryTable as a side effect before it
 * creates any reference, so each call both rebuilds the field dictionary and rewrites that
 * instance state. Each property is tagged SpecialID or StandardField; only the ID and the create,
 * last change and delete date and time columns use SpecialID.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.RemarkTypeDataMaps
{
    /// <summary>
    /// The base class takes its table and column layout from the two overridden loaders below; this
    /// subclass adds no fields of its own.
    /// </summary>
    public class RemarkTypeMaps : AB_DataMaps
    {
        /// <summary>
        /// Leaves the base qualifier at whatever the base parameterless constructor sets.
        /// </summary>
        public RemarkTypeMaps()
        {
        }

        /// <summary>
        /// The qualifier given here goes to the base class; am_LoadFieldMaps receives its qualifier
        /// as a separate argument.
        /// </summary>
        public RemarkTypeMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Returns a new, empty dictionary on every call, so this map declares no relationships and
        /// callers that enumerate it find nothing.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new System.Collections.Generic.Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Builds a new dictionary on every call with 25 entries, one per mapped entity property,
        /// each tied to FWRT and to the given Qualifier.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keys come from each reference's ap_DbName, so two references whose ap_DbName matched
            // would make Dictionary.Add throw ArgumentException on the second one.
            var FieldMaps = new System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>();
            // Must run before the references are built, because each constructor call below reads
            // ap_PrimaryTable as its table argument; moving it later would pass the previous
            // value, or none, to those references.
            ap_PrimaryTable = "FWRT";
            // The ID column is one of 7 SpecialID fields; the remaining 18 are StandardField. A
            // new "*ALL" list is created for each reference, so no two entries share the same list
            // instance.
            var PropRef = new AB_DataSourcePropertyReference("FWRTID", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.RemarkTypeIDProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // Type and description each appear twice: FWRTTP and FWRTDS here, and the UC variants
            // FWRTTPC and FWRTDSC below, each bound to its own entity property.
            PropRef = new AB_DataSourcePropertyReference("FWRTTP", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.RemarkTypeProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDS", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DescriptionProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTTPC", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.RemarkTypeUCProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDSC", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DescriptionUCProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // The system flag is a plain StandardField, unlike the date and time columns around
            // it.
            PropRef = new AB_DataSourcePropertyReference("FWRTSYFL", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.SystemFlagProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // Create date and create time are SpecialID, like the ID column, while the create
            // user, system user, job and job number that follow are StandardField.
            PropRef = new AB_DataSourcePropertyReference("FWRTCRDT", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateDateProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTCRTM", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateTimeProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTCRUS", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTCRSU", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateSystemUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTCRJB", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateJobProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTCRJN", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.CreateJobNumberProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // The last change group repeats the create group's pattern: date and time as
            // SpecialID, then user, system user, job and job number as StandardField.
            PropRef = new AB_DataSourcePropertyReference("FWRTLCDT", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeDateProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTLCTM", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeTimeProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTLCUS", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTLCSU", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeSystemUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTLCJB", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeJobProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTLCJN", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.LastChangeJobNumberProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // The delete flag is a StandardField on its own; the delete date, time, user, system
            // user, job and job number that follow mirror the create and last change groups.
            PropRef = new AB_DataSourcePropertyReference("FWRTDLFL", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteFlagProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // Delete date and time follow the same SpecialID split as the create and last change
            // timestamps.
            PropRef = new AB_DataSourcePropertyReference("FWRTDLDT", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeDateProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDLTM", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeTimeProperty, AB_EntityFieldType.SpecialID, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDLUS", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDLSU", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeSystemUserProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            PropRef = new AB_DataSourcePropertyReference("FWRTDLJB", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeJobProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);
            // Last of the 25 references; any new column needs its own reference and Add call with
            // an ap_DbName not already in the dictionary.
            PropRef = new AB_DataSourcePropertyReference("FWRTDLJN", NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.DeleteChangeJobNumberProperty, AB_EntityFieldType.StandardField, new System.Collections.Generic.List<string>{ "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(PropRef.ap_DbName, PropRef);

            // The caller receives the dictionary this call built; later calls build a new one.
            return FieldMaps;
        }
    }

}
