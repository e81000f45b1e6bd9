/*
 * Builds the field map that ties columns of the FWRK table to properties of RemarkEntity, for use
 * through the AB_DataMaps base. am_LoadFieldMaps first sets ap_PrimaryTable. It then creates one
 * AB_DataSourcePropertyReference per column, passing that table name, an entity field type, the
 * same "*ALL" list and the caller's Qualifier, and stores each in a dictionary keyed by the
 * reference's ap_DbName. am_LoadRelationshipMaps returns an empty dictionary, so no relationships
 * to other tables are declared. The only instance state written is ap_PrimaryTable, which every
 * reference reads as it is built.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.RemarkDataMaps
{
    public class RemarkMaps : AB_DataMaps
    {
        /// <summary>
        /// Builds the map with no Qualifier at construction; am_LoadFieldMaps still receives one as
        /// an argument and passes it to every reference.
        /// </summary>
        public RemarkMaps()
        {

        }
        /// <summary>
        /// Hands Qualifier to the AB_DataMaps constructor; nothing else is stored here.
        /// </summary>
        public RemarkMaps(string Qualifier) : base(Qualifier)
        {
           
        }



        //Do not Include Any void methods or call void methods
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {

            // A new empty dictionary is made on each call, so two loads never share one instance.
            Dictionary<string, AB_RelationshipMap> dti_RelationshipMaps =
               new Dictionary<string, AB_RelationshipMap>();

            // Returned with no entries: the remark record is mapped as a single table with no
            // declared relationships.
            return dti_RelationshipMaps;
        }

        //Do Not Include Any void methods
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {

            // Keyed by each reference's ap_DbName; Dictionary.Add throws ArgumentException if two
            // references report the same name, which ends the load before the return.
            Dictionary<string, AB_DataSourcePropertyReference> dti_FieldDbNameFieldMaps =
                new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must be set before the first reference is built, because every constructor call
            // below reads ap_PrimaryTable; moved lower, the earlier references would get the
            // previous value. The assignment also stays on the instance after the call.
            this.ap_PrimaryTable = "FWRK";

            // The remark ID is mapped as an integer field. DBName_RefA is reused for each column;
            // reassigning it does not touch entries already added, since the dictionary holds each
            // object.
            AB_DataSourcePropertyReference DBName_RefA =
                new AB_DataSourcePropertyReference("FWRKID",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.RemarkIDProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable,Qualifier);

            // Each reference is added right after it is built; dropping an Add leaves that column
            // out of the map even though its reference was created.
            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // File object name and key are both mapped as string fields.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKFLNM",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.FileObjectNameProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKFLKY",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.FileObjectKeyProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);


            // Remark type ID is the second integer field after the remark ID.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKRTID",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.RemarkTypeIDProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // Subject is mapped twice, FWRKSBJ to SubjectProperty and FWRKSBJC to
            // SubjectUCProperty, each as its own string column.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKSBJ",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.SubjectProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKSBJC",
                               NORSAVAN.RemarkDataEntity.RemarkEntity.SubjectUCProperty,
                               AB_EntityFieldType.LC_StringField,
                               new List<string> { "*ALL" },
                               this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // Business object name is a string field, the last of the non-audit columns.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKBONM",
                               NORSAVAN.RemarkDataEntity.RemarkEntity.BusinessObjectNameProperty,
                               AB_EntityFieldType.LC_StringField,
                               new List<string> { "*ALL" },
                               this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // Creation date and time are typed as LC_IntergerField rather than a date or time
            // type.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRDT",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateDateProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRTM",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateTimeProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // The create audit group continues with user, system user, job and job number, all
            // string fields.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRUS",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateUserProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRSU",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateSystemUserProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);


            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRJB",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateJobProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKCRJN",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.CreateJobNumberProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            // The last-change group mirrors the create group: date and time as integer fields,
            // then user, system user, job and job number as strings.
            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCDT",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeDateProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCTM",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeTimeProperty,
                                AB_EntityFieldType.LC_IntergerField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCUS",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeUserProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCSU",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeSystemUserProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCJB",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeJobProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);

            DBName_RefA = new AB_DataSourcePropertyReference("FWRKLCJN",
                                NORSAVAN.RemarkDataEntity.RemarkEntity.LastChangeJobNumberProperty,
                                AB_EntityFieldType.LC_StringField,
                                new List<string> { "*ALL" },
                                this.ap_PrimaryTable, Qualifier);

            dti_FieldDbNameFieldMaps.Add(DBName_RefA.ap_DbName, DBName_RefA);





            // A completed call always returns 19 entries, one per reference, since a duplicate
            // ap_DbName would have thrown first.
            return dti_FieldDbNameFieldMaps;
        }
    }
}
