/*
 * Maps a remark entity onto the FWRK table by building a dictionary of column-to-property
 * references. RemarkMaps derives from AB_DataMaps and overrides two loaders: one returns an empty
 * relationship dictionary, and the other sets the primary table and then builds 19 field
 * references in a fixed sequence. Each reference pairs a column name with a RemarkEntity property
 * descriptor, a field type of INT or CHAR, a one-item list holding "*ALL", the primary table name
 * and the qualifier passed in. The field loader writes ap_PrimaryTable on the instance, so that
 * property holds "FWRK" after it runs.
 */
using System.Collections.Generic;
using NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.RemarkDataMaps
{
    /// <summary>
    /// Declares no fields of its own; the state it touches, such as ap_PrimaryTable, belongs to
    /// AB_DataMaps.
    /// </summary>
    public class RemarkMaps : AB_DataMaps
    {
        public RemarkMaps() : base() { }

        /// <summary>
        /// Passes Qualifier to the base constructor unchanged, while the parameterless overload
        /// above passes nothing.
        /// </summary>
        public RemarkMaps(string Qualifier) : base(Qualifier) { }
        /// <summary>
        /// Returns a new, empty dictionary on every call, so the remark map declares no
        /// relationships to other maps.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, and hands Qualifier unchanged to every reference
        /// rather than keeping it on this instance.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> lc_FL = new Dictionary<string, AB_DataSourcePropertyReference>();

            //Sect C: Load the DbFieldMaps
            this.ap_PrimaryTable = "FWRK";
            // ap_PrimaryTable must be assigned before this point because each reference
            // constructor is given its current value; moving the assignment lower would pass
            // whatever table name the property held before.
            AB_DataSourcePropertyReference lc_FRef = new AB_DataSourcePropertyReference("FWRKID", RemarkEntity.RemarkIDProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // Entries are keyed by the reference's ap_DbName, so two references reporting the same
            // name would make Dictionary.Add throw ArgumentException and stop the load partway.
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKFLNM", RemarkEntity.FileObjectNameProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKFLKY", RemarkEntity.FileObjectKeyProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKRTID", RemarkEntity.RemarkTypeIDProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKSBJ", RemarkEntity.SubjectProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKSBJC", RemarkEntity.SubjectUCProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKBONM", RemarkEntity.BusinessObjectNameProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            // The create and last-change date and time columns are typed INT, while the user,
            // system user, job and job number columns are CHAR.
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRDT", RemarkEntity.CreateDateProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRTM", RemarkEntity.CreateTimeProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRUS", RemarkEntity.CreateUserProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRSU", RemarkEntity.CreateSystemUserProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRJB", RemarkEntity.CreateJobProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKCRJN", RemarkEntity.CreateJobNumberProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCDT", RemarkEntity.LastChangeDateProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCTM", RemarkEntity.LastChangeTimeProperty, AB_EntityFieldType.INT, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCUS", RemarkEntity.LastChangeUserProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCSU", RemarkEntity.LastChangeSystemUserProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCJB", RemarkEntity.LastChangeJobProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);
            // This is the last of the 19 references, and every one of them gets the same "*ALL"
            // list, table name and qualifier.
            lc_FRef = new AB_DataSourcePropertyReference("FWRKLCJN", RemarkEntity.LastChangeJobNumberProperty, AB_EntityFieldType.CHAR, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            lc_FL.Add(lc_FRef.ap_DbName, lc_FRef);

            // Returns the 19 entries in a new dictionary, so a caller that changes it does not
            // affect the result of later calls.
            return lc_FL;

        }
    }
}
