/*
 * Describes how ComponentEntity properties map onto columns of the FWCP table for the SQL base
 * layer. am_LoadFieldMaps records FWCP as the primary table, then builds one
 * AB_DataSourcePropertyReference per column and files it under its ap_DbName. Each reference gets
 * an entity property, an AB_EntityFieldType, the "*ALL" list, the primary table and the caller's
 * qualifier. am_LoadRelationshipMaps declares no relationships.
 */
namespace NORSAVAN.ComponentDataMaps
{
   using NORSAVAN.ComponentDataEntity;
   using OBMERA.Core.NORSAVAN.Base;
   using OBMERA.Core.NORSAVAN.DALBaseForSQL;
   using System.Collections.Generic;

   public class ComponentMaps : AB_DataMaps
   {
      #region Constructors
      /// <summary>
      /// Builds the maps with no qualifier; this is the form ComponentDALForSQL uses for its shared
      /// static instance.
      /// </summary>
      public ComponentMaps()
         : base()
      {
      }

      /// <summary>
      /// Passes the qualifier to AB_DataMaps. am_LoadFieldMaps takes its own Qualifier argument for
      /// the references.
      /// </summary>
      public ComponentMaps(string Qualifier)
         : base(Qualifier)
      {
      }
      #endregion
      #region Properties
      #region Methods

      /// <summary>
      /// Returns a new empty dictionary on each call, so these maps declare no relationships, and
      /// callers may add entries without affecting later calls.
      /// </summary>
      public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
      {
         Dictionary<string, AB_RelationshipMap> RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

         return RelationshipMaps;
      }

      /// <summary>
      /// Returns 23 references, built fresh on each call. Dictionary.Add throws ArgumentException
      /// on a repeated ap_DbName, so a new column must not reuse a name listed here.
      /// </summary>
      public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
      {
         Dictionary<string, AB_DataSourcePropertyReference> DataSourcePropertyReferences = new Dictionary<string, AB_DataSourcePropertyReference>();
         // Set before the first reference, because every constructor call below reads
         // this.ap_PrimaryTable. It also stays set on the maps object afterwards.
         this.ap_PrimaryTable = "FWCP";

         AB_DataSourcePropertyReference sourceRefer;
         // The field type follows the column suffix: ID is Numeric, every DT column is Date, every
         // TM column is Time, and all the rest are Character. So FWCPCRDT maps as Date and
         // FWCPCRTM maps as Time.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPID", ComponentEntity.ComponentIDProperty, AB_EntityFieldType.Numeric, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         // Reference name, name and description are all Character columns. Their entity properties
         // are also the sort keys of views FWCPV03, FWCPV01 and FWCPV02 in ComponentDALForSQL.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPRFNM", ComponentEntity.ComponentReferenceNameProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPNM", ComponentEntity.ComponentNameProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDS", ComponentEntity.DescriptionProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         // Creation audit group of six columns: user, date, time, job, job number and system user.
         // The last-change and delete groups repeat these suffixes in the same order.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRUS", ComponentEntity.CreateUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRDT", ComponentEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRTM", ComponentEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRJB", ComponentEntity.CreateJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         // Job numbers are mapped as Character, not Numeric, in all three audit groups.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRJN", ComponentEntity.CreateJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPCRSU", ComponentEntity.CreateSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         // Last-change audit group, typed the same way as the creation group.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCUS", ComponentEntity.LastChangeUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCDT", ComponentEntity.LastChangeDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCTM", ComponentEntity.LastChangeTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCJB", ComponentEntity.LastChangeJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCJN", ComponentEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPLCSU", ComponentEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         // The delete flag is Character and comes just before the six delete audit columns, which
         // use the DL infix.
         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLFL", ComponentEntity.DeleteFlagProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLUS", ComponentEntity.DeleteUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLDT", ComponentEntity.DeleteDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLTM", ComponentEntity.DeleteTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLJB", ComponentEntity.DeleteJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLJN", ComponentEntity.DeleteJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);

         sourceRefer = new AB_DataSourcePropertyReference("FWCPDLSU", ComponentEntity.DeleteSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
         DataSourcePropertyReferences.Add(sourceRefer.ap_DbName, sourceRefer);


         // The caller receives the dictionary itself; this code keeps no other reference to it.
         return DataSourcePropertyReferences;
      }
   }
   #endregion
   #endregion
}
