/*
 * Describes how type reference records are read: one relationship map left-outer-joins a remark
 * type table onto the type reference table, and field maps tie each column to an entity property
 * and a data type. Both methods build and return a new dictionary on each call. Relationships are
 * keyed by the joined table's name and fields by each map's ap_DbName. am_LoadFieldMaps also sets
 * the base class's ap_PrimaryTable, and every type reference field map takes its table from that
 * property.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
namespace NORSAVAN.TypeReferenceDataMaps {
public partial class TypeReferenceMaps : AB_DataMaps {
public TypeReferenceMaps() { }
/// <summary>
/// The qualifier is handed unchanged to the base constructor; the parameterless constructor
/// implicitly calls the base's parameterless one.
/// </summary>
public TypeReferenceMaps(string Qualifier) : base(Qualifier) { }
/// <summary>
/// Returns a dictionary with a single entry keyed by the remark type table name, so a caller can
/// look up a join by the table it brings in.
/// </summary>
public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() {
Dictionary<string, AB_RelationshipMap> relationshipmaps = new Dictionary<string, AB_RelationshipMap>();
// The left outer join keeps type reference rows whose remark type ID has no match in the remark
// type table. For those rows the remark columns mapped at the end of am_LoadFieldMaps have no
// matching values, and the row itself is not dropped.
AB_RelationshipMap remarkTypeRelationshipMap = new AB_RelationshipMap(TypeReferenceTableName, RemarkTypeTableName, JoinType.LeftOuterJoin, true);
// The join matches the type reference's FWTRRTID to the remark type's FWRTID. FWTRRTID is also
// mapped as an ordinary field in am_LoadFieldMaps, so renaming that column means changing it in
// both places.
remarkTypeRelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(TypeReferenceTableName,"FWTRRTID"),"=",new AB_QueryField(RemarkTypeTableName,"FWRTID")));
relationshipmaps.Add(RemarkTypeTableName, remarkTypeRelationshipMap);
return relationshipmaps;
}
/// <summary>
/// Builds one map per column and adds each under its ap_DbName. Dictionary.Add throws
/// ArgumentException on a duplicate key, so a new map must not share a database name with an
/// existing one. The Qualifier argument, not any instance value, is passed to every map.
/// </summary>
public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps( string Qualifier) {
Dictionary<string, AB_DataSourcePropertyReference> fieldsmaps = new Dictionary<string, AB_DataSourcePropertyReference>();
// This assignment must come before the maps below are built, because each type reference map reads
// ap_PrimaryTable as its table when constructed. Moved later, those maps would get whatever table
// the base held before.
base.ap_PrimaryTable = TypeReferenceTableName;
// Each map receives the column name, the entity's property descriptor, a field type, a new list
// holding "*ALL", the owning table and the qualifier. Because each map gets its own list, no two
// maps share one.
AB_DataSourcePropertyReference referenceTypeMap = new AB_DataSourcePropertyReference("FWTRTYPE",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceTypeProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(referenceTypeMap.ap_DbName,referenceTypeMap);
AB_DataSourcePropertyReference referenceTypeExtensionMap = new AB_DataSourcePropertyReference("FWTRTPEX",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceTypeExtensionProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(referenceTypeExtensionMap.ap_DbName,referenceTypeExtensionMap);
AB_DataSourcePropertyReference referenceNumberMap = new AB_DataSourcePropertyReference("FWTRRFNO",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceNumberProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(referenceNumberMap.ap_DbName,referenceNumberMap);
AB_DataSourcePropertyReference remarkTypeIDMap = new AB_DataSourcePropertyReference("FWTRRTID",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkTypeIDProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(remarkTypeIDMap.ap_DbName,remarkTypeIDMap);
AB_DataSourcePropertyReference sequenceNumberMap = new AB_DataSourcePropertyReference("FWTRSQNO",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.SequenceNumberProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(sequenceNumberMap.ap_DbName,sequenceNumberMap);
AB_DataSourcePropertyReference replaceFlagMap = new AB_DataSourcePropertyReference("FWTRRPFL",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReplaceFlagProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(replaceFlagMap.ap_DbName,replaceFlagMap);
AB_DataSourcePropertyReference systemFlagMap = new AB_DataSourcePropertyReference("FWTRSYFL",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.SystemFlagProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(systemFlagMap.ap_DbName,systemFlagMap);
// Dates and times are typed Numeric, like the reference, remark type ID and sequence numbers. The
// user, system user, job and job number columns are AlphaNumeric.
AB_DataSourcePropertyReference createDateMap = new AB_DataSourcePropertyReference("FWTRCRDT",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateDateProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createDateMap.ap_DbName,createDateMap);
AB_DataSourcePropertyReference createTimeMap = new AB_DataSourcePropertyReference("FWTRCRTM",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateTimeProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createTimeMap.ap_DbName,createTimeMap);
AB_DataSourcePropertyReference createUserMap = new AB_DataSourcePropertyReference("FWTRCRUS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createUserMap.ap_DbName,createUserMap);
AB_DataSourcePropertyReference createSystemUserMap = new AB_DataSourcePropertyReference("FWTRCRSU",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateSystemUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createSystemUserMap.ap_DbName,createSystemUserMap);
AB_DataSourcePropertyReference createJobMap = new AB_DataSourcePropertyReference("FWTRCRJB",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateJobProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createJobMap.ap_DbName,createJobMap);
AB_DataSourcePropertyReference createJobNumberMap = new AB_DataSourcePropertyReference("FWTRCRJN",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateJobNumberProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(createJobNumberMap.ap_DbName,createJobNumberMap);
AB_DataSourcePropertyReference lastChangeDateMap = new AB_DataSourcePropertyReference("FWTRLCDT",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeDateProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeDateMap.ap_DbName,lastChangeDateMap);
AB_DataSourcePropertyReference lastChangeTimeMap = new AB_DataSourcePropertyReference("FWTRLCTM",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeTimeProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeTimeMap.ap_DbName,lastChangeTimeMap);
AB_DataSourcePropertyReference lastChangeUserMap = new AB_DataSourcePropertyReference("FWTRLCUS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeUserMap.ap_DbName,lastChangeUserMap);
AB_DataSourcePropertyReference lastChangeSystemUserMap = new AB_DataSourcePropertyReference("FWTRLCSU",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeSystemUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeSystemUserMap.ap_DbName,lastChangeSystemUserMap);
AB_DataSourcePropertyReference lastChangeJobMap = new AB_DataSourcePropertyReference("FWTRLCJB",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeJobProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeJobMap.ap_DbName,lastChangeJobMap);
AB_DataSourcePropertyReference lastChangeJobNumberMap = new AB_DataSourcePropertyReference("FWTRLCJN",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeJobNumberProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(lastChangeJobNumberMap.ap_DbName,lastChangeJobNumberMap);
// These two maps name RemarkTypeTableName instead of the primary table. Their values come through
// the join that am_LoadRelationshipMaps registers under that same table name.
AB_DataSourcePropertyReference remarkTypeMap = new AB_DataSourcePropertyReference("FWRTTP",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkTypeProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, RemarkTypeTableName, Qualifier);
fieldsmaps.Add(remarkTypeMap.ap_DbName,remarkTypeMap);
AB_DataSourcePropertyReference remarkDescriptionMap = new AB_DataSourcePropertyReference("FWRTDS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkDescriptionProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, RemarkTypeTableName, Qualifier);
fieldsmaps.Add(remarkDescriptionMap.ap_DbName,remarkDescriptionMap);
// Twenty-one maps have been added by this point: nineteen on the type reference table and two on
// the remark type table.
return fieldsmaps;
}}}
