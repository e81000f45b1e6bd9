/*
 * Builds the lookup that ties remark-type entity properties to columns of table FWRT, including an
 * access setting per column. am_LoadFieldMaps sets ap_PrimaryTable, then registers 25
 * AB_DataSourcePropertyReference objects keyed by their ap_DbName. Each reference carries a column
 * name, a RemarkTypeEntity property descriptor, an AB_EntityFieldType, a one-item "*ALL" list,
 * that table and the caller's qualifier. Seven columns are marked NonUpdateableNonRetrivable: the
 * ID and the date and time of the create, last-change and delete groups. The other 18 are
 * UpdateableNotRequiredRetrivable. am_LoadRelationshipMaps declares no relationships.
 */
using NORSAVAN.RemarkTypeDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.RemarkTypeDataMaps
{
	/// <summary>
	/// A class that maps <see cref="NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity"/> objects to a database view.
	/// </summary>
	public class RemarkTypeMaps : AB_DataMaps
	{
		#region Constructors

		/// <summary>
		/// A default class constructor.
		/// </summary>
		public RemarkTypeMaps() : base()
		{
		}

		/// <summary>
		/// A class constructor that takes a root object.
		/// </summary>
		/// <param name="Qualifier">The data source qualifier</param>
		public RemarkTypeMaps(string Qualifier) : base(Qualifier)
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
			// A new empty dictionary per call; no relationship maps are defined for this entity,
			// so callers receive zero entries.
			Dictionary<string, AB_RelationshipMap> rm_ReturnValue = new Dictionary<string, AB_RelationshipMap>();
			
			// Returned empty as built, never null.
			return rm_ReturnValue;
		}
		/// <summary>
		/// A RG method. Loads the entity-to-Data Source property map.
		/// </summary>
		/// <param name="Qualifier">The qualifier.</param>
		/// <returns>A dictionary mapping entity properties to DataSource properties</returns>
		public override Dictionary<string,AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			// Dictionary.Add throws ArgumentException on a duplicate key, so every reference must
			// yield a distinct ap_DbName or the load stops at the repeat.
			Dictionary<string, AB_DataSourcePropertyReference> rm_FieldMap = new Dictionary<string, AB_DataSourcePropertyReference>();
			// Assigned before the first reference is built, since each constructor call reads
			// ap_PrimaryTable; the assignment stays on the instance after the method returns.
			ap_PrimaryTable = "FWRT";

			// Reused for all 25 entries; each object is already stored in the dictionary before
			// the variable is reassigned.
			AB_DataSourcePropertyReference rm_PropertyReference;

			// The ID column uses NonUpdateableNonRetrivable, the same setting as the generated
			// date and time columns, while descriptive and user/job columns below use
			// UpdateableNotRequiredRetrivable. Changing this argument changes only how the
			// AB_DataMaps side treats the column; the key and table stay the same.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTID",
				RemarkTypeEntity.RemarkTypeIDProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			// Add is used instead of the indexer so a duplicate column name raises rather than
			// overwriting the ID mapping.
			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// Remark type and description are the first two updateable entries.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTTP",
				RemarkTypeEntity.RemarkTypeProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDS",
				RemarkTypeEntity.DescriptionProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// FWRTTPC and FWRTDSC are separate columns bound to RemarkTypeUCProperty and
			// DescriptionUCProperty, each with its own entry and the same updateable setting as
			// FWRTTP and FWRTDS.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTTPC",
				RemarkTypeEntity.RemarkTypeUCProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDSC",
				RemarkTypeEntity.DescriptionUCProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The system flag column is updateable like the descriptive fields; nothing in this
			// map restricts it further.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTSYFL",
				RemarkTypeEntity.SystemFlagProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// Creation date and time get NonUpdateableNonRetrivable, while the creation user,
			// system user, job and job number that follow get UpdateableNotRequiredRetrivable; the
			// split inside one group follows the field-type argument, not the column prefix.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRDT",
				RemarkTypeEntity.CreateDateProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRTM",
				RemarkTypeEntity.CreateTimeProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRUS",
				RemarkTypeEntity.CreateUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRSU",
				RemarkTypeEntity.CreateSystemUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRJB",
				RemarkTypeEntity.CreateJobProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTCRJN",
				RemarkTypeEntity.CreateJobNumberProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The last-change group repeats the creation pattern: date and time
			// NonUpdateableNonRetrivable, the four user/job columns
			// UpdateableNotRequiredRetrivable.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCDT",
				RemarkTypeEntity.LastChangeDateProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCTM",
				RemarkTypeEntity.LastChangeTimeProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCUS",
				RemarkTypeEntity.LastChangeUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCSU",
				RemarkTypeEntity.LastChangeSystemUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCJB",
				RemarkTypeEntity.LastChangeJobProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTLCJN",
				RemarkTypeEntity.LastChangeJobNumberProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The delete flag sits in the delete group but is marked updateable, unlike the delete
			// date and time that follow.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLFL",
				RemarkTypeEntity.DeleteFlagProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// Delete date and time are the last two of the seven NonUpdateableNonRetrivable
			// entries.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLDT",
				RemarkTypeEntity.DeleteChangeDateProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLTM",
				RemarkTypeEntity.DeleteChangeTimeProperty,
				AB_EntityFieldType.NonUpdateableNonRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			// The remaining four delete columns (user, system user, job, job number) use the
			// updateable setting, matching the creation and last-change groups.
			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLUS",
				RemarkTypeEntity.DeleteChangeUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLSU",
				RemarkTypeEntity.DeleteChangeSystemUserProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLJB",
				RemarkTypeEntity.DeleteChangeJobProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);

			rm_PropertyReference = new AB_DataSourcePropertyReference(
				"FWRTDLJN",
				RemarkTypeEntity.DeleteChangeJobNumberProperty,
				AB_EntityFieldType.UpdateableNotRequiredRetrivable,
				new List<string>() { "*ALL" } ,
				ap_PrimaryTable,
				Qualifier);

			rm_FieldMap.Add(rm_PropertyReference.ap_DbName, rm_PropertyReference);
			
			// Holds 25 entries when no Add threw. The Qualifier stored in each reference is this
			// method's argument, independent of the one given to the constructor.
			return rm_FieldMap;
		}
		#endregion
	}
}
