/*
 * Maps each column of the remark table FWRK to a RemarkEntity property for the data-access
 * framework, and declares no relationship maps. am_LoadFieldMaps builds a new dictionary on every
 * call, keyed by column name. The same call sets ap_PrimaryTable, which every reference then
 * carries. RemarkDALForSQL creates one instance with the parameterless constructor and merges it
 * into its shared map container.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;

namespace NORSAVAN.RemarkDataMaps
{
    public class RemarkMaps : AB_DataMaps
    {
        /// <summary>
        /// The form RemarkDALForSQL uses; no qualifier is passed to the base.
        /// </summary>
        public RemarkMaps()
        {   }

        /// <summary>
        /// This qualifier goes to the base constructor, while am_LoadFieldMaps takes its own
        /// Qualifier argument and passes that one to every reference.
        /// </summary>
        public RemarkMaps(string Qualifier)
            : base(Qualifier)
        {   }

        /// <summary>
        /// Returns an empty dictionary, so remarks carry no mapped relationships. Note rows are
        /// tied to a remark by hand in RemarkDALForSQL instead.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> tl_Relationships = new Dictionary<string, AB_RelationshipMap>();

            return tl_Relationships;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws ArgumentException on a
            // repeated key, so every column name added in this method must be unique.
            Dictionary<string, AB_DataSourcePropertyReference> tl_References =
                new Dictionary<string, AB_DataSourcePropertyReference>();
            AB_DataSourcePropertyReference tl_Reference;

            // Assigned inside the load rather than in a constructor, and before the first
            // reference is built, because every reference receives ap_PrimaryTable.
            ap_PrimaryTable = @"FWRK";
            // RemarkID is value-typed. Note rows store the same value in FWRNRKID, and
            // RemarkDALForSQL uses it to find, insert and delete a remark's notes.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKID",
                    RemarkDataEntity.RemarkEntity.RemarkIDProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // Each reference gets its own new one-entry list with the same "*ALL" value, the same
            // for every column in both map classes.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKFLNM",
                    RemarkDataEntity.RemarkEntity.FileObjectNameProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKFLKY",
                    RemarkDataEntity.RemarkEntity.FileObjectKeyProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // Value-typed, unlike the string columns on either side of it.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKRTID",
                    RemarkDataEntity.RemarkEntity.RemarkTypeIDProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKSBJ",
                    RemarkDataEntity.RemarkEntity.SubjectProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // FWRKSBJ and FWRKSBJC are separate columns bound to SubjectProperty and
            // SubjectUCProperty; this map does not derive one from the other.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKSBJC",
                    RemarkDataEntity.RemarkEntity.SubjectUCProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKBONM",
                    RemarkDataEntity.RemarkEntity.BusinessObjectNameProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // The create columns start here: date and time are value-typed, while user, system
            // user, job and job number are strings.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRDT",
                    RemarkDataEntity.RemarkEntity.CreateDateProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRTM",
                    RemarkDataEntity.RemarkEntity.CreateTimeProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRUS",
                    RemarkDataEntity.RemarkEntity.CreateUserProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRSU",
                    RemarkDataEntity.RemarkEntity.CreateSystemUserProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRJB",
                    RemarkDataEntity.RemarkEntity.CreateJobProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKCRJN",
                    RemarkDataEntity.RemarkEntity.CreateJobNumberProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // The last-change columns repeat the create group, with the same two value columns and
            // four string columns in the same order.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCDT",
                    RemarkDataEntity.RemarkEntity.LastChangeDateProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCTM",
                    RemarkDataEntity.RemarkEntity.LastChangeTimeProperty, AB_EntityFieldType.ValueType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCUS",
                    RemarkDataEntity.RemarkEntity.LastChangeUserProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCSU",
                    RemarkDataEntity.RemarkEntity.LastChangeSystemUserProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCJB",
                    RemarkDataEntity.RemarkEntity.LastChangeJobProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRKLCJN",
                    RemarkDataEntity.RemarkEntity.LastChangeJobNumberProperty, AB_EntityFieldType.StringType,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);

            // Holds 19 references, one per FWRK column above.
            return tl_References;
        }
    }
}
