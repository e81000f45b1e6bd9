using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
namespace NORSAVAN.TypeReferenceDataMaps {
public partial class TypeReferenceMaps : AB_DataMaps {
public TypeReferenceMaps() { }
public TypeReferenceMaps(string Qualifier) : base(Qualifier) { }
public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() {
Dictionary<string, AB_RelationshipMap> relationshipmaps = new Dictionary<string, AB_RelationshipMap>();
AB_RelationshipMap relationshipmap769248 = new AB_RelationshipMap(TypeReferenceTableName, RemarkTypeTableName, JoinType.LeftOuterJoin, true);
relationshipmap769248.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(TypeReferenceTableName,"FWTRRTID"),"=",new AB_QueryField(RemarkTypeTableName,"FWRTID")));
relationshipmaps.Add(RemarkTypeTableName, relationshipmap769248);
return relationshipmaps;
}
public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps( string Qualifier) {
Dictionary<string, AB_DataSourcePropertyReference> fieldsmaps = new Dictionary<string, AB_DataSourcePropertyReference>();
base.ap_PrimaryTable = TypeReferenceTableName;
AB_DataSourcePropertyReference fieldmap_ee1f8689 = new AB_DataSourcePropertyReference("FWTRTYPE",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceTypeProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_ee1f8689.ap_DbName,fieldmap_ee1f8689);
AB_DataSourcePropertyReference fieldmap_718279e7 = new AB_DataSourcePropertyReference("FWTRTPEX",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceTypeExtensionProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_718279e7.ap_DbName,fieldmap_718279e7);
AB_DataSourcePropertyReference fieldmap_7b904c7b = new AB_DataSourcePropertyReference("FWTRRFNO",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReferenceNumberProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7b904c7b.ap_DbName,fieldmap_7b904c7b);
AB_DataSourcePropertyReference fieldmap_73b0b3f1 = new AB_DataSourcePropertyReference("FWTRRTID",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkTypeIDProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_73b0b3f1.ap_DbName,fieldmap_73b0b3f1);
AB_DataSourcePropertyReference fieldmap_7f23bf5b = new AB_DataSourcePropertyReference("FWTRSQNO",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.SequenceNumberProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7f23bf5b.ap_DbName,fieldmap_7f23bf5b);
AB_DataSourcePropertyReference fieldmap_795102df = new AB_DataSourcePropertyReference("FWTRRPFL",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.ReplaceFlagProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_795102df.ap_DbName,fieldmap_795102df);
AB_DataSourcePropertyReference fieldmap_7be88f66 = new AB_DataSourcePropertyReference("FWTRSYFL",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.SystemFlagProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7be88f66.ap_DbName,fieldmap_7be88f66);
AB_DataSourcePropertyReference fieldmap_735667ec = new AB_DataSourcePropertyReference("FWTRCRDT",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateDateProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_735667ec.ap_DbName,fieldmap_735667ec);
AB_DataSourcePropertyReference fieldmap_7472331d = new AB_DataSourcePropertyReference("FWTRCRTM",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateTimeProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7472331d.ap_DbName,fieldmap_7472331d);
AB_DataSourcePropertyReference fieldmap_7b3ad46b = new AB_DataSourcePropertyReference("FWTRCRUS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7b3ad46b.ap_DbName,fieldmap_7b3ad46b);
AB_DataSourcePropertyReference fieldmap_7e9c1ce4 = new AB_DataSourcePropertyReference("FWTRCRSU",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateSystemUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7e9c1ce4.ap_DbName,fieldmap_7e9c1ce4);
AB_DataSourcePropertyReference fieldmap_74348505 = new AB_DataSourcePropertyReference("FWTRCRJB",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateJobProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_74348505.ap_DbName,fieldmap_74348505);
AB_DataSourcePropertyReference fieldmap_75f3e813 = new AB_DataSourcePropertyReference("FWTRCRJN",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.CreateJobNumberProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_75f3e813.ap_DbName,fieldmap_75f3e813);
AB_DataSourcePropertyReference fieldmap_746f2ea2 = new AB_DataSourcePropertyReference("FWTRLCDT",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeDateProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_746f2ea2.ap_DbName,fieldmap_746f2ea2);
AB_DataSourcePropertyReference fieldmap_7ae43bc6 = new AB_DataSourcePropertyReference("FWTRLCTM",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeTimeProperty,AB_EntityFieldType.Numeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7ae43bc6.ap_DbName,fieldmap_7ae43bc6);
AB_DataSourcePropertyReference fieldmap_766574f0 = new AB_DataSourcePropertyReference("FWTRLCUS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_766574f0.ap_DbName,fieldmap_766574f0);
AB_DataSourcePropertyReference fieldmap_7e8c5497 = new AB_DataSourcePropertyReference("FWTRLCSU",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeSystemUserProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_7e8c5497.ap_DbName,fieldmap_7e8c5497);
AB_DataSourcePropertyReference fieldmap_743fb0de = new AB_DataSourcePropertyReference("FWTRLCJB",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeJobProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_743fb0de.ap_DbName,fieldmap_743fb0de);
AB_DataSourcePropertyReference fieldmap_75eb7217 = new AB_DataSourcePropertyReference("FWTRLCJN",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.LastChangeJobNumberProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, base.ap_PrimaryTable, Qualifier);
fieldsmaps.Add(fieldmap_75eb7217.ap_DbName,fieldmap_75eb7217);
AB_DataSourcePropertyReference fieldmap_7e06d013 = new AB_DataSourcePropertyReference("FWRTTP",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkTypeProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, RemarkTypeTableName, Qualifier);
fieldsmaps.Add(fieldmap_7e06d013.ap_DbName,fieldmap_7e06d013);
AB_DataSourcePropertyReference fieldmap_766fce8c = new AB_DataSourcePropertyReference("FWRTDS",NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity.RemarkDescriptionProperty,AB_EntityFieldType.AlphaNumeric, new List<string>(){"*ALL"}, RemarkTypeTableName, Qualifier);
fieldsmaps.Add(fieldmap_766fce8c.ap_DbName,fieldmap_766fce8c);
return fieldsmaps;
}}}
