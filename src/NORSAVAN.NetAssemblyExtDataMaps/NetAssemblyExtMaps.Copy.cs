/*
 * Describes how NetAssemblyExtEntity properties map to columns of the primary table "FWAS"; the
 * data access layer merges these maps into its container. am_LoadFieldMaps sets the primary table,
 * builds one AB_DataSourcePropertyReference for each column, and keys each one by its ap_DbName.
 * am_LoadRelationshipMaps returns an empty dictionary, so no relationships are declared for this
 * entity. A Qualifier can be given to the constructor, which passes it to the base class, or to
 * am_LoadFieldMaps, which stores it in every reference.
 */
using System.Collections.Generic;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AcceleratorMaintenanceEntities;
using NORSAVAN.NetAssemblyExtDataEntity;

namespace NORSAVAN.NetAssemblyExtDataMaps
{
    /// <summary>
    /// Supplies the field maps and relationship maps that AB_DataMaps asks for through its two
    /// overridable load methods.
    /// </summary>
    public class NetAssemblyExtMaps : AB_DataMaps
    {

        public NetAssemblyExtMaps()
            : base()
        {

        }
        /// <summary>
        /// Passes Qualifier to the base class without changes; the parameterless constructor adds
        /// nothing beyond what the base does.
        /// </summary>
        public NetAssemblyExtMaps(string Qualifier)
            : base(Qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary stays empty: no relationship maps are added before it is returned.
            Dictionary<string, AB_RelationshipMap> NetAssemblyExtRM = new Dictionary<string, AB_RelationshipMap>();



            return NetAssemblyExtRM;

        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws ArgumentException on a
            // duplicate key, so no two references here may share a database name.
            Dictionary<string, AB_DataSourcePropertyReference> NetAssemblyExtFM = new Dictionary<string, AB_DataSourcePropertyReference>();

            // This must be set before any reference is built, because every reference is given
            // this.ap_PrimaryTable; if it were set later, the references would get the earlier
            // value.
            this.ap_PrimaryTable = "FWAS";

            // FWASRFID is the only column mapped as Number; every other column below is mapped as
            // Alpha, including the date and time columns.
            AB_DataSourcePropertyReference DSTPR = new AB_DataSourcePropertyReference("FWASRFID", NetAssemblyExtEntity.ReferenceIDProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            // Add stores the current object before DSTPR is given a new one, so each entry holds
            // its own reference.
            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);


            // The pattern repeats for each column: build a reference with the same "*ALL" list,
            // table and Qualifier, then add it under its ap_DbName.
            DSTPR = new AB_DataSourcePropertyReference("FWASRFTYP", NetAssemblyExtEntity.ReferenceTypeProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASNM", NetAssemblyExtEntity.AssemblyNameProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASVSN", NetAssemblyExtEntity.AssemblyVersionProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASNMSPC", NetAssemblyExtEntity.NamespaceProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASPKTN", NetAssemblyExtEntity.PublicKeyTokenProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCLTR", NetAssemblyExtEntity.CultureProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            // The create and last-changed columns (date, job, job number, system user, time and
            // user) are the sort keys that DAL views FWASV90 to FWASV93 order by, among others.
            DSTPR = new AB_DataSourcePropertyReference("FWASCRDT", NetAssemblyExtEntity.CreateDateProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCRJB", NetAssemblyExtEntity.CreateJobProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCRJN", NetAssemblyExtEntity.CreateJobNumberProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCRSU", NetAssemblyExtEntity.CreateSystemUserProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCRTM", NetAssemblyExtEntity.CreateTimeProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASCRUS", NetAssemblyExtEntity.CreateUserProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASLCDT", NetAssemblyExtEntity.LastChangedDateProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASLCJB", NetAssemblyExtEntity.LastChangedJobProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            // The property is referenced as LastChnagedJobNumberProperty; any rename has to match
            // the entity member of that exact name.
            DSTPR = new AB_DataSourcePropertyReference("FWASLCJN", NetAssemblyExtEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASLCSU", NetAssemblyExtEntity.LastChangedSystemUserProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASLCTM", NetAssemblyExtEntity.LastChangedTimeProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            DSTPR = new AB_DataSourcePropertyReference("FWASLCUS", NetAssemblyExtEntity.LastChangedUserProperty, AB_EntityFieldType.Alpha, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);

            NetAssemblyExtFM.Add(DSTPR.ap_DbName, DSTPR);
            // The returned dictionary holds 19 entries, one for each column mapped above.
            return NetAssemblyExtFM;
        }
    }
}
