/*
 * Describes how an attachment entity is stored in the table "FWAT" by pairing each entity property
 * with a database column name. am_LoadFieldMaps first sets the inherited ap_PrimaryTable and then
 * builds one AB_DataSourcePropertyReference per property, giving each the table, the caller's
 * Qualifier and the same "*ALL" list, and keys each by its ap_DbName. am_LoadRelationshipMaps
 * returns an empty dictionary, so this map gives no relationship entries and only field mappings
 * for the one table.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using IBM.Data.DB2.iSeries;

namespace NORSAVAN.AttachmentDataMaps
{
    /// <summary>
    /// Overrides the two loader methods of AB_DataMaps to supply attachment-specific field mappings
    /// and no relationships.
    /// </summary>
    public class AttachmentMaps : AB_DataMaps
    {
        public AttachmentMaps() { }
        /// <summary>
        /// Passes the qualifier to the base constructor; the parameterless constructor leaves it to
        /// the base default.
        /// </summary>
        public AttachmentMaps(string Qualifier) : base(Qualifier) { }

        // For simple one table entities.
        public override  Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new empty dictionary is made on each call, so callers always receive zero
            // relationship entries and can change the result without affecting later calls.
            Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            return am_LoadRelationshipMaps;
        }

        
        /// <summary>
        /// Each call builds a fresh dictionary of 24 references keyed by database name; the
        /// Qualifier argument, not any stored value, is the one given to every reference.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> am_FieldMapsTemp = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Assigning the shared ap_PrimaryTable must come before the constructions below,
            // because each reference receives the table name at construction; calling this method
            // also changes that field as a side effect.
            ap_PrimaryTable = "FWAT";
            AB_DataSourcePropertyReference propMap; 

            // Each reference ties a database name to an entity property and passes the same
            // single-item "*ALL" list, the primary table and the qualifier.
            propMap = new AB_DataSourcePropertyReference("FWATID", AB_AttachmentEntity.AttachmentIDProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // This ID column is the only reference flagged as an identity field; all the others
            // keep the default.
            propMap.ap_IsIdentityField = true;
            // Dictionary.Add throws ArgumentException if two references report the same ap_DbName,
            // so every database name in this method must stay distinct.
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATSYNO", AB_AttachmentEntity.SystemNumberProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);
            
            propMap = new AB_DataSourcePropertyReference("FWATAPNO", AB_AttachmentEntity.ApplicationNumberProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);
            
            propMap = new AB_DataSourcePropertyReference("FWATMDNO", AB_AttachmentEntity.ModuleNumberProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);
            
            propMap = new AB_DataSourcePropertyReference("FWATFLNM", AB_AttachmentEntity.FileObjectNameProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);
            
            propMap = new AB_DataSourcePropertyReference("FWATFLKY", AB_AttachmentEntity.FileObjectKeyProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);
            
            propMap = new AB_DataSourcePropertyReference("FWATTTL", AB_AttachmentEntity.TitleProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATDTLTP", AB_AttachmentEntity.DetailTypeProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATLSURL", AB_AttachmentEntity.LinkSourceURLProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATATTY", AB_AttachmentEntity.AttachmentTypeProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATATURL", AB_AttachmentEntity.AttachmentURLProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATATTTL", AB_AttachmentEntity.AttachmentTitleProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATATMT", AB_AttachmentEntity.AttachmentMediaTypeProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATATSZ", AB_AttachmentEntity.AttachmentSizeBytesProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            // FWATATCRDT and FWATCRDT are two separate columns, mapped to
            // AttachmentCreateDateProperty and CreateDateProperty respectively, so they are not
            // interchangeable.
            propMap = new AB_DataSourcePropertyReference("FWATATCRDT", AB_AttachmentEntity.AttachmentCreateDateProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATCRDT", AB_AttachmentEntity.CreateDateProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            // The create and last-change audit columns come in pairs of system user and user, each
            // mapped to its own property.
            propMap = new AB_DataSourcePropertyReference("FWATCRSU", AB_AttachmentEntity.CreateSystemUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATCRUS", AB_AttachmentEntity.CreateUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATLCDT", AB_AttachmentEntity.LastChangeDateProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATLCSU", AB_AttachmentEntity.LastChangeSystemUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FWATLCUS", AB_AttachmentEntity.LastChangeUserProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            // Unlike the FWAT-prefixed names above, these last three use plain names yet are still
            // bound to the same primary table and qualifier.
            propMap = new AB_DataSourcePropertyReference("RelativeFilePath", AB_AttachmentEntity.RelativeFilePathProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("FileName", AB_AttachmentEntity.FileNameProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            propMap = new AB_DataSourcePropertyReference("StorageRoot", AB_AttachmentEntity.StorageRootProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMapsTemp.Add(propMap.ap_DbName, propMap);

            // With all 24 names distinct the returned dictionary holds 24 entries, for example
            // looking up "FWATID" yields the identity reference for AttachmentIDProperty.
            return am_FieldMapsTemp;
        }
        
    }
}
