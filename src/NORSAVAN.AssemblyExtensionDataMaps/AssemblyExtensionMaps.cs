/*
 * Supplies the data-layer mapping for assembly extension records: it names FWAS as the primary
 * table and pairs each of its columns with a property of AB_AssemblyExtensionEntity.
 * am_LoadFieldMaps sets the primary table on the instance and then builds the column maps against
 * that table and the given qualifier. am_LoadRelationshipMaps reports no relationships.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;
using System.Dynamic;

namespace NORSAVAN.AssemblyExtensionDataMaps
{
    public class AssemblyExtensionMaps : AB_DataMaps
    {
        #region constructors
        public AssemblyExtensionMaps()
        {
        }
        /// <summary>
        /// Hands the qualifier to the base class unchanged.
        /// </summary>
        public AssemblyExtensionMaps(string qualifier)
            : base(qualifier)
        {
        }
        #endregion constructors
        #region Methods
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A fresh empty dictionary is built on every call, so callers get no relationship maps
            // and changing the result does not affect later calls.
            Dictionary<string, AB_RelationshipMap> returnMaps = new Dictionary<string, AB_RelationshipMap>();
            return returnMaps;
        }


        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This assignment must come before the dictionary is built, because the dictionary is
            // created from ap_PrimaryTable. As a side effect, the instance's primary table is set
            // only once this method has run.
            this.ap_PrimaryTable = "FWAS";
            AB_DataMapsDictionary dataMaps = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            dataMaps.am_AddDataMap("FWASRFID", AB_AssemblyExtensionEntity.ReferenceIDProperty);
            dataMaps.am_AddDataMap("FWASRFTYP", AB_AssemblyExtensionEntity.ReferenceTypeProperty);
            dataMaps.am_AddDataMap("FWASTAG", AB_AssemblyExtensionEntity.AssemblyTagProperty);
            dataMaps.am_AddDataMap("FWASNM", AB_AssemblyExtensionEntity.AssemblyNameProperty);
            dataMaps.am_AddDataMap("FWASVSN", AB_AssemblyExtensionEntity.AssemblyVersionProperty);
            dataMaps.am_AddDataMap("FWASNMSPC", AB_AssemblyExtensionEntity.NamespaceProperty);
            dataMaps.am_AddDataMap("FWASPKTN", AB_AssemblyExtensionEntity.PublicKeyTokenProperty);
            dataMaps.am_AddDataMap("FWASCLTR", AB_AssemblyExtensionEntity.CultureProperty);
            // Only the two date columns, this one and FWASLCDT, pass an explicit Decimal field
            // type; every other column uses am_AddDataMap's default.
            dataMaps.am_AddDataMap("FWASCRDT", AB_AssemblyExtensionEntity.CreateDateProperty, databaseFieldType: AB_EntityFieldType.Decimal);
            dataMaps.am_AddDataMap("FWASCRJB", AB_AssemblyExtensionEntity.CreateJobProperty);
            dataMaps.am_AddDataMap("FWASCRJN", AB_AssemblyExtensionEntity.CreateJobNumberProperty);
            dataMaps.am_AddDataMap("FWASCRSU", AB_AssemblyExtensionEntity.CreateSystemUserProperty);
            dataMaps.am_AddDataMap("FWASCRTM", AB_AssemblyExtensionEntity.CreateTimeProperty);
            dataMaps.am_AddDataMap("FWASCRUS", AB_AssemblyExtensionEntity.CreateUserProperty);
            dataMaps.am_AddDataMap("FWASLCDT", AB_AssemblyExtensionEntity.LastChangedDateProperty, databaseFieldType: AB_EntityFieldType.Decimal);
            dataMaps.am_AddDataMap("FWASLCJB", AB_AssemblyExtensionEntity.LastChangedJobProperty);
            dataMaps.am_AddDataMap("FWASLCJN", AB_AssemblyExtensionEntity.LastChnagedJobNumberProperty);
            dataMaps.am_AddDataMap("FWASLCSU", AB_AssemblyExtensionEntity.LastChangedSystemUserProperty);
            dataMaps.am_AddDataMap("FWASLCTM", AB_AssemblyExtensionEntity.LastChangedTimeProperty);
            dataMaps.am_AddDataMap("FWASLCUS", AB_AssemblyExtensionEntity.LastChangedUserProperty);

            // Turns the collected column-to-property pairs into the dictionary this override must
            // return.
            return dataMaps.am_ToDictionary();

        }

        #endregion  

    }
}
