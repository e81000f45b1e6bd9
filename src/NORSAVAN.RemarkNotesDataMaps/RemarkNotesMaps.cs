/*
 * Maps RemarkNotesEntity properties to columns of one database table for the framework's data
 * layer. No relationship maps are declared. am_LoadFieldMaps sets the primary table, then builds
 * one AB_DataSourcePropertyReference per entity property. Each reference gets the same kind of
 * one-item list, the primary table and the caller's qualifier, and is stored under its ap_DbName.
 */
using NORSAVAN.RemarkNotesDataEntity;

using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.RemarkNotesDataMaps
{
    /// <summary>
    /// Both constructors pass straight to AB_DataMaps. Only the second hands a qualifier to the
    /// base, while am_LoadFieldMaps takes its own Qualifier argument and passes that one to every
    /// column reference.
    /// </summary>
    public class RemarkNotesMaps : AB_DataMaps {

        /// <summary>
        /// Default constructor 
        /// </summary>
        public RemarkNotesMaps()
        {
        }

        /// <summary>
        /// Constructor when a data source name is provided
        /// </summary>
        /// <param name="Qualifier">The data source name</param>
        public RemarkNotesMaps(string Qualifier):
        base(Qualifier){
        }

        /// <summary>
        /// Return the tables that relationships are used in to create joins to tables used in the mapping of data
        /// </summary>
        /// <returns>A dictionary of the key relationship for the maps.</returns>
            public override System.Collections.Generic.Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps(){

                // Returning an empty, non-null dictionary declares no relationships, so every
                // field mapped below comes from the primary table alone.
                System.Collections.Generic.Dictionary<string, AB_RelationshipMap> RM = new System.Collections.Generic.Dictionary<string, AB_RelationshipMap>();
                return RM;
            }

            /// <summary>
            /// Return the fields that are mapped between the database and the entity
            /// </summary>
            /// <param name="Qualifier">Data source</param>
            /// <returns>A dictionary of field maps</returns>
            public override System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier){

                // A new dictionary is built on every call, so two callers never share or change
                // each other's maps.
                System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> FM = new System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>();
        
            // This must come before the references are built, because each constructor call below
            // reads this.ap_PrimaryTable. Every call to this method also resets the table on the
            // instance.
            base.ap_PrimaryTable = "FWRN"; 

                // Each reference ties a column name to an entity property, along with a one-item
                // list, the table and the qualifier. The list is a new instance each time, so no
                // two references share one list.
                AB_DataSourcePropertyReference DspRef = new AB_DataSourcePropertyReference(
                    "FWRNRKID",
                    RemarkNotesEntity.RemarkIDProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                // Dictionary.Add throws ArgumentException on a duplicate key. If two references
                // ever report the same ap_DbName, the method fails and returns no maps at all.
                FM.Add(DspRef.ap_DbName, DspRef);



                // Line and row number, together with RemarkID above, are the three fields that
                // both the search panel and the detail view's main tab show as numeric up-down
                // controls.
                AB_DataSourcePropertyReference DspRef1 = new AB_DataSourcePropertyReference(
                    "FWRNLNNO",
                    RemarkNotesEntity.NoteLineNumberProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef1.ap_DbName, DspRef1);



                AB_DataSourcePropertyReference DspRef2 = new AB_DataSourcePropertyReference(
                    "FWRNRWNO",
                    RemarkNotesEntity.NoteRowNumberProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef2.ap_DbName, DspRef2);



                // The notes text is the last field on the detail view's main tab. Everything
                // mapped after it appears on the audit tab.
                AB_DataSourcePropertyReference DspRef3 = new AB_DataSourcePropertyReference(
                    "FWRNNT",
                    RemarkNotesEntity.NotesProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef3.ap_DbName, DspRef3);



                // The twelve audit columns start here in the same order as the audit tab in the
                // detail view: six creation fields, then six last-change fields.
                AB_DataSourcePropertyReference DspRef4 = new AB_DataSourcePropertyReference(
                    "FWRNCRDT",
                    RemarkNotesEntity.CreateDateProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef4.ap_DbName, DspRef4);



                // Time is mapped as its own column, separate from the date. The search panel shows
                // date and time as numeric up-down controls, while the detail view shows them as
                // plain labeled fields.
                AB_DataSourcePropertyReference DspRef5 = new AB_DataSourcePropertyReference(
                    "FWRNCRTM",
                    RemarkNotesEntity.CreateTimeProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef5.ap_DbName, DspRef5);



                AB_DataSourcePropertyReference DspRef6 = new AB_DataSourcePropertyReference(
                    "FWRNCRUS",
                    RemarkNotesEntity.CreateUserProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef6.ap_DbName, DspRef6);



                AB_DataSourcePropertyReference DspRef7 = new AB_DataSourcePropertyReference(
                    "FWRNCRSU",
                    RemarkNotesEntity.CreateSystemUserProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef7.ap_DbName, DspRef7);



                AB_DataSourcePropertyReference DspRef8 = new AB_DataSourcePropertyReference(
                    "FWRNCRJB",
                    RemarkNotesEntity.CreateJobProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef8.ap_DbName, DspRef8);



                AB_DataSourcePropertyReference DspRef9 = new AB_DataSourcePropertyReference(
                    "FWRNCRJN",
                    RemarkNotesEntity.CreateJobNumberProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef9.ap_DbName, DspRef9);



                // The last-change block follows the creation block property for property, in the
                // same order, each with its own column name.
                AB_DataSourcePropertyReference DspRef10 = new AB_DataSourcePropertyReference(
                    "FWRNLCDT",
                    RemarkNotesEntity.LastChangeDateProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef10.ap_DbName, DspRef10);



                AB_DataSourcePropertyReference DspRef11 = new AB_DataSourcePropertyReference(
                    "FWRNLCTM",
                    RemarkNotesEntity.LastChangeTimeProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef11.ap_DbName, DspRef11);



                AB_DataSourcePropertyReference DspRef12 = new AB_DataSourcePropertyReference(
                    "FWRNLCUS",
                    RemarkNotesEntity.LastChangeUserProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef12.ap_DbName, DspRef12);



                AB_DataSourcePropertyReference DspRef13 = new AB_DataSourcePropertyReference(
                    "FWRNLCSU",
                    RemarkNotesEntity.LastChangeSystemUserProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef13.ap_DbName, DspRef13);



                AB_DataSourcePropertyReference DspRef14 = new AB_DataSourcePropertyReference(
                    "FWRNLCJB",
                    RemarkNotesEntity.LastChangeJobProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef14.ap_DbName, DspRef14);



                // This is the sixteenth and final reference. After this Add the dictionary holds
                // sixteen entries, one for each Field_ control in the search panel.
                AB_DataSourcePropertyReference DspRef15 = new AB_DataSourcePropertyReference(
                    "FWRNLCJN",
                    RemarkNotesEntity.LastChangeJobNumberProperty,
                    new System.Collections.Generic.List<string> { "*ALL" },
                    this.ap_PrimaryTable,
                    Qualifier);
                FM.Add(DspRef15.ap_DbName, DspRef15);


                    // The dictionary is returned as built, and ap_PrimaryTable stays set on the
                    // instance after the method ends.
                    return FM;
                           
            }
        }
    }
