/*
 * Builds one report row for each key-column pairing of a relationship. The constructor takes a
 * relationship, one of its parent-to-child key maps and a relationship number chosen by the
 * caller. It formats both tables, a relationship label, and the two mapped columns with their
 * descriptions. Tables read as library.table (module name). The static constructor prepares the
 * shared entity info returned by ap_EntityInfo.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.Properties;
using System;
using System.Windows;

namespace OBMERA.CF.ReportGenerator
{
  public class AB_RelationshipSummaryInfo : AB_BusinessObjectEntityBase
  {
    /// <summary>
    /// Set once by the static constructor and shared by all instances.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;

    #region Field 1: Int?  RefNum;
    public static AB_PropertyMetadata<int?> RefNumProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("RefNum", "Rel #", null);
    public int? RefNum { get; set; }
    #endregion

    #region Field 2: String  TableOne;
    public static AB_PropertyMetadata<string> TableOneProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("TableOne", "Table 1", null);
    public string TableOne { get; set; }
    #endregion

    #region Field 3: String  TableTwo;
    public static AB_PropertyMetadata<string> TableTwoProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("TableTwo", "Table 2", null);
    public string TableTwo { get; set; }
    #endregion

    #region Field 4: String  Relationship;
    public static AB_PropertyMetadata<string> RelationshipProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Relationship", "Relationship", null);
    public string Relationship { get; set; }
    #endregion

    #region Field 5: Int?  Seq;
    public static AB_PropertyMetadata<int?> SeqProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Seq", "Seq", null);
    public int? Seq { get; set; }
    #endregion

    #region Field 6: String  FieldOne;
    public static AB_PropertyMetadata<string> FieldOneProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldOne", "Column One", null);
    public string FieldOne { get; set; }
    #endregion

    #region Field 7: String  FieldTwo;
    public static AB_PropertyMetadata<string> FieldTwoProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldTwo", "Column Two", null);
    public string FieldTwo { get; set; }
    #endregion

    #region Field 8: String  FieldOneDesc;
    public static AB_PropertyMetadata<string> FieldOneDescProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldOneDesc", "Column One Desc.", null);
    public string FieldOneDesc { get; set; }
    #endregion

    #region Field 9: String  FieldTwoDesc;
    public static AB_PropertyMetadata<string> FieldTwoDescProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldTwoDesc", "Column Two Desc.", null);
    public string FieldTwoDesc { get; set; }
    #endregion 

    public override AB_EntityInfo ap_EntityInfo
    {
      get
      {
        return _EntityInfo;
      }
    }

    static AB_RelationshipSummaryInfo()
    {
      AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_RelationshipSummaryInfo),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     out _EntityInfo);
    }

    public AB_RelationshipSummaryInfo()
      : base()
    {
    }

    /// <summary>
    /// Any exception raised while filling the row is caught and shown in a message box, and the
    /// constructor still completes. Properties assigned before the failure keep their values, and
    /// the rest stay null.
    /// </summary>
    public AB_RelationshipSummaryInfo(AB_GenerationRelationship rel,AB_ParentToChildKeyMap KeyMap,int RelNum)
      : base()
    {
      try
      {
        this.RefNum = RelNum;
        // The table name is trimmed before formatting: library L, table "T  " and module M give
        // "L.T (M)".
        this.TableOne = rel.ParentModule.TableLibrary + "." + rel.ParentTableName.Trim() + " (" + rel.ParentModule.Name + ")";
        this.TableTwo = rel.ChildModule.TableLibrary + "." + rel.ChildTableName.Trim() + " (" + rel.ChildModule.Name + ")";

        // The label uses the stored relationship type as is, not the side-relative form from
        // AB_ModuleSumaryInfo. For any type other than the three listed, Relationship stays null.
        switch (rel.RelationshipType)
        {
          case (RelationshipType.ManyToOne):
            this.Relationship = "many:1";
            break;
          case (RelationshipType.OneToMany):
            this.Relationship = "1:many";
            break;
          case (RelationshipType.OneToOne):
            this.Relationship = "1:1";
            break;
        }
        // Seq is KeyMap's 1-based position in rel.KeyMaps, which orders the columns of a
        // multi-column key. A map not found in that list gives 0.
        this.Seq = rel.KeyMaps.IndexOf(KeyMap) + 1;
        // If the parent key column or the selected foreign key column is missing, "???" is shown
        // in both its column and its description field instead of an exception being thrown.
        this.FieldOne = rel.ParentTableName + "." + (KeyMap.ParentKeyColumn != null ? KeyMap.ParentKeyColumn.Name : "???");
        this.FieldTwo = rel.ChildTableName + "." + (KeyMap.SelectedForeignKeyViewColumn == null ? "???" : KeyMap.SelectedForeignKeyViewColumn.Name);
        this.FieldOneDesc = KeyMap.ParentKeyColumn != null ? KeyMap.ParentKeyColumn.ColumnDescription : "???";
        this.FieldTwoDesc = KeyMap.SelectedForeignKeyViewColumn != null ? KeyMap.SelectedForeignKeyViewColumn.ColumnDescription : "???";

      }
      catch (Exception Exp)
      {
        MessageBox.Show("The following Error occured while adding relationship Summary Information. " + Environment.NewLine + Exp.Message.ToString(),
                        "Error Adding Relationship Summary Info.");
      }
    }

  }
}
