/*
 * Describes how CommandExtensionEntity properties map onto columns of the FWCX table for the SQL
 * base layer. am_LoadFieldMaps first records FWCX as the primary table, then builds one
 * AB_DataSourcePropertyReference per column and files it under its ap_DbName. Each reference is
 * tied to an entity property, the "*ALL" list, the primary table and the caller's qualifier.
 * am_LoadRelationshipMaps returns an empty dictionary, so no related tables are declared.
 */
namespace NORSAVAN.CommandExtensionDataMaps
{
   using NORSAVAN.CommandExtensionDataEntity;
   using OBMERA.Core.NORSAVAN.Base;
   using OBMERA.Core.NORSAVAN.DALBaseForSQL;
   using System.Collections.Generic;

   public class CommandExtensionMaps : AB_DataMaps
   {
      #region Constructors
      /// <summary>
      /// Builds the maps with no qualifier; this is the form the data-access class uses for its
      /// shared static instance.
      /// </summary>
      public CommandExtensionMaps()
         : base()
      {
      }

      /// <summary>
      /// Hands the qualifier to AB_DataMaps. am_LoadFieldMaps receives its own Qualifier argument
      /// and passes that one into each reference.
      /// </summary>
      public CommandExtensionMaps(string Qualifier)
         : base(Qualifier)
      {
      }
      #endregion
      #region Properties
      #region Methods

      /// <summary>
      /// Returns a fresh, empty dictionary on every call, so callers get no relationship entries
      /// and can add to the result without affecting later calls.
      /// </summary>
      public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
      {
         Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

         return RelationshipMaps;
      }

      /// <summary>
      /// Returns 24 references, one per FWCX column, built fresh on each call. Dictionary.Add
      /// throws ArgumentException if two references share an ap_DbName, so a new column needs a
      /// name not already used here.
      /// </summary>
      public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
      {
         Dictionary<string, AB_DataSourcePropertyReference> DataSourcePropertyReferences = new Dictionary<string, AB_DataSourcePropertyReference>();
         // Set before any reference is built, because each constructor call below reads
         // this.ap_PrimaryTable. The property also stays set on the maps object after loading.
         this.ap_PrimaryTable = "FWCX";

         AB_DataSourcePropertyReference sourceRefer;
         // These references use the constructor overload without an AB_EntityFieldType argument,
         // unlike ComponentMaps. Every reference in this method gets its own one-element "*ALL"
         // list.
         sourceRefer = new AB_DataSourcePropertyReference("FWCXCMID", CommandExtensionEntity.CommandIDProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      // Column names are the table prefix plus a suffix, e.g. FWCX + MDNO gives FWCXMDNO for
      // ModuleNumberProperty.
      sourceRefer = new AB_DataSourcePropertyReference("FWCXMDNO", CommandExtensionEntity.ModuleNumberProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXPATH", CommandExtensionEntity.PathProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCMD", CommandExtensionEntity.CommandProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXSYFL", CommandExtensionEntity.SystemFlagProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      // Creation audit group: date, time, user, system user, job and job number, six references in
      // all. The last-change and active-change groups below repeat the same six suffixes in the
      // same order.
      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRDT", CommandExtensionEntity.CreateDateProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRTM", CommandExtensionEntity.CreateTimeProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRUS", CommandExtensionEntity.CreateUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRSU", CommandExtensionEntity.CreateSystemUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRJB", CommandExtensionEntity.CreateJobProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXCRJN", CommandExtensionEntity.CreateJobNumberProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      // Last-change audit group, mapped the same way as the creation group but with the LC infix.
      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCDT", CommandExtensionEntity.LastChangeDateProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCTM", CommandExtensionEntity.LastChangeTimeProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCUS", CommandExtensionEntity.LastChangeUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCSU", CommandExtensionEntity.LastChangeSystemUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCJB", CommandExtensionEntity.LastChangeJobProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXLCJN", CommandExtensionEntity.LastChangeJobNumberProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      // The active flag column comes first, followed by its six audit columns with the AC infix.
      sourceRefer = new AB_DataSourcePropertyReference("FWCXACFL", CommandExtensionEntity.ActiveFlagProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACDT", CommandExtensionEntity.ActiveChangeDateProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACTM", CommandExtensionEntity.ActiveChangeTimeProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACUS", CommandExtensionEntity.ActiveChangeUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACSU", CommandExtensionEntity.ActiveChangeSystemUserProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACJB", CommandExtensionEntity.ActiveChangeJobProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

      sourceRefer = new AB_DataSourcePropertyReference("FWCXACJN", CommandExtensionEntity.ActiveChangeJobNumberProperty, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
      DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);


      // The caller receives the dictionary itself; this code keeps no other reference to it.
      return DataSourcePropertyReferences;
      }
   }
   #endregion
   #endregion
}
