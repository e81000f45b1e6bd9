/*
 * Builds the field map that ties columns of the FWSN table to StandardRemarkNotesEntity
 * properties, for use through the AB_DataMaps base. am_LoadFieldMaps sets ap_PrimaryTable first,
 * then creates one AB_DataSourcePropertyReference per column with the table name, the "*ALL" list
 * and the caller's Qualifier, and adds each to a dictionary keyed by its ap_DbName. No entity
 * field type is passed; these references use the constructor overload without one.
 * am_LoadRelationshipMaps returns an empty dictionary.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.StandardRemarkNotesDataMaps
{
    public class StandardRemarkNotesMaps : AB_DataMaps
    {
        /// <summary>
        /// Builds the map with no Qualifier at construction; the Qualifier given to
        /// am_LoadFieldMaps is the one each reference receives.
        /// </summary>
        public StandardRemarkNotesMaps()
        {

        }
        /// <summary>
        /// Hands Qualifier to the AB_DataMaps constructor and stores nothing here.
        /// </summary>
        public StandardRemarkNotesMaps(string Qualifier) : base(Qualifier)
        {
           
        }



        //Do not Include Any void methods or call void methods
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {

            // A fresh empty dictionary on each call; no relationships are declared for the notes
            // table.
            Dictionary<string, AB_RelationshipMap> dti_RelationshipMaps =
               new Dictionary<string, AB_RelationshipMap>();

            return dti_RelationshipMaps;
        }

        //Do Not Include Any void methods
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {

            // A duplicate ap_DbName makes Dictionary.Add throw ArgumentException and ends the load
            // before the return.
            Dictionary<string, AB_DataSourcePropertyReference> dti_FieldDbNameFieldMaps =
                new Dictionary<string, AB_DataSourcePropertyReference>();

            // Set before any reference is built, because each constructor call below reads
            // ap_PrimaryTable; the value also stays on the instance after the call.
            this.ap_PrimaryTable = "FWSN";

            // The note's remark ID comes first, through the notes entity's own RemarkIDProperty.
            // With no AB_EntityFieldType argument, the reference gets whatever type handling its
            // shorter constructor applies.
            AB_DataSourcePropertyReference DBName_RefA =
                new AB_DataSourcePropertyReference("FWSNSKID",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.RemarkIDProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable,Qualifier);

            // Added right after building; DBName_RefA is then reused, which does not touch the
            // stored entry.
            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // Line number and row number are separate columns, FWSNLNNO and FWSNRWNO, mapped to
            // separate properties.
            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLNNO",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.NoteLineNumberProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNRWNO",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.NoteRowNumberProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);
            // FWSNNT is the column bound to NotesProperty.
            DBName_RefA = new AB_DataSourcePropertyReference("FWSNNT",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.NotesProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // The create audit columns follow in order: date, time, user, system user, job and job
            // number.
            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRDT",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateDateProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRTM",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateTimeProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRUS",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateUserProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRSU",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateSystemUserProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRJB",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateJobProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNCRJN",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.CreateJobNumberProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // The last-change columns repeat the create group's six fields in the same order, one
            // reference each.
            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCDT",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeDateProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCTM",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeTimeProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCUS",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeUserProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCSU",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeSystemUserProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCJB",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeJobProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWSNLCJN",
                                NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity.LastChangeJobNumberProperty,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);





            // A completed call always returns 16 entries, one per reference.
            return dti_FieldDbNameFieldMaps;
        }
    }
}
