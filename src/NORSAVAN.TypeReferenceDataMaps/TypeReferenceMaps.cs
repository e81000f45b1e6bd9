/*
 * Maps TypeReferenceEntity across two tables. Its own columns come from FWTR, and two remark-type
 * columns come from FWRT through an inner join on FWTRRTID = FWRTID. am_LoadRelationshipMaps
 * declares that join, keyed by the FWRT table name. am_LoadFieldMaps sets ap_PrimaryTable to FWTR
 * and builds one AB_DataSourcePropertyReference per column, naming FWTR for most and FWRT for the
 * last two. The two table-name constants tie the methods together: the relationship key and the
 * table on the FWRT field references are the same string, so changing a constant updates both
 * places.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.TypeReferenceDataEntity;

namespace NORSAVAN.TypeReferenceDataMaps
{
   /// <summary>
   /// NORSAVAN TypeReference - Entity View Mapping definition class.
   /// </summary>
   public class TypeReferenceMaps : AB_DataMaps
   {
      /// <summary>
      /// Serves both as ap_PrimaryTable in the field maps and as the left side of the join, so both
      /// methods agree on the base table.
      /// </summary>
      private const string TypeReferenceTableName = "FWTR";
      /// <summary>
      /// Used as the relationship map's key, as the join target, and as the table on the FWRTTP and
      /// FWRTDS references.
      /// </summary>
      private const string RemarkTypeTableName = "FWRT";

      /// <summary>
      /// Parameterless constructor with no body; qualifier handling is left to the AB_DataMaps
      /// default constructor.
      /// </summary>
      public TypeReferenceMaps()
      {
      }

      /// <summary>
      /// Passes Qualifier to the base constructor. The field references instead take the Qualifier
      /// argument of am_LoadFieldMaps.
      /// </summary>
      public TypeReferenceMaps(string Qualifier)
         : base(Qualifier)
      {
      }

      /// <summary>
      /// Method used to load the relationship maps for TypeReference.
      /// </summary>
      /// <returns></returns>
      public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
      {
         // Holds one entry, the join to FWRT, unlike StandardRemarkMaps, which returns this map
         // empty.
         Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

         // Requests an inner join from FWTR to FWRT. Under inner-join semantics, an FWTR row whose
         // FWTRRTID has no matching FWRTID is left out of any result that uses this join. The
         // trailing true is passed to AB_RelationshipMap as is.
         AB_RelationshipMap relMapTypeReferenceRemarkType = new AB_RelationshipMap(TypeReferenceTableName,
                                                                                              RemarkTypeTableName,
                                                                                              JoinType.QG_InnerJoin,
                                                                                              true);
         // The only join condition is FWTR.FWTRRTID = FWRT.FWRTID. FWTRRTID is also mapped below
         // as RemarkTypeIDProperty, so the entity carries the join key alongside the joined
         // values.
         relMapTypeReferenceRemarkType.ap_JoinConditions.Add(
             new AB_JoinCondition(
                          new AB_QueryField(TypeReferenceTableName, "FWTRRTID"),
                          "=",
                          new AB_QueryField(RemarkTypeTableName, "FWRTID"))
            );

         // Keyed by table name, so only one relationship per joined table can exist; a second Add
         // for FWRT would throw ArgumentException.
         RelationshipMaps.Add(RemarkTypeTableName, relMapTypeReferenceRemarkType);

         return RelationshipMaps;
      }

     

      /// <summary>
      /// Method used to load the field maps for TypeReference.
      /// </summary>
      /// <returns></returns>
      public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
      {
         // Collects the references keyed by ap_DbName. A repeated name makes Dictionary.Add throw,
         // which keeps FWTR and FWRT column names from colliding unnoticed.
         Dictionary<string, AB_DataSourcePropertyReference> DataReferenace = new Dictionary<string, AB_DataSourcePropertyReference>();

         // Must come before the first reference is built, because each FWTR reference passes
         // ap_PrimaryTable as its table. The value also stays set on the instance after this
         // method returns.
         ap_PrimaryTable = TypeReferenceTableName;

         // Reference type and its extension are text columns. The argument order matches every
         // other call: column, entity property, field type, the "*ALL" list, table and Qualifier.
         AB_DataSourcePropertyReference tmpDataRef = new AB_DataSourcePropertyReference("FWTRTYPE",
                                                                                        TypeReferenceEntity.ReferenceTypeProperty,
                                                                                        AB_EntityFieldType.TX_Alpha,
                                                                                        new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRTPEX",
                                                                TypeReferenceEntity.ReferenceTypeExtensionProperty,
                                                                AB_EntityFieldType.TX_Alpha,
                                                                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // The reference number is numeric, as are the remark type ID and the sequence number that
         // follow.
         tmpDataRef = new AB_DataSourcePropertyReference("FWTRRFNO",
                                                                  TypeReferenceEntity.ReferenceNumberProperty,
                                                                  AB_EntityFieldType.QG_Numeric,
                                                                  new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // This column is the left side of the join condition declared in am_LoadRelationshipMaps,
         // mapped here as an ordinary numeric field.
         tmpDataRef = new AB_DataSourcePropertyReference("FWTRRTID",
                                                         TypeReferenceEntity.RemarkTypeIDProperty,
                                                         AB_EntityFieldType.QG_Numeric,
                                                         new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);
         tmpDataRef = new AB_DataSourcePropertyReference("FWTRSQNO",
                                                        TypeReferenceEntity.SequenceNumberProperty,
                                                        AB_EntityFieldType.QG_Numeric,
                                                        new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // The replace flag and system flag are both mapped as text.
         tmpDataRef = new AB_DataSourcePropertyReference("FWTRRPFL",
                                                  TypeReferenceEntity.ReplaceFlagProperty,
                                                  AB_EntityFieldType.TX_Alpha,
                                                  new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRSYFL",
                                                      TypeReferenceEntity.SystemFlagProperty,
                                                      AB_EntityFieldType.TX_Alpha,
                                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // The create and last-change audit groups each map date and time as numeric and user,
         // system user, job and job number as text. No delete-tracking columns are mapped here,
         // unlike StandardRemarkMaps.
         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRDT",
                                          TypeReferenceEntity.CreateDateProperty,
                                          AB_EntityFieldType.QG_Numeric,
                                          new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRTM",
                                      TypeReferenceEntity.CreateTimeProperty,
                                      AB_EntityFieldType.QG_Numeric,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRUS",
                                      TypeReferenceEntity.CreateUserProperty,
                                      AB_EntityFieldType.TX_Alpha,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRSU",
                                              TypeReferenceEntity.CreateSystemUserProperty,
                                              AB_EntityFieldType.TX_Alpha,
                                              new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRJB",
                                      TypeReferenceEntity.CreateJobProperty,
                                      AB_EntityFieldType.TX_Alpha,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRCRJN",
                                              TypeReferenceEntity.CreateJobNumberProperty,
                                              AB_EntityFieldType.TX_Alpha,
                                              new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCDT",
                                                  TypeReferenceEntity.LastChangeDateProperty,
                                                  AB_EntityFieldType.QG_Numeric,
                                                  new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCTM",
                                      TypeReferenceEntity.LastChangeTimeProperty,
                                      AB_EntityFieldType.QG_Numeric,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCUS",
                                      TypeReferenceEntity.LastChangeUserProperty,
                                      AB_EntityFieldType.TX_Alpha,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCSU",
                                              TypeReferenceEntity.LastChangeSystemUserProperty,
                                              AB_EntityFieldType.TX_Alpha,
                                              new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCJB",
                                      TypeReferenceEntity.LastChangeJobProperty,
                                      AB_EntityFieldType.TX_Alpha,
                                      new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWTRLCJN",
                                              TypeReferenceEntity.LastChangeJobNumberProperty,
                                              AB_EntityFieldType.TX_Alpha,
                                              new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // FWRT - Remark Type

         tmpDataRef = new AB_DataSourcePropertyReference("FWRTTP",
                                                TypeReferenceEntity.RemarkTypeProperty,
                                                AB_EntityFieldType.TX_Alpha,
                                                new List<string> { "*ALL" }, RemarkTypeTableName, Qualifier);
         // FWRTTP, and FWRTDS below, pass RemarkTypeTableName instead of ap_PrimaryTable, so their
         // values come from the joined FWRT row. That table string matches the relationship map's
         // key.
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         tmpDataRef = new AB_DataSourcePropertyReference("FWRTDS",
                                                TypeReferenceEntity.RemarkDescriptionProperty,
                                                AB_EntityFieldType.TX_Alpha,
                                                new List<string> { "*ALL" }, RemarkTypeTableName, Qualifier);
         DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

         // Returns 21 references: 19 from FWTR and 2 from FWRT. Any repeated ap_DbName would have
         // thrown before this point.
         return DataReferenace;
      }
   }
}
