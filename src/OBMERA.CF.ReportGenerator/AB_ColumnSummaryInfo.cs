/*
 * Turns one column of a generation module into a flat report row. The constructor copies the
 * library, table, description, field name and type from the module and the view column, and works
 * out 1-based positions from list order. The static constructor fills the shared entity info that
 * ap_EntityInfo returns. Each property has a matching metadata field that supplies its display
 * caption.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.Properties;
using System.Collections.Generic;
using System.Linq;



namespace OBMERA.CF.ReportGenerator
{
  class AB_ColumnSummaryInfo : AB_BusinessObjectEntityBase
  {
    /// <summary>
    /// Shared by every instance: it is set once in the static constructor and returned unchanged by
    /// ap_EntityInfo.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;

    #region Field 1: Int?  TableNum;
    public static AB_PropertyMetadata<int?> TableNumProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("TableNum", "Table #", null);
    public int? TableNum { get; set; }
    #endregion

    #region Field 2: Int?  ColumnNum;
    public static AB_PropertyMetadata<int?> ColumnNumProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ColumnNum", "Column #", null);
    public int? ColumnNum { get; set; }
    #endregion

    #region Field 3: String  LibraryName;
    public static AB_PropertyMetadata<string> LibraryNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LibraryName", "Library Name", null);
    public string LibraryName { get; set; }
    #endregion

    #region Field 4: String  TableName;
    public static AB_PropertyMetadata<string> TableNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("TableName", "Table Name", null);
    public string TableName { get; set; }
    #endregion

    #region Field 5: String  ColumnName;
    public static AB_PropertyMetadata<string> ColumnNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ColumnName", "Column Name", null);
    public string ColumnName { get; set; }
    #endregion

    #region Field 6: String  ColumnDescription;
    public static AB_PropertyMetadata<string> ColumnDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ColumnDescription", "Column Description", null);
    public string ColumnDescription { get; set; }
    #endregion

    #region Field 7: String  DataType;
    public static AB_PropertyMetadata<string> DataTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DataType", "Data Type", null);
    public string DataType { get; set; }
    #endregion

    #region Field 8: Int?  Key;
    public static AB_PropertyMetadata<int?> KeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Key", "Key", null);
    public int? Key { get; set; }
    #endregion 

    public override AB_EntityInfo ap_EntityInfo
    {
      get
      {
        return _EntityInfo;
      }
    }

    /// <summary>
    /// Runs before the type is first used, so _EntityInfo is filled through am_GetPropertyInfo
    /// before any instance can report it. DescriptionResource is passed for all four resource type
    /// arguments.
    /// </summary>
    static AB_ColumnSummaryInfo()
    {
      AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ColumnSummaryInfo),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     out _EntityInfo);
    }

    public AB_ColumnSummaryInfo()
      : base()
    {
    }

    /// <summary>
    /// TableNum and ColumnNum are 1-based positions in AllModules and Gme.AllColumns. IndexOf
    /// returns -1 when the item is not in the list, so that case gives 0.
    /// </summary>
    public AB_ColumnSummaryInfo(AB_GenerationViewColumnEntity ViewCol,AB_GenerationModuleEntity Gme, IList<AB_GenerationModuleEntity> AllModules)
    {

      this.LibraryName = Gme.TableLibrary;
      this.TableName = Gme.TableName;
      this.ColumnDescription = ViewCol.ColumnDescription;

      // Key stays null for a column that is not a key. For a key column it is the column's 1-based
      // rank among the key columns, in AllColumns order. With keys at columns 1 and 3, the column
      // at position 3 gets Key 2 and ColumnNum 3.
      if (ViewCol.IsKey)
      {
        // The filtered copy keeps AllColumns order, so IndexOf here counts only key columns.
        List<AB_GenerationViewColumnEntity> AllKeyCols = new List<AB_GenerationViewColumnEntity>(Gme.AllColumns.Where(c => c.IsKey == true));
        this.Key = AllKeyCols.IndexOf(ViewCol) + 1;
      }

      this.TableNum = AllModules.IndexOf(Gme) + 1;
      this.ColumnNum = Gme.AllColumns.IndexOf(ViewCol) + 1;
      this.ColumnName = ViewCol.ViewField;
      this.DataType = ViewCol.Type;
    }
  }
}
