/*
 * Maps the spooled-file list entity onto table "FWSH" for the framework's data-map base class.
 * am_LoadFieldMaps first records "FWSH" as the primary table. It then builds 24 column-to-property
 * references, each tied to that table and the caller's Qualifier, and returns them keyed by
 * database name. am_LoadRelationshipMaps declares that the entity has no relationships. How and
 * when the base class calls these overrides is decided in AB_DataMaps, not here.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileListDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SpooledFileListDataMaps
{
    /// <summary>
    /// Holds no fields of its own; all state it touches, such as ap_PrimaryTable, lives in the
    /// AB_DataMaps base.
    /// </summary>
    public class SpooledFileListMaps : AB_DataMaps
    {

        #region Constructors
        /// <summary>
        /// Adds nothing beyond the base parameterless constructor, so any setup comes from
        /// AB_DataMaps.
        /// </summary>
        public SpooledFileListMaps() : base()
        {

        }
        /// <summary>
        /// Passes Qualifier straight to the base; this class does not store or check it.
        /// </summary>
        public SpooledFileListMaps(string Qualifier) : base(Qualifier)
        {
        }
        #endregion


        /// <summary>
        /// Builds a new, empty dictionary on each call, so callers always get a non-null result and
        /// can add to it without touching shared state.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new Dictionary<string, AB_RelationshipMap>();
        }


        /// <summary>
        /// Rebuilds the complete map on every call rather than caching it, so each caller gets its
        /// own dictionary with the Qualifier it passed.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keys are each reference's ap_DbName. Dictionary.Add throws ArgumentException if two
            // references give the same name, so every column added below must be distinct.
            Dictionary<string, AB_DataSourcePropertyReference> loFieldsMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must run before any reference is built, because each constructor call below
            // reads this.ap_PrimaryTable. Moving it later would hand the earlier references
            // whatever value the property held before.
            this.ap_PrimaryTable = "FWSH";

            // Every mapping repeats one pattern: column name, entity property, a one-item list
            // holding "*ALL", the primary table, and the Qualifier. To add a column, copy the
            // pattern and keep the column name unique.
            AB_DataSourcePropertyReference loALL = new AB_DataSourcePropertyReference("FWSHJBNM", SpooledFileListEntity.JobNameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // The variable loALL is reused for each new reference. This is safe because each
            // instance is stored in the dictionary before the variable is reassigned.
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHUSNM", SpooledFileListEntity.UserNameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHJBNO", SpooledFileListEntity.JobNumberProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSPNM", SpooledFileListEntity.SpooledfilenameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSPNO", SpooledFileListEntity.SpooledfilenumberProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSTS", SpooledFileListEntity.SpooledfilestatusProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            // The creation date and the creation time sit in separate columns mapped to separate
            // properties. Nothing in this method joins them into one value.
            loALL = new AB_DataSourcePropertyReference("FWSHCRDT", SpooledFileListEntity.DatefilewasopenedcreatedProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHCRTM", SpooledFileListEntity.TimefilewasopenedcreatedProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSCHD", SpooledFileListEntity.SpooledfilescheduleProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSYNM", SpooledFileListEntity.SpooledfilesystemnameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHUSSP", SpooledFileListEntity.UserspecificdataProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHFMTP", SpooledFileListEntity.FormTypeProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHOQNM", SpooledFileListEntity.OutputqueuenameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHOQLB", SpooledFileListEntity.OutputqueuelibrarynameProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHASPL", SpooledFileListEntity.AuxilarystoragepoolProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            // The size and its multiplier are mapped as two separate properties. Any arithmetic
            // that combines them is done outside this map.
            loALL = new AB_DataSourcePropertyReference("FWSHSIZE", SpooledFileListEntity.SizeofspooledfileProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHSZMP", SpooledFileListEntity.SpooledfilesizemultiplierProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHTPGS", SpooledFileListEntity.TotalpagesProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHCPLP", SpooledFileListEntity.CopieslefttoproduceProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHPRTY", SpooledFileListEntity.PriorityProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            // The reserved column is mapped like every other column, so it is read and written
            // through ReservedProperty too.
            loALL = new AB_DataSourcePropertyReference("FWSHRSVD", SpooledFileListEntity.ReservedProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHIPPJ", SpooledFileListEntity.InternetprintprotocoljobidentifierProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            loALL = new AB_DataSourcePropertyReference("FWSHPDTP", SpooledFileListEntity.PrinterDeviceTypeProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);

            // This is the last of the 24 mappings. A new mapping should go before the return so it
            // appears in the result.
            loALL = new AB_DataSourcePropertyReference("FWSHSAVF", SpooledFileListEntity.SaveFileProperty,
                                                                                      new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            loFieldsMaps.Add(loALL.ap_DbName, loALL);
            // Returns the dictionary the caller now owns. Its order of entries follows the Add
            // calls, but lookups should go by column name.
            return loFieldsMaps;
        }

    }
}
