/*
 * Maps each column of the note table FWRN to a RemarkNotesEntity property, one row per stored line
 * of a remark's notes, and declares no relationship maps. am_LoadFieldMaps builds the dictionary
 * afresh on each call, keyed by column name. It sets ap_PrimaryTable to FWRN before building any
 * reference. The table name matches the "FWRN" view that RemarkDALForSQL passes when it selects
 * notes.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.RemarkNotesDataMaps
{
    public class RemarkNotesMaps : AB_DataMaps
    {
        /// <summary>
        /// No qualifier is passed to the base.
        /// </summary>
        public RemarkNotesMaps()
        {   }

        public RemarkNotesMaps(string Qualifier)
            : base(Qualifier)
        {   }

        /// <summary>
        /// Empty, so a note row's tie back to its remark rests only on the RemarkID column, which
        /// RemarkDALForSQL fills and filters by itself.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> tl_Relationships = new Dictionary<string, AB_RelationshipMap>();

            return tl_Relationships;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so the 16 column names
            // added here must stay distinct.
            Dictionary<string, AB_DataSourcePropertyReference> tl_References =
                new Dictionary<string, AB_DataSourcePropertyReference>();
            AB_DataSourcePropertyReference tl_Reference;

            // Assigned before the first reference is built, since every reference is given
            // ap_PrimaryTable.
            ap_PrimaryTable = @"FWRN";
            // These references use the constructor overload without an AB_EntityFieldType
            // argument, unlike RemarkMaps. This first column holds the parent remark's RemarkID,
            // the only value RemarkDALForSQL uses to select and delete notes.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNRKID",
                    RemarkNotesDataEntity.RemarkNotesEntity.RemarkIDProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // Line and row numbers are filled from RemarkLine.LineNumber and LineSequenceNumber on
            // insert and read back into them on select. Both must be non-null when read.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLNNO",
                    RemarkNotesDataEntity.RemarkNotesEntity.NoteLineNumberProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNRWNO",
                    RemarkNotesDataEntity.RemarkNotesEntity.NoteRowNumberProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // Holds the text of one line; RemarkNotesHandler joins these into RemarkNotesRaw on
            // read.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNNT",
                    RemarkNotesDataEntity.RemarkNotesEntity.NotesProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // The audit columns use the same suffixes as the create and last-change columns of
            // FWRK.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRDT",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateDateProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRTM",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateTimeProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRUS",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateUserProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRSU",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateSystemUserProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRJB",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateJobProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNCRJN",
                    RemarkNotesDataEntity.RemarkNotesEntity.CreateJobNumberProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            // The last-change group, in the same order as the create group above.
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCDT",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeDateProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCTM",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeTimeProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCUS",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeUserProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCSU",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeSystemUserProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCJB",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeJobProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);
            tl_Reference = new AB_DataSourcePropertyReference(@"FWRNLCJN",
                    RemarkNotesDataEntity.RemarkNotesEntity.LastChangeJobNumberProperty,
                    new List<string>() { @"*ALL" }, ap_PrimaryTable, Qualifier);
            tl_References.Add(tl_Reference.ap_DbName, tl_Reference);

            // Holds 16 references, one per FWRN column.
            return tl_References;
        }
    }
}
