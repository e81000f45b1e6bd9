/*
 * Describes how the property code table entity is stored. Its own columns live in FWPB, and the
 * name and description text for its object and its property type come from FWOJ and FWPT through
 * joins. am_LoadRelationshipMaps builds two left-join maps from FWPB, keyed by the joined table's
 * name. am_LoadFieldMaps sets ap_PrimaryTable to FWPB and maps columns to PropCodeTableEntity
 * properties. The two methods line up by name: the foreign-key columns FWPBOJID and FWPBPTID
 * appear both in the join conditions and in the field map, and the four joined fields give FWOJ or
 * FWPT as their table, the same strings used as relationship keys.
 */
using System;
using System.Collections.Generic;
using NORSAVAN.PropCodeTableDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.PropCodeTableDataMaps
{
	/// <summary>
		/// This is the data map class
	/// </summary>
	public class PropCodeTableMaps : AB_DataMaps
	{
		#region Constructors
		public PropCodeTableMaps()
			: base()
		{ }

		/// <summary>
		/// Passes Qualifier to the base. am_LoadFieldMaps receives Qualifier separately and hands
		/// that argument to every reference, joined fields included.
		/// </summary>
		public PropCodeTableMaps(string Qualifier)
			: base(Qualifier)
		{ }
		#endregion

		#region AB_Data_Map Methods
	    public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
	    {
            // A new dictionary is built on each call, so every caller gets its own set of join
            // maps.
            Dictionary<string, AB_RelationshipMap> joinmaps = new Dictionary<string, AB_RelationshipMap>();

            // Left join from FWPB to FWOJ. For example, a FWPB row with FWPBOJID 7 picks up FWOJNM
            // and FWOJDS from the FWOJ row whose FWOJID is 7. In the usual left-join sense, a FWPB
            // row whose FWPBOJID matches no FWOJID is kept rather than dropped, with no FWOJ
            // values.
            AB_RelationshipMap qmap = new AB_RelationshipMap("FWPB", "FWOJ", JoinType.Left, true);
            qmap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWPB", "FWPBOJID"), "=", new AB_QueryField("FWOJ", "FWOJID")));
            // Keyed by the joined table name FWOJ, the same string the object name and description
            // references give as their table. Dictionary.Add throws on a second map under the same
            // key, so each table can be joined only once here.
            joinmaps.Add("FWOJ", qmap);

            // The second left join, FWPB.FWPBPTID = FWPT.FWPTID, supplies the property type name
            // and description. It is independent of the first join, so a row can match a property
            // type without matching an object, and the other way round.
            AB_RelationshipMap xmap = new AB_RelationshipMap("FWPB", "FWPT", JoinType.Left, true);
            xmap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWPB", "FWPBPTID"), "=", new AB_QueryField("FWPT", "FWPTID")));
            joinmaps.Add("FWPT", xmap);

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
            // Keyed by ap_DbName, so the joined table columns must not clash with the names of
            // FWPB's own columns; Dictionary.Add would throw on a clash.
            Dictionary<string, AB_DataSourcePropertyReference> returnmaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            //set the primary database table here so it may be shared with all mapped fields later.
		    ap_PrimaryTable = "FWPB";

            // The ap_PrimaryTable assignment above must precede this line, since each
            // primary-table reference reads ap_PrimaryTable as it is built. The FWPBID key is
            // mapped first, typed Integer.
            AB_DataSourcePropertyReference idmap = new AB_DataSourcePropertyReference("FWPBID", PropCodeTableEntity.PropertyCodeTableIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(idmap.ap_DbName, idmap);

            AB_DataSourcePropertyReference namemap = new AB_DataSourcePropertyReference("FWPBNM", PropCodeTableEntity.PropertyCodeTableProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(namemap.ap_DbName, namemap);

            AB_DataSourcePropertyReference descmap = new AB_DataSourcePropertyReference("FWPBDS", PropCodeTableEntity.DescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(descmap.ap_DbName, descmap);

            // FWPBOJID is the column the FWOJ join condition compares with FWOJID. Mapping it here
            // also puts the join key on the entity as ObjectIDProperty.
            AB_DataSourcePropertyReference objidmap = new AB_DataSourcePropertyReference("FWPBOJID", PropCodeTableEntity.ObjectIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(objidmap.ap_DbName, objidmap);

            // FWPBPTID plays the same role for the FWPT join, matched against FWPTID and exposed
            // as PropertyTypeIDProperty.
            AB_DataSourcePropertyReference prtypeidmap = new AB_DataSourcePropertyReference("FWPBPTID", PropCodeTableEntity.PropertyTypeIDProperty, AB_EntityFieldType.Integer, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(prtypeidmap.ap_DbName, prtypeidmap);

            // The audit stamps run in create, last change, delete order. Within each group the
            // user column comes first, then date, time, job, job number and system user. The order
            // of the Add calls has no bearing on lookups by key.
            AB_DataSourcePropertyReference crusermap = new AB_DataSourcePropertyReference("FWPBCRUS", PropCodeTableEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crusermap.ap_DbName, crusermap);

            AB_DataSourcePropertyReference crdatemap = new AB_DataSourcePropertyReference("FWPBCRDT", PropCodeTableEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crdatemap.ap_DbName, crdatemap);

            AB_DataSourcePropertyReference crtimemap = new AB_DataSourcePropertyReference("FWPBCRTM", PropCodeTableEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crtimemap.ap_DbName, crtimemap);

            AB_DataSourcePropertyReference crjobmap = new AB_DataSourcePropertyReference("FWPBCRJB", PropCodeTableEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crjobmap.ap_DbName, crjobmap);

            AB_DataSourcePropertyReference crjobnummap = new AB_DataSourcePropertyReference("FWPBCRJN", PropCodeTableEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crjobnummap.ap_DbName, crjobnummap);

            AB_DataSourcePropertyReference crsysusermap = new AB_DataSourcePropertyReference("FWPBCRSU", PropCodeTableEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(crsysusermap.ap_DbName, crsysusermap);

            // The last-change block repeats the create layout with LC columns and LastChange
            // properties.
            AB_DataSourcePropertyReference luusermap = new AB_DataSourcePropertyReference("FWPBLCUS", PropCodeTableEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(luusermap.ap_DbName, luusermap);

            AB_DataSourcePropertyReference ludatemap = new AB_DataSourcePropertyReference("FWPBLCDT", PropCodeTableEntity.LastChangeDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(ludatemap.ap_DbName, ludatemap);

            AB_DataSourcePropertyReference lutimemap = new AB_DataSourcePropertyReference("FWPBLCTM", PropCodeTableEntity.LastChangeTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lutimemap.ap_DbName, lutimemap);

            AB_DataSourcePropertyReference lujobmap = new AB_DataSourcePropertyReference("FWPBLCJB", PropCodeTableEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lujobmap.ap_DbName, lujobmap);

            AB_DataSourcePropertyReference lujobnummap = new AB_DataSourcePropertyReference("FWPBLCJN", PropCodeTableEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lujobnummap.ap_DbName, lujobnummap);

            AB_DataSourcePropertyReference lusysusermap = new AB_DataSourcePropertyReference("FWPBLCSU", PropCodeTableEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(lusysusermap.ap_DbName, lusysusermap);

            // The delete flag is mapped as String. The delete block then repeats the create layout
            // with DL columns and Delete properties.
            AB_DataSourcePropertyReference deletediflagmap = new AB_DataSourcePropertyReference("FWPBDLFL", PropCodeTableEntity.DeleteFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletediflagmap.ap_DbName, deletediflagmap);

            AB_DataSourcePropertyReference deleteusermap = new AB_DataSourcePropertyReference("FWPBDLUS", PropCodeTableEntity.DeleteUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteusermap.ap_DbName, deleteusermap);

            AB_DataSourcePropertyReference deleteDatemap = new AB_DataSourcePropertyReference("FWPBDLDT", PropCodeTableEntity.DeleteDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteDatemap.ap_DbName, deleteDatemap);

            AB_DataSourcePropertyReference deleteTimemap = new AB_DataSourcePropertyReference("FWPBDLTM", PropCodeTableEntity.DeleteTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deleteTimemap.ap_DbName, deleteTimemap);

            AB_DataSourcePropertyReference deletejobmap = new AB_DataSourcePropertyReference("FWPBDLJB", PropCodeTableEntity.DeleteJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletejobmap.ap_DbName, deletejobmap);

            AB_DataSourcePropertyReference deletejobnummap = new AB_DataSourcePropertyReference("FWPBDLJN", PropCodeTableEntity.DeleteJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletejobnummap.ap_DbName, deletejobnummap);

            AB_DataSourcePropertyReference deletesysusermap = new AB_DataSourcePropertyReference("FWPBDLSU", PropCodeTableEntity.DeleteSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            returnmaps.Add(deletesysusermap.ap_DbName, deletesysusermap);

            // From here on, each reference gives its joined table directly instead of
            // ap_PrimaryTable, and that string matches a key from am_LoadRelationshipMaps. FWOJNM
            // and FWOJDS are the same column names that the object map puts on its own primary
            // table; here they arrive through the FWPBOJID = FWOJID join.
            AB_DataSourcePropertyReference objectmap = new AB_DataSourcePropertyReference("FWOJNM", PropCodeTableEntity.ObjectNameProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWOJ", Qualifier);
            returnmaps.Add(objectmap.ap_DbName, objectmap);

            AB_DataSourcePropertyReference objdesmap = new AB_DataSourcePropertyReference("FWOJDS", PropCodeTableEntity.ObjectDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWOJ", Qualifier);
            returnmaps.Add(objdesmap.ap_DbName, objdesmap);

            // FWPTNM and FWPTDS come through the FWPBPTID = FWPTID join and fill the property type
            // name and description properties.
            AB_DataSourcePropertyReference prtypemap = new AB_DataSourcePropertyReference("FWPTNM", PropCodeTableEntity.PropertyTypeProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWPT", Qualifier);
            returnmaps.Add(prtypemap.ap_DbName, prtypemap);

            AB_DataSourcePropertyReference prtypedesmap = new AB_DataSourcePropertyReference("FWPTDS", PropCodeTableEntity.PropertyDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWPT", Qualifier);
            returnmaps.Add(prtypedesmap.ap_DbName, prtypedesmap);
		        
	        // Returns 28 references: 24 on FWPB and 4 on the joined tables, two each from FWOJ and
	        // FWPT.
	        return returnmaps;
	    }
		#endregion
	}
}
