/*
 * Describes how the hot list entity properties map to columns of the FWHL table for the data
 * access layer. The relationship loader returns an empty dictionary, so these maps declare no
 * related tables. The field loader first sets the primary table. It then builds one reference per
 * column, joining an entity property, an Integer or Char field type, a {"*ALL"} list, the table
 * and the caller's qualifier. It returns these references keyed by column name. The SQL access
 * class merges an instance of this class into its shared map container.
 */
namespace NORSAVAN.HotListDataMaps
{
    using System.Collections.Generic;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;


    public class HotListMaps : AB_DataMaps
    {
        #region  --- Variables ---

        #endregion

        #region  --- Constructor ---
        /// <summary>
        /// The SQL access class's static constructor uses this form.
        /// </summary>
        public HotListMaps() { }
        /// <summary>
        /// Hands the qualifier to the base constructor.
        /// </summary>
        public HotListMaps(string Qualifier) : base(Qualifier) { }
        #endregion

        #region  --- Public Methods ---
        /// <summary>
        /// Returns a new, empty dictionary on every call, so this map set defines no relationships
        /// to other tables.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var fvt_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            return fvt_RelationshipMaps;
        }

        /// <summary>
        /// The qualifier is copied unchanged into every reference built below, so all columns share
        /// it.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            var fvt_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Set before any reference is built because each constructor call below takes
            // ap_PrimaryTable as its table argument, so all twenty-two columns point at FWHL.
            this.ap_PrimaryTable = "FWHL";

            // The ID column is Integer; am_Insert in the SQL access class sorts on this property
            // to find the highest value and adds one to it.
            var fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLID",AB_HotListEntity.HotListIDProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            // Keyed by the column name taken from the reference; Dictionary.Add throws on a
            // repeated key, so listing a column twice would make the whole load fail.
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLUS",AB_HotListEntity.UserNameProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            // The system, application and module numbers are all Integer columns.
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLSYNO",AB_HotListEntity.SystemNumberProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLAPNO",AB_HotListEntity.ApplicationNumberProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLMDNO",AB_HotListEntity.ModuleNumberProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            // File object name and key, title, controller name and detail type are Char columns;
            // the FWHLV02 view in the SQL access class sorts on the file object name and then the
            // key.
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLFLNM",AB_HotListEntity.FileObjectNameProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLFLKY",AB_HotListEntity.FileObjectKeyProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLTTL",AB_HotListEntity.TitleProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCTRL",AB_HotListEntity.ControllerNameProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLDTLTP",AB_HotListEntity.DetailTypeProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            // Create date and create time are separate Integer columns rather than a date type,
            // and the FWHLV90 and FWHLV91 views sort on them date first, then time.
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRDT",AB_HotListEntity.CreateDateProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRTM",AB_HotListEntity.CreateTimeProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            // Create user, system user, job and job number are Char columns.
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRUS",AB_HotListEntity.CreateUserProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRSU",AB_HotListEntity.CreateSystemUserProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRJB",AB_HotListEntity.CreateJobProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLCRJN",AB_HotListEntity.CreateJobNumberProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            // The last-change group follows the create group's layout: Integer date and time, then
            // Char user, system user, job and job number.
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCDT",AB_HotListEntity.LastChangeDateProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCTM",AB_HotListEntity.LastChangeTimeProperty,AB_EntityFieldType.Integer,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCUS",AB_HotListEntity.LastChangeUserProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCSU",AB_HotListEntity.LastChangeSystemUserProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCJB",AB_HotListEntity.LastChangeJobProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);
            fvl_DataSourceMap = new AB_DataSourcePropertyReference("FWHLLCJN",AB_HotListEntity.LastChangeJobNumberProperty,AB_EntityFieldType.Char,new List<string>(){"*ALL"},this.ap_PrimaryTable,Qualifier);
            fvt_FieldMaps.Add(fvl_DataSourceMap.ap_DbName,fvl_DataSourceMap);


            // Only the field dictionary is returned; ap_PrimaryTable stays set on the instance
            // after the call.
            return fvt_FieldMaps;
        }

        #endregion
    }

}
