using System;
using System.Collections.Generic;

namespace NORSAVAN.NetAssemblyExtDataMaps {
    
    #region Using Directives
    
    using NORSAVAN.NetAssemblyExtDataEntity;
    using OBMERA.Core.NORSAVAN.Base;

    #endregion

    public class NetAssemblyExtMaps : AB_DataMaps{
        
        #region  Defined Constructors 

        public NetAssemblyExtMaps() { }

        public NetAssemblyExtMaps(string Qualifier) : base(Qualifier) { }

        #endregion

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps(){

            Dictionary<string, AB_RelationshipMap> am_DocTypeRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return am_DocTypeRelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier) {

            Dictionary<string, AB_DataSourcePropertyReference> am_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Body Definition
            ap_PrimaryTable = "FWAS";

            // Reference ID - This is the unique Reference ID for this Assembly Record
            AB_DataSourcePropertyReference am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASRFID", NetAssemblyExtEntity.ReferenceIDProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Reference Type - This is the Reference Type for this Assembly Record
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASRFTYP", NetAssemblyExtEntity.ReferenceTypeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Assembly Short Name - This is the Short Name for the Dll Assembly
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASNM", NetAssemblyExtEntity.AssemblyNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Assembly Version - This is the Version Number for the Dll Assembly 
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASVSN", NetAssemblyExtEntity.AssemblyVersionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);
            
            // Assembly Namespace
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASNMSPC", NetAssemblyExtEntity.NamespaceProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);
            
            // Assembly Public Key Token
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASPKTN", NetAssemblyExtEntity.PublicKeyTokenProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Assembly Culture
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCLTR", NetAssemblyExtEntity.CultureProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create Date - Date the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRDT", NetAssemblyExtEntity.CreateDateProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create Job - Job the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRJB", NetAssemblyExtEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() {"*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create Job Number - Job Number the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRJN", NetAssemblyExtEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create System User - System User the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRSU", NetAssemblyExtEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create Time - Time the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRTM", NetAssemblyExtEntity.CreateTimeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Create User - User the information was created
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASCRUS", NetAssemblyExtEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Change Date - Date the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCDT", NetAssemblyExtEntity.LastChangedDateProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Changed Job - Job the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCJB", NetAssemblyExtEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Changed Job Number - Job Number the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCJN", NetAssemblyExtEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Changed System User - System User the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCSU", NetAssemblyExtEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Changed Time - Time the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCTM", NetAssemblyExtEntity.LastChangedTimeProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            // Last Change User - User the information was changed
            am_TestFieldMap1 = new AB_DataSourcePropertyReference("FWASLCUS", NetAssemblyExtEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            am_FieldMaps.Add(am_TestFieldMap1.ap_DbName, am_TestFieldMap1);

            return am_FieldMaps;
        }
    }
}
