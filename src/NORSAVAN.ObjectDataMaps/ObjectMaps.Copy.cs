/*
 * Describes how the object entity is stored: one table, FWOJ, with no joins.
 * am_LoadRelationshipMaps returns an empty dictionary. am_LoadFieldMaps sets ap_PrimaryTable to
 * FWOJ and then builds one AB_DataSourcePropertyReference per column, tying each column to an
 * ObjectEntity property and an AB_EntityFieldType. The field map is keyed by each reference's
 * ap_DbName. Because ap_PrimaryTable is assigned inside the field-map load, that call is what
 * gives it the FWOJ value.
 */
using System;
using System.Collections.Generic;
using NORSAVAN.ObjectDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ObjectDataMaps
{
	/// <summary>
		/// This is the data map class
	/// </summary>
	public class ObjectMaps : AB_DataMaps
	{
		#region Constructors
		public ObjectMaps()
			: base()
		{ }

		/// <summary>
		/// Hands Qualifier to the base class. am_LoadFieldMaps takes its own Qualifier argument and
		/// passes that one, not this one, to every reference it builds.
		/// </summary>
		public ObjectMaps(string Qualifier)
			: base(Qualifier)
		{ }
		#endregion

		#region AB_Data_Map Methods
	    /// <summary>
	    /// Returns a new, empty dictionary on each call. The object entity joins no other table, so
	    /// every field mapped below names the primary table, and there is no relationship key for
	    /// any other table to match.
	    /// </summary>
	    public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
	    {
            Dictionary<string, AB_RelationshipMap> joinmaps = new Dictionary<string, AB_RelationshipMap>();

	        return joinmaps;
	    }

		/// <summary>
		/// The field map must always have the primary key as our assumption of how the fields will be mapped is that the primary table is required
		/// to be mapped for certain methods to function and the join table keys are to enable queries across tables.
		/// </summary>
		/// <param name="Qualifier"></param>
		/// <returns></returns>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
	    {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws ArgumentException if two
            // references report the same ap_DbName, so a repeated entry fails the whole load
            // rather than overwriting the earlier one.
            Dictionary<string, AB_DataSourcePropertyReference> returnmaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            //set the primary database table here so it may be shared with all mapped fields later.
		    ap_PrimaryTable = "FWOJ";

            // The ap_PrimaryTable assignment must stay above this line, because every reference
            // reads ap_PrimaryTable as it is built. Moved lower, it would leave the earlier
            // references with whatever value the property held before. The integer ID comes first
            // as the primary key.
            AB_DataSourcePropertyReference idmap = new AB_DataSourcePropertyReference("FWOJID", ObjectEntity.ObjectIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(idmap.ap_DbName, idmap);

            AB_DataSourcePropertyReference namemap = new AB_DataSourcePropertyReference("FWOJNM", ObjectEntity.ObjectNameProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(namemap.ap_DbName, namemap);

            AB_DataSourcePropertyReference descmap = new AB_DataSourcePropertyReference("FWOJDS", ObjectEntity.ObjectDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(descmap.ap_DbName, descmap);

            // The create stamps take six columns: a Date column and a Time column, then user,
            // system user, job and job number, all typed String.
            AB_DataSourcePropertyReference crdatemap = new AB_DataSourcePropertyReference("FWOJCRDT", ObjectEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crdatemap.ap_DbName, crdatemap);

            AB_DataSourcePropertyReference crtimemap = new AB_DataSourcePropertyReference("FWOJCRTM", ObjectEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crtimemap.ap_DbName, crtimemap);

            AB_DataSourcePropertyReference crusermap = new AB_DataSourcePropertyReference("FWOJCRUS", ObjectEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crusermap.ap_DbName, crusermap);

            AB_DataSourcePropertyReference crsysusermap = new AB_DataSourcePropertyReference("FWOJCRSU", ObjectEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crsysusermap.ap_DbName, crsysusermap);

            AB_DataSourcePropertyReference crjobmap = new AB_DataSourcePropertyReference("FWOJCRJB", ObjectEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crjobmap.ap_DbName, crjobmap);

            AB_DataSourcePropertyReference crjobnummap = new AB_DataSourcePropertyReference("FWOJCRJN", ObjectEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crjobnummap.ap_DbName, crjobnummap);

            // Mirrors the create block column for column, with LC in place of CR in the column
            // names and LastChange properties in place of Create properties.
            AB_DataSourcePropertyReference ludatemap = new AB_DataSourcePropertyReference("FWOJLCDT", ObjectEntity.LastChangeDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(ludatemap.ap_DbName, ludatemap);

            AB_DataSourcePropertyReference lutimemap = new AB_DataSourcePropertyReference("FWOJLCTM", ObjectEntity.LastChangeTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lutimemap.ap_DbName, lutimemap);

            AB_DataSourcePropertyReference luusermap = new AB_DataSourcePropertyReference("FWOJLCUS", ObjectEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(luusermap.ap_DbName, luusermap);

            AB_DataSourcePropertyReference lusysusermap = new AB_DataSourcePropertyReference("FWOJLCSU", ObjectEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lusysusermap.ap_DbName, lusysusermap);

            AB_DataSourcePropertyReference lujobmap = new AB_DataSourcePropertyReference("FWOJLCJB", ObjectEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lujobmap.ap_DbName, lujobmap);

            AB_DataSourcePropertyReference lujobnummap = new AB_DataSourcePropertyReference("FWOJLCJN", ObjectEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lujobnummap.ap_DbName, lujobnummap);

            // The delete flag is mapped as String, like the user and job columns; only the date
            // and time stamps use the Date and Time types. The six delete stamps after it follow
            // the create layout with DL columns.
            AB_DataSourcePropertyReference deletediflagmap = new AB_DataSourcePropertyReference("FWOJDLFL", ObjectEntity.DeleteFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletediflagmap.ap_DbName, deletediflagmap);

            AB_DataSourcePropertyReference deleteDatemap = new AB_DataSourcePropertyReference("FWOJDLDT", ObjectEntity.DeleteDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteDatemap.ap_DbName, deleteDatemap);

            AB_DataSourcePropertyReference deleteTimemap = new AB_DataSourcePropertyReference("FWOJDLTM", ObjectEntity.DeleteTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteTimemap.ap_DbName, deleteTimemap);

            AB_DataSourcePropertyReference deleteusermap = new AB_DataSourcePropertyReference("FWOJDLUS", ObjectEntity.DeleteUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteusermap.ap_DbName, deleteusermap);

            AB_DataSourcePropertyReference deletesysusermap = new AB_DataSourcePropertyReference("FWOJDLSU", ObjectEntity.DeleteSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletesysusermap.ap_DbName, deletesysusermap);

            AB_DataSourcePropertyReference deletejobmap = new AB_DataSourcePropertyReference("FWOJDLJB", ObjectEntity.DeleteJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletejobmap.ap_DbName, deletejobmap);

            AB_DataSourcePropertyReference deletejobnummap = new AB_DataSourcePropertyReference("FWOJDLJN", ObjectEntity.DeleteJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletejobnummap.ap_DbName, deletejobnummap);
		        
	        // Returns 22 references, all on FWOJ. Each was given its own new "*ALL" list, so no
	        // two references share a list instance.
	        return returnmaps;
	    }
		#endregion
	}
}
