/*
 * Sums up one generation module as a report row. The row holds the module's position among all
 * modules, its table identity, its column count and its number of explorer views. It also holds
 * relationship counts, each with a comma-separated list of related table names. For each entry in
 * Gme.GenerationRelationships, the constructor asks am_GetEffectiveRelationshipType how the
 * relationship looks from this module's side and which table is at the other end. It then raises
 * the matching counter and appends that table name through AppendStringToList. As in the other
 * summary types, the static constructor prepares the shared entity info returned by ap_EntityInfo.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.Properties;
using System.Collections.Generic;
using System.Windows;

namespace OBMERA.CF.ReportGenerator
{
  public class AB_ModuleSumaryInfo : AB_BusinessObjectEntityBase
  {
    /// <summary>
    /// Filled once by the static constructor; every instance returns this same object.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;

    #region Field 1: Int?  TableNum;
    public static AB_PropertyMetadata<int?> TableNumProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("TableNum", "Table #", null);
    public int? TableNum { get; set; }
    #endregion

    #region Field 2: String  LibraryName;
    public static AB_PropertyMetadata<string> LibraryNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LibraryName", "Library Name", null);
    public string LibraryName { get; set; }
    #endregion

    #region Field 3: String  TableName;
    public static AB_PropertyMetadata<string> TableNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("TableName", "Table Name", null);
    public string TableName { get; set; }
    #endregion

    #region Field 4: String  TableDescription;
    public static AB_PropertyMetadata<string> TableDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("TableDescription", "Table Description", null);
    public string TableDescription { get; set; }
    #endregion

    #region Field 5: String  ModuleName;
    public static AB_PropertyMetadata<string> Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleName", "Module Name", null);
    public string ModuleName { get; set; }
    #endregion

    #region Field 6: Int  FieldCount;
    /// <summary>
    /// The count properties are plain ints with 0 in their metadata, and the auto-properties also
    /// start at 0. A module with no relationships or explorers therefore reports zeros, not blanks.
    /// </summary>
    public static AB_PropertyMetadata<int> FieldCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("FieldCount", "Column Count", 0);
    public int FieldCount { get; set; }
    #endregion

    #region Field 7: Int  ViewsCount;
    public static AB_PropertyMetadata<int> ViewsCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ViewsCount", "Views Count", 0);
    public int ViewsCount { get; set; }
    #endregion

    #region Field 8: Int  OneToManyRelationshipCount;
    public static AB_PropertyMetadata<int> OneToManyRelationshipCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("OneToManyRelationshipCount", "One to Many Relationship Count", 0);
    public int OneToManyRelationshipCount { get; set; }
    #endregion

    #region Field 9: Int  ManyToOneRelationshipCount;
    public static AB_PropertyMetadata<int> ManyToOneRelationshipCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ManyToOneRelationshipCount", "Many to One Relationship Count", 0);
    public int ManyToOneRelationshipCount { get; set; }
    #endregion

    #region Field 10: Int  OneToOneRelationshipCount;
    public static AB_PropertyMetadata<int> OneToOneRelationshipCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("OneToOneRelationshipCount", "One to One Relationship Count", 0);
    public int OneToOneRelationshipCount { get; set; }
    #endregion

    #region Field 11: String  OneToManyChildTableNames;
    public static AB_PropertyMetadata<string> OneToManyChildTableNamesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OneToManyChildTableNames", "One to Many Child Table Names", null);
    public string OneToManyChildTableNames { get; set; }
    #endregion

    #region Field 12: String  ManyToOneParentTableNames;
    public static AB_PropertyMetadata<string> ManyToOneParentTableNamesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ManyToOneParentTableNames", "Many to One Parent Table Names", null);
    public string ManyToOneParentTableNames { get; set; }
    #endregion

    #region Field 13: String  OneToOneTableNames;
    public static AB_PropertyMetadata<string> OneToOneTableNamesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OneToOneTableNames", "One to One Table Names", null);
    public string OneToOneTableNames { get; set; }
    #endregion 

    public override AB_EntityInfo ap_EntityInfo
    {
      get
      {
        return _EntityInfo;
      }
    }

    static AB_ModuleSumaryInfo()
    {
      AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ModuleSumaryInfo),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     typeof(DescriptionResource),
                                                     out _EntityInfo);
    }

    public AB_ModuleSumaryInfo()
      : base()
    {
    }

    /// <summary>
    /// TableNum is Gme's 1-based index in AllMods, or 0 if Gme is not in the list. FieldCount
    /// counts every entry in Gme.AllColumns, key columns included.
    /// </summary>
    public AB_ModuleSumaryInfo(AB_GenerationModuleEntity Gme, IList<AB_GenerationModuleEntity> AllMods)
       : base()
    {
      this.TableNum = AllMods.IndexOf(Gme) + 1;
      this.LibraryName = Gme.TableLibrary;
      this.TableName = Gme.TableName;
      this.TableDescription = Gme.TableDescription;
      this.ModuleName = Gme.ModuleName;
      this.FieldCount = Gme.AllColumns.Count;

      // GenerationRelationships takes priority. Only when it is null is Gme.Relationships used,
      // and then its whole count goes to OneToManyRelationshipCount with no table names. When both
      // are null, all counts stay 0.
      if (Gme.GenerationRelationships != null)
      {
        this.OneToManyRelationshipCount = 0;
        this.ManyToOneRelationshipCount = 0;
        this.OneToOneRelationshipCount = 0;
      
        foreach (AB_GenerationRelationship rel in Gme.GenerationRelationships)
        {
          // This starting value is always replaced, because every path in
          // am_GetEffectiveRelationshipType assigns the out parameter.
          string RelTableName = string.Empty;
          RelationshipType relType = am_GetEffectiveRelationshipType(Gme, rel, out RelTableName);

          // The switch covers the three types the helper can return. Each name list grows in the
          // order the relationships are enumerated, so a table reached by two relationships
          // appears twice.
          switch (relType)
          {
            case RelationshipType.ManyToOne:
              this.ManyToOneParentTableNames = this.AppendStringToList(this.ManyToOneParentTableNames, RelTableName);
              this.ManyToOneRelationshipCount++;
              break;

            case RelationshipType.OneToMany:
              this.OneToManyChildTableNames = this.AppendStringToList(this.OneToManyChildTableNames, RelTableName);
              this.OneToManyRelationshipCount++;
              break;

            case RelationshipType.OneToOne:
              this.OneToOneTableNames = this.AppendStringToList(this.OneToOneTableNames, RelTableName);
              this.OneToOneRelationshipCount++;
              break;
          }
        }
      }else if(Gme.Relationships != null)
        this.OneToManyRelationshipCount = Gme.Relationships.Count;

      // ViewsCount adds up the view lists of all explorers. An explorer whose view list is null
      // adds nothing, and a null explorer list leaves the count at 0.
      if (Gme.GenerationModuleExplorers != null)
      {
        foreach (AB_GenerationModuleExplorerEntity Gmev in Gme.GenerationModuleExplorers)
        {
          if (Gmev.GenerationModuleExplorerViews != null)
            this.ViewsCount = this.ViewsCount + Gmev.GenerationModuleExplorerViews.Count;
        }
      }

    }


    /// <summary>
    /// Builds a comma-separated list. A null, empty or whitespace current value is replaced
    /// outright; otherwise the new name follows ", ". Starting from null, appending A and then B
    /// gives "A" and then "A, B".
    /// </summary>
    private string AppendStringToList(string CurrentString,string StringToAppend)
    {
      if (string.IsNullOrWhiteSpace(CurrentString))
        return StringToAppend;
      else
        return CurrentString + ", " + StringToAppend;
    }

    /// <summary>
    /// Re-expresses a stored relationship from PrimaryModuleEntity's side by comparing its
    /// TableName with the relationship's parent and child table names. It returns the table at the
    /// other end through RelatedModuleTableName. Every branch assigns that out value, and only
    /// ManyToOne, OneToMany or OneToOne is ever returned.
    /// </summary>
    public static RelationshipType am_GetEffectiveRelationshipType(AB_GenerationModuleEntity PrimaryModuleEntity,
                                                             AB_GenerationRelationship relationship, out string RelatedModuleTableName)
    {
      RelationshipType FoundRelationShipType = relationship.RelationshipType;
      // A stored ManyToOne is reported as OneToMany, with the parent's name, when the primary
      // module is the child table. Otherwise it is reported as ManyToOne with the child's name.
      if (FoundRelationShipType == RelationshipType.ManyToOne)
      {
        if (relationship.ChildTableName == PrimaryModuleEntity.TableName)
        {
          RelatedModuleTableName = relationship.ParentTableName;
          return RelationshipType.OneToMany; 
        }
        else
        {
          RelatedModuleTableName = relationship.ChildTableName;
          return RelationshipType.ManyToOne;
        }
      }
      else if (FoundRelationShipType == RelationshipType.OneToOne)
      {
        // A OneToOne keeps its type either way; only the returned name depends on which side
        // matches the primary table.
        if (relationship.ParentTableName == PrimaryModuleEntity.TableName)
        {
          RelatedModuleTableName = relationship.ChildTableName;
          return RelationshipType.OneToOne;
        }
        else
        {
          RelatedModuleTableName = relationship.ParentTableName;
          return RelationshipType.OneToOne;
        }
      }
      else
      {
        // Any other stored type, OneToMany included, lands here. The child side sees ManyToOne
        // toward the parent, and any other module sees OneToMany toward the child.
        if (relationship.ChildTableName == PrimaryModuleEntity.TableName)
        {
          RelatedModuleTableName = relationship.ParentTableName;
          return RelationshipType.ManyToOne;
        }
        else
        {
          RelatedModuleTableName = relationship.ChildTableName;
          return RelationshipType.OneToMany;
        }
      }
    }
  }
}
