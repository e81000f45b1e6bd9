/*
 * Builds the mapping between the FWFL table's columns and the properties of
 * AB_FoldersFavoritesEntity by overriding two loader methods of AB_DataMaps. am_LoadFieldMaps
 * first sets the inherited ap_PrimaryTable to "FWFL". It then creates one
 * AB_DataSourcePropertyReference per column, each carrying a field type, that table name and the
 * caller's qualifier, and stores each one under its ap_DbName. am_LoadRelationshipMaps contributes
 * no relationships. Both methods build a new dictionary on every call, so nothing is shared
 * between calls.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.FoldersDataMaps
{
    /// <summary>
    /// Holds no fields of its own; all state it touches, such as ap_PrimaryTable, is inherited from
    /// AB_DataMaps.
    /// </summary>
    public class FoldersMaps : AB_DataMaps
    {
        #region Constructors

        /// <summary>
        /// Does no setup of its own, so an instance built this way relies on the base class
        /// defaults.
        /// </summary>
        public FoldersMaps()
        {
            
        }

        /// <summary>
        /// Hands the qualifier to the base constructor only; am_LoadFieldMaps takes its own
        /// Qualifier argument rather than reading this one.
        /// </summary>
        public FoldersMaps(string Qualifier)
            : base(Qualifier)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Always returns an empty dictionary, so any caller that walks the relationship maps for
        /// this table finds no entries.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new dictionary is created on each call, so a caller that adds to the result does
            // not affect later calls.
            var RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            
            return RelationshipMaps;
        }
        /// <summary>
        /// Loads the FWFL Data Maps 
        /// </summary>
        /// <returns>Dictionary object containing the fields maps container all of the
        /// fields properties</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keys are the references' ap_DbName values; Dictionary.Add throws ArgumentException
            // if two references report the same name, so each new column needs a distinct name.
            var FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must be set before the first reference is built, because every constructor call
            // below reads ap_PrimaryTable. As a side effect, calling this method also changes the
            // table name on the instance.
            ap_PrimaryTable = "FWFL";

            // Each reference gets its own new single-item "*ALL" list, so changing one entry's
            // list does not alter the others.
            var Prop = new AB_DataSourcePropertyReference("FWFLID", AB_FoldersFavoritesEntity.FolderIDProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Each Add follows the constructor call that reassigns Prop, so the object stored is
            // always the one just built.
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // FWFLNM and FWFLNMUC map to FolderNameProperty and FolderNameUppercaseProperty, two
            // separate string properties.
            Prop = new AB_DataSourcePropertyReference("FWFLNM", AB_FoldersFavoritesEntity.FolderNameProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLNMUC", AB_FoldersFavoritesEntity.FolderNameUppercaseProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // Mapped as Integer, like FWFLID, so parent and folder identifiers share one type.
            Prop = new AB_DataSourcePropertyReference("FWFLPID", AB_FoldersFavoritesEntity.ParentFolderIDProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLTP", AB_FoldersFavoritesEntity.FolderTypeProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLUS", AB_FoldersFavoritesEntity.UserNameProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // System, application and module numbers are the three Integer columns in this run;
            // the name, key, title, controller and detail-type columns that follow are String.
            Prop = new AB_DataSourcePropertyReference("FWFLSYNO", AB_FoldersFavoritesEntity.SystemNumberProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLAPNO", AB_FoldersFavoritesEntity.ApplicationNumberProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLMDNO", AB_FoldersFavoritesEntity.ModuleNumberProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLFLNM", AB_FoldersFavoritesEntity.FileObjectNameProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLFLKY", AB_FoldersFavoritesEntity.FileObjectKeyProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLTTL", AB_FoldersFavoritesEntity.TitleProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLCTRL", AB_FoldersFavoritesEntity.ControllerNameProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLDTLTP", AB_FoldersFavoritesEntity.DetailTypeProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // Creation date and time are two separate Integer columns instead of one date-time
            // value.
            Prop = new AB_DataSourcePropertyReference("FWFLCRDT", AB_FoldersFavoritesEntity.CreateDateProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLCRTM", AB_FoldersFavoritesEntity.CreateTimeProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLCRUS", AB_FoldersFavoritesEntity.CreateUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // Creation user, system user, job and job number are all mapped as String.
            Prop = new AB_DataSourcePropertyReference("FWFLCRSU", AB_FoldersFavoritesEntity.CreateSystemUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLCRJB", AB_FoldersFavoritesEntity.CreateJobProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLCRJN", AB_FoldersFavoritesEntity.CreateJobNumberProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            // The last-change group of six columns mirrors the creation group in order and types:
            // date and time are Integer, and user, system user, job and job number are String.
            Prop = new AB_DataSourcePropertyReference("FWFLLCDT", AB_FoldersFavoritesEntity.LastChangeDateProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLLCTM", AB_FoldersFavoritesEntity.LastChangeTimeProperty, AB_EntityFieldType.Integer,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLLCUS", AB_FoldersFavoritesEntity.LastChangeUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLLCSU", AB_FoldersFavoritesEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLLCJB", AB_FoldersFavoritesEntity.LastChangeJobProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);
            Prop = new AB_DataSourcePropertyReference("FWFLLCJN", AB_FoldersFavoritesEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String,
                new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            FieldMaps.Add(Prop.ap_DbName, Prop);

            // The result has 26 entries: 9 Integer columns and 17 String columns, all tied to the
            // FWFL table and the given qualifier.
            return FieldMaps;
        }
        #endregion
    }
}
