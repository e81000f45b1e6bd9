/*
 * Describes, for the query layer built on AB_DataMaps, where each PropCodeTableEntity property is
 * stored in the database. am_LoadFieldMaps builds one AB_DataSourcePropertyReference per property
 * and keys it by database name: twenty-four come from the primary table FWPB and four from the
 * lookup tables FWOJ and FWPT. am_LoadRelationshipMaps supplies the left outer joins from FWPB to
 * those two lookup tables, keyed by the joined table's name, which is the same table name the four
 * lookup field maps carry. ap_PrimaryTable is set only when am_LoadFieldMaps runs, while the joins
 * name FWPB literally.
 */
namespace NORSAVAN.PropCodeTableDataMaps
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using OBMERA.Core.NORSAVAN.Base;
	using NORSAVAN.PropCodeTableDataEntity;

	/**  
	 * <summary>
	 * 		This class "maps" the PropCodeTable entity to the database tables that the data may be found in.
	 * </summary>
	*************************************************************************************************************************************/
    public class PropCodeTableMaps : AB_DataMaps
	{
		/// <summary>
		///		<B>Default Constructor</B>
		/// </summary>
		public PropCodeTableMaps ( ) : base ( )
		{
		}
		
		/// <summary>
		///		<B>Full Constructor</B>
		/// </summary>
		public PropCodeTableMaps ( String Qualifier ) : base ( Qualifier ) 
		{
		}
		
		/// <summary>
		/// Builds the left outer joins from the primary table to the object and property type tables.
		/// </summary>
		public override Dictionary<String,AB_RelationshipMap> am_LoadRelationshipMaps ( )
		{
			// The result is keyed by the joined table's name, so each lookup table can appear only
			// once; a second Add with the same key throws ArgumentException.
			Dictionary<String,AB_RelationshipMap> vx_RelationshipMaps =			new Dictionary<String,AB_RelationshipMap>();
			// One variable is reused for both joins; each map is added to the dictionary before
			// the variable is overwritten, so the dictionary keeps both instances.
			AB_RelationshipMap vx_RelationshipMap;
			
			// Relationship for table FWOJ
			vx_RelationshipMap = new AB_RelationshipMap("FWPB","FWOJ",JoinType.LeftOuterJoin,true);
			// Links each FWPB row to the FWOJ row whose FWOJID equals its FWPBOJID. For example, a
			// row with FWPBOJID = 5 joins the FWOJ row with FWOJID = 5. Because the join is a left
			// outer join, a row whose FWPBOJID matches nothing is still returned, with the FWOJ
			// columns empty.
			vx_RelationshipMap.ap_JoinConditions.Add( new AB_JoinCondition( new AB_QueryField("FWPB", "FWPBOJID"), "=", new AB_QueryField("FWOJ", "FWOJID")) );
			// The key "FWOJ" matches the table name given to the ObjectName and ObjectDescription
			// field maps, tying those fields to this join.
			vx_RelationshipMaps.Add("FWOJ", vx_RelationshipMap);
			
			// Relationship for table FWPT
			vx_RelationshipMap = new AB_RelationshipMap("FWPB","FWPT",JoinType.LeftOuterJoin,true);
			// Same pattern as the FWOJ join, matching FWPBPTID to FWPTID, so a code table with no
			// matching property type row is still returned with empty FWPT columns.
			vx_RelationshipMap.ap_JoinConditions.Add( new AB_JoinCondition( new AB_QueryField("FWPB", "FWPBPTID"), "=", new AB_QueryField("FWPT", "FWPTID")) );
			// The key "FWPT" matches the table name used by the PropertyType and
			// PropertyDescription field maps.
			vx_RelationshipMaps.Add("FWPT", vx_RelationshipMap);
			
			// A fresh dictionary is built on every call, so callers that change the result do not
			// affect later calls.
			return vx_RelationshipMaps;
		}

		/// <summary>
		/// <para>
		/// Maps the valid properties to the database tables that the data is to be retrieved from.  It does 
		/// this by creating instances of the:
		/// </para>
		/// <para>
		///		AB_DataSourcePropertyReference 
		/// </para>
		/// <para>
		/// Class.
		/// </para>
		/// </summary>
		/// <param name="Qualifier">
		/// The String parameter assigns a provider qualifier to each map entry.  This qualifier is used during
		/// query construction to finalize which table on the database is to be accessed.
		/// </param>
		public override Dictionary<String,AB_DataSourcePropertyReference> am_LoadFieldMaps ( String Qualifier )
		{
			// Entries are keyed by ap_DbName, so two references with the same database name would
			// make Add throw ArgumentException and stop the load part way through.
			Dictionary<String,AB_DataSourcePropertyReference>  vx_FieldMaps =			new Dictionary<String,AB_DataSourcePropertyReference> ( );
			// One variable is reused for every entry; each reference is stored in the dictionary
			// before the next one replaces it.
			AB_DataSourcePropertyReference  vx_DataSourcePropertyReference;

			// This sets the inherited primary table as a side effect of loading field maps. The
			// relationship maps name "FWPB" directly, so changing the table here also requires
			// changing the joins.
			ap_PrimaryTable = "FWPB";

			// Field Map for: PropertyCodeTableID
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBID", PropCodeTableEntity.PropertyCodeTableIDProperty,AB_EntityFieldType.Integer,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Every reference takes the same single-entry list and the caller's Qualifier
			// unchanged; only the column name, entity property, field type and table change from
			// entry to entry.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: PropertyCodeTable
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBNM", PropCodeTableEntity.PropertyCodeTableProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// String column on the primary table, mapped to the entity's PropertyCodeTable
			// property.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: Description
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDS", PropCodeTableEntity.DescriptionProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// String column on the primary table holding the code table's description.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: ObjectID
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBOJID", PropCodeTableEntity.ObjectIDProperty,AB_EntityFieldType.Integer,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Integer foreign key used as the left side of the FWOJ join condition.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: PropertyTypeID
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBPTID", PropCodeTableEntity.PropertyTypeIDProperty,AB_EntityFieldType.Integer,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Integer foreign key used as the left side of the FWPT join condition.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRUS", PropCodeTableEntity.CreateUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Start of the create audit group: user, date, time, job, job number and system user,
			// all on the primary table.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateDate
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRDT", PropCodeTableEntity.CreateDateProperty,AB_EntityFieldType.Date_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Dates use Date_Zerorized instead of a plain date type; each create, last change and
			// delete date uses it.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateTime
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRTM", PropCodeTableEntity.CreateTimeProperty,AB_EntityFieldType.Time_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Times use Time_Zerorized; each create, last change and delete time uses it.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateJob
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRJB", PropCodeTableEntity.CreateJobProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Job and job number are mapped as strings, not integers.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateJobNumber
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRJN", PropCodeTableEntity.CreateJobNumberProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Mapped as String even though the property name ends in Number.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: CreateSystemUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBCRSU", PropCodeTableEntity.CreateSystemUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Final entry of the create audit group.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCUS", PropCodeTableEntity.LastChangeUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Start of the last change audit group, which uses the same field types and order as
			// the create group.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeDate
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCDT", PropCodeTableEntity.LastChangeDateProperty,AB_EntityFieldType.Date_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Date_Zerorized, as in the create group.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeTime
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCTM", PropCodeTableEntity.LastChangeTimeProperty,AB_EntityFieldType.Time_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Time_Zerorized, as in the create group.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeJob
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCJB", PropCodeTableEntity.LastChangeJobProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Job name for the last change, mapped as a string.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeJobNumber
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCJN", PropCodeTableEntity.LastChangeJobNumberProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Mapped as String, as is CreateJobNumber.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: LastChangeSystemUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBLCSU", PropCodeTableEntity.LastChangeSystemUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Final entry of the last change audit group.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteFlag
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLFL", PropCodeTableEntity.DeleteFlagProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Delete flag, mapped as a string rather than a boolean; the delete audit group
			// follows it.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLUS", PropCodeTableEntity.DeleteUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Start of the delete audit columns, which use the same six-part pattern as the create
			// and last change groups.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteDate
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLDT", PropCodeTableEntity.DeleteDateProperty,AB_EntityFieldType.Date_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Date_Zerorized, as in the other audit groups.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteTime
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLTM", PropCodeTableEntity.DeleteTimeProperty,AB_EntityFieldType.Time_Zerorized,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Time_Zerorized, as in the other audit groups.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteJob
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLJB", PropCodeTableEntity.DeleteJobProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Job name for the delete, mapped as a string.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteJobNumber
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLJN", PropCodeTableEntity.DeleteJobNumberProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Mapped as String, as are the other job numbers.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: DeleteSystemUser
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPBDLSU", PropCodeTableEntity.DeleteSystemUserProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, ap_PrimaryTable, Qualifier);                    
			// Last of the twenty-four FWPB columns; the remaining entries read from the joined
			// tables.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: ObjectName
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWOJNM", PropCodeTableEntity.ObjectNameProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, "FWOJ", Qualifier);                    
			// The table name passed here is "FWOJ" rather than ap_PrimaryTable, so the value comes
			// through the left outer join and is empty when no FWOJ row matches FWPBOJID.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: ObjectDescription
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWOJDS", PropCodeTableEntity.ObjectDescriptionProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, "FWOJ", Qualifier);                    
			// Also taken from FWOJ through the same join.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: PropertyType
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPTNM", PropCodeTableEntity.PropertyTypeProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, "FWPT", Qualifier);                    
			// Taken from FWPT instead of the primary table, so it depends on the FWPT join and is
			// empty when no FWPT row matches FWPBPTID.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Field Map for: PropertyDescription
            vx_DataSourcePropertyReference =			new AB_DataSourcePropertyReference("FWPTDS", PropCodeTableEntity.PropertyDescriptionProperty,AB_EntityFieldType.String,new List<String> {"*ALL"}, "FWPT", Qualifier);                    
			// Also taken from FWPT through the same join.
			vx_FieldMaps.Add(vx_DataSourcePropertyReference.ap_DbName, vx_DataSourcePropertyReference);

			// Returns all twenty-eight references: twenty-four from FWPB, two from FWOJ and two
			// from FWPT.
			return vx_FieldMaps;
		}
    }
}
