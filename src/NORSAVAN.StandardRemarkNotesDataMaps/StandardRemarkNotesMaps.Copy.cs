/*
 * Maps the columns of table FWSN to StandardRemarkNotesEntity properties for the AB_DataMaps base.
 * am_LoadFieldMaps sets the shared ap_PrimaryTable value and then builds one property reference
 * per column, keyed by each reference's ap_DbName. am_LoadRelationshipMaps reports no
 * relationships. The qualifier given to a constructor goes to the base, while am_LoadFieldMaps
 * takes its own Qualifier argument.
 */
namespace NORSAVAN.StandardRemarkNotesDataMaps
{
	using OBMERA.Core.NORSAVAN.Base;
	using NORSAVAN.StandardRemarkNotesDataEntity;
	using System.Collections.Generic;

	public class StandardRemarkNotesMaps : AB_DataMaps
	{
		#region Constructors
		public StandardRemarkNotesMaps() : base() { }

		/// <summary>
		/// Qualifier is only forwarded to the base constructor, and the field references use the
		/// argument passed to am_LoadFieldMaps instead.
		/// </summary>
		public StandardRemarkNotesMaps(string Qualifier) : base(Qualifier) { }
		#endregion

		#region Relationship Map Load Method
		/// <summary>
		/// Returns a new, empty dictionary, so callers find no related maps for this entity.
		/// </summary>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			return new Dictionary<string, AB_RelationshipMap>()
			{

			};
		}
		#endregion

		#region Field Map Load Method
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			// A fresh dictionary is built on every call, so changes a caller makes to one result
			// do not affect later calls.
			Dictionary<string, AB_DataSourcePropertyReference> map = new Dictionary<string, AB_DataSourcePropertyReference>();

			// This must be assigned before the references below are built, because each one is
			// given ap_PrimaryTable; loading the field maps therefore also changes this instance's
			// state.
			ap_PrimaryTable = "FWSN";

			// Each reference pairs a column name with an entity property descriptor and passes the
			// same "*ALL" list, table and qualifier.
			AB_DataSourcePropertyReference r = new AB_DataSourcePropertyReference("FWSNSKID", StandardRemarkNotesEntity.RemarkIDProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			// Dictionary.Add throws ArgumentException if two references report the same ap_DbName,
			// so any new column must have a distinct name.
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLNNO", StandardRemarkNotesEntity.NoteLineNumberProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNRWNO", StandardRemarkNotesEntity.NoteRowNumberProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNNT", StandardRemarkNotesEntity.NotesProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			// The create and last-change columns follow the same pattern, and the order they are
			// added in does not affect lookups by key.
			r = new AB_DataSourcePropertyReference("FWSNCRDT", StandardRemarkNotesEntity.CreateDateProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNCRTM", StandardRemarkNotesEntity.CreateTimeProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNCRUS", StandardRemarkNotesEntity.CreateUserProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNCRSU", StandardRemarkNotesEntity.CreateSystemUserProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNCRJB", StandardRemarkNotesEntity.CreateJobProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNCRJN", StandardRemarkNotesEntity.CreateJobNumberProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCDT", StandardRemarkNotesEntity.LastChangeDateProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCTM", StandardRemarkNotesEntity.LastChangeTimeProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCUS", StandardRemarkNotesEntity.LastChangeUserProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCSU", StandardRemarkNotesEntity.LastChangeSystemUserProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCJB", StandardRemarkNotesEntity.LastChangeJobProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			r = new AB_DataSourcePropertyReference("FWSNLCJN", StandardRemarkNotesEntity.LastChangeJobNumberProperty,
					new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			map.Add(r.ap_DbName, r);

			return map;
		}
		#endregion
	}
}
