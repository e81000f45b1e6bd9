/*
 * Builds the lookup that ties remark-note entity properties to columns of table FWRN.
 * am_LoadFieldMaps first sets ap_PrimaryTable and then registers 16 AB_DataSourcePropertyReference
 * objects in a dictionary. Each reference pairs a column name with a RemarkNotesEntity property
 * descriptor, a one-item "*ALL" list, that table and the caller's qualifier.
 * am_LoadRelationshipMaps returns an empty dictionary, so no relationships are declared. Both
 * methods override AB_DataMaps loaders, and loading the field map also changes the instance's
 * ap_PrimaryTable.
 */
using NORSAVAN.RemarkNotesDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.RemarkNotesDataMaps
{
	/// <summary>
	/// A class that maps <see cref="NORSAVAN.RemarkNotesDataEntity.RemarkNotesEntity"/> objects to a database view.
	/// </summary>
	public class RemarkNotesMaps : AB_DataMaps
	{
		#region Constructors

		/// <summary>
		/// A default class constructor.
		/// </summary>
		public RemarkNotesMaps() : base()
		{
		}

		/// <summary>
		/// A class constructor that takes a root object.
		/// </summary>
		/// <param name="Qualifier">The data source qualifier</param>
		public RemarkNotesMaps(string Qualifier) : base(Qualifier)
		{
		}
		#endregion
		#region Maps Loader & Mutators
		/// <summary>
		/// A RG method. Loads relationship maps.
		/// </summary>
		/// <returns>A dictionary mapping a relationship name to a relationship map.</returns>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// A new empty dictionary is built on every call, so callers never share one instance
			// and get no relationship entries.
			Dictionary<string, AB_RelationshipMap> rm_ReturnValue = new Dictionary<string, AB_RelationshipMap>();
			
			return rm_ReturnValue;
		}
		/// <summary>
		/// A RG method. Loads the entity-to-Data Source property map.
		/// </summary>
		/// <param name="Qualifier">The qualifier.</param>
		/// <returns>A dictionary mapping entity properties to DataSource properties</returns>
		public override Dictionary<string,AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			// Keys are each reference's ap_DbName. Dictionary.Add throws ArgumentException on a
			// duplicate key, so two references that report the same name make the whole load fail.
			Dictionary<string, AB_DataSourcePropertyReference> rm_FieldMap = new Dictionary<string, AB_DataSourcePropertyReference>();
			// Set before any reference is built, because every constructor call below reads
			// ap_PrimaryTable; moving this line down would hand the earlier references the
			// previous value of the property. It is a side effect that outlives the call.
			ap_PrimaryTable = "FWRN";

			// One variable is reused for all 16 references; each object is already held by the
			// dictionary before the next assignment replaces the variable.
			AB_DataSourcePropertyReference rm_PropertyReference;

			// This overload takes no AB_EntityFieldType argument, and the same five-argument form
			// is used for every column in this map. A fresh "*ALL" list is created per reference,
			// so no list object is shared between entries.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNRKID",
				RemarkNotesEntity.RemarkIDProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			// Add rather than the indexer, so a repeated key raises instead of silently replacing
			// the earlier mapping.
			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// Line number and row number (next entry) go to separate columns, FWRNLNNO and
			// FWRNRWNO.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLNNO",
				RemarkNotesEntity.NoteLineNumberProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNRWNO",
				RemarkNotesEntity.NoteRowNumberProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNNT",
				RemarkNotesEntity.NotesProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The six creation columns (date, time, user, system user, job, job number) are mapped
			// like any other field here, with no different arguments.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRDT",
				RemarkNotesEntity.CreateDateProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRTM",
				RemarkNotesEntity.CreateTimeProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRUS",
				RemarkNotesEntity.CreateUserProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRSU",
				RemarkNotesEntity.CreateSystemUserProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRJB",
				RemarkNotesEntity.CreateJobProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNCRJN",
				RemarkNotesEntity.CreateJobNumberProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The last-change group mirrors the creation group column for column, with LC in place
			// of CR.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCDT",
				RemarkNotesEntity.LastChangeDateProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCTM",
				RemarkNotesEntity.LastChangeTimeProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCUS",
				RemarkNotesEntity.LastChangeUserProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCSU",
				RemarkNotesEntity.LastChangeSystemUserProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCJB",
				RemarkNotesEntity.LastChangeJobProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRNLCJN",
				RemarkNotesEntity.LastChangeJobNumberProperty,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);
			
			// Holds 16 entries when no Add threw; the Qualifier passed here, not the
			// constructor's, is the one stored in each reference.
			return rm_FieldMap;
		}
		#endregion
	}
}
