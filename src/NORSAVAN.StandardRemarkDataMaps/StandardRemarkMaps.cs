/*
 * Maps StandardRemarkEntity onto the single table FWSK and declares no joins. The two overrides of
 * AB_DataMaps produce everything the mapping supplies. am_LoadRelationshipMaps returns an empty
 * map. am_LoadFieldMaps first sets ap_PrimaryTable and then builds one
 * AB_DataSourcePropertyReference per FWSK column, each pairing a column name with an entity
 * property, a field type, the "*ALL" list, the table and the caller's Qualifier. The result is a
 * dictionary keyed by each reference's ap_DbName, so every column appears at most once.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;

namespace NORSAVAN.StandardRemarkDataMaps
{
  /// <summary>
  /// Declares no fields of its own; the only state it writes is the inherited ap_PrimaryTable,
  /// which am_LoadFieldMaps assigns before building any field reference.
  /// </summary>
  public class StandardRemarkMaps : AB_DataMaps
  {
    /// <summary>
    /// Parameterless constructor with no body; qualifier handling is left to the AB_DataMaps
    /// default constructor.
    /// </summary>
    public StandardRemarkMaps()
    {
    }

    /// <summary>
    /// Passes Qualifier straight to the AB_DataMaps constructor. The references themselves get the
    /// Qualifier argument of am_LoadFieldMaps, which is a separate parameter.
    /// </summary>
    public StandardRemarkMaps(string Qualifier)
            : base(Qualifier)
        {
        }

    /// <summary>
    /// Method used to load the relationship maps for StandardRemark.
    /// </summary>
    /// <returns></returns>
    public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
    {
      // Stays empty because every field mapped in this class is read from FWSK. A lookup here for
      // any other table finds nothing, unlike TypeReferenceMaps, which registers a join to FWRT
      // under that table's name.
      Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

      return RelationshipMaps;
    }

    /// <summary>
    /// Method used to load the field maps for StandardRemark.
    /// </summary>
    /// <returns></returns>
    public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
    {
      // Collects one reference per column, keyed by ap_DbName. Dictionary.Add throws
      // ArgumentException on a repeated key, so a column mapped twice fails while the map is
      // loading instead of quietly replacing the first entry.
      Dictionary<string, AB_DataSourcePropertyReference> DataReferenace = new Dictionary<string, AB_DataSourcePropertyReference>();

      // Must be assigned before the first reference is built, because every constructor call below
      // passes ap_PrimaryTable as its table argument. The value also stays set on the instance
      // after this method returns.
      ap_PrimaryTable = "FWSK";

      // Maps the key column to StandardRemarkIDProperty as numeric. Every call in this method uses
      // the same argument order: column, entity property, field type, the "*ALL" list, table and
      // Qualifier.
      AB_DataSourcePropertyReference tmpDataRef = new AB_DataSourcePropertyReference("FWSKID"
                                                    , StandardRemarkEntity.StandardRemarkIDProperty
                                                    , AB_EntityFieldType.QG_Numeric
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      // The key comes from the reference's own ap_DbName rather than the literal passed to its
      // constructor, so the dictionary key is whatever the reference reports.
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // Maps the remark type ID column with the same numeric field type as the key, not as text.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKRTID"
                                                     , StandardRemarkEntity.RemarkTypeIDProperty
                                                     , AB_EntityFieldType.QG_Numeric
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);
     
      // Name, description and subject are text columns, mapped to NameProperty,
      // DescriptionProperty and StandardSubjectProperty.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKNM"
                                                      , StandardRemarkEntity.NameProperty
                                                      , AB_EntityFieldType.TX_Alpha
                                                      , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDS"
                                               , StandardRemarkEntity.DescriptionProperty
                                               , AB_EntityFieldType.TX_Alpha
                                               , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);


      tmpDataRef = new AB_DataSourcePropertyReference("FWSKSBJ"
                                                      , StandardRemarkEntity.StandardSubjectProperty
                                                      , AB_EntityFieldType.TX_Alpha
                                                      , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // FWSKNMC, FWSKDSC and FWSKSBJC pair with the NameUC, DescriptionUC and StandardSubjectUC
      // properties as separate text columns. Each is mapped on its own, apart from FWSKNM, FWSKDS
      // and FWSKSBJ, so a change to one mapping does not carry over to its partner.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKNMC"
                                                     , StandardRemarkEntity.NameUCProperty
                                                     , AB_EntityFieldType.TX_Alpha
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDSC"
                                               , StandardRemarkEntity.DescriptionUCProperty
                                               , AB_EntityFieldType.TX_Alpha
                                               , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKSBJC"
                                                     , StandardRemarkEntity.StandardSubjectUCProperty
                                                     , AB_EntityFieldType.TX_Alpha
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // The system flag is mapped as text, not numeric, like the other flag column further down.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKSYFL"
                                                     , StandardRemarkEntity.SystemFlagProperty
                                                     , AB_EntityFieldType.TX_Alpha
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // Create date and create time are two separate numeric columns, each bound to its own entity
      // property rather than to one combined value.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRDT"
                                                     , StandardRemarkEntity.CreateDateProperty
                                                     , AB_EntityFieldType.QG_Numeric
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRTM"
                                                    , StandardRemarkEntity.CreateTimeProperty
                                                    , AB_EntityFieldType.QG_Numeric
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // Create user, system user, job and job number are all text, unlike the numeric date and
      // time columns above them.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRUS"
                                                    , StandardRemarkEntity.CreateUserProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRSU"
                                                    , StandardRemarkEntity.CreateSystemUserProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);


      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRJB"
                                                     , StandardRemarkEntity.CreateJobProperty
                                                     , AB_EntityFieldType.TX_Alpha
                                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKCRJN"
                                                    , StandardRemarkEntity.CreateJobNumberProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // The last-change group follows the create group column by column: date and time numeric,
      // then user, system user, job and job number as text.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCDT"
                                                    , StandardRemarkEntity.LastChangeDateProperty
                                                    , AB_EntityFieldType.QG_Numeric
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCTM"
                                                    , StandardRemarkEntity.LastChangeTimeProperty
                                                    , AB_EntityFieldType.QG_Numeric
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);
      
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCUS"
                                                    , StandardRemarkEntity.LastChangeUserProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCSU"
                                     , StandardRemarkEntity.LastChangeSystemUserProperty
                                     , AB_EntityFieldType.TX_Alpha
                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCJB"
                                                    , StandardRemarkEntity.LastChangeJobProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKLCJN"
                                                    , StandardRemarkEntity.LastChangeJobNumberProperty
                                                    , AB_EntityFieldType.TX_Alpha
                                                    , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);
      // SoftDeleteResource
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLFL"
                                                   , StandardRemarkEntity.DeleteFlagProperty
                                                   , AB_EntityFieldType.TX_Alpha
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // Together with FWSKDLFL above, the delete columns follow the same pattern as the create and
      // last-change groups: date and time numeric, user, system user, job and job number text.
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLDT"
                                                   , StandardRemarkEntity.DeleteChangeDateProperty
                                                   , AB_EntityFieldType.QG_Numeric
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLTM"
                                                   , StandardRemarkEntity.DeleteChangeTimeProperty
                                                   , AB_EntityFieldType.QG_Numeric
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);
      
      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLUS"
                                                   , StandardRemarkEntity.DeleteChangeUserProperty
                                                   , AB_EntityFieldType.TX_Alpha
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLSU"
                                     , StandardRemarkEntity.DeleteChangeSystemUserProperty
                                     , AB_EntityFieldType.TX_Alpha
                                     , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLJB"
                                                   , StandardRemarkEntity.DeleteChangeJobProperty
                                                   , AB_EntityFieldType.TX_Alpha
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      tmpDataRef = new AB_DataSourcePropertyReference("FWSKDLJN"
                                                   , StandardRemarkEntity.DeleteChangeJobNumberProperty
                                                   , AB_EntityFieldType.TX_Alpha
                                                   , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
      DataReferenace.Add(tmpDataRef.ap_DbName, tmpDataRef);

      // Returns 28 references, all naming ap_PrimaryTable: nine data and flag columns plus three
      // audit groups of six, seven and six. Any repeated ap_DbName would have thrown before this
      // point.
      return DataReferenace;
    }

  }
}
