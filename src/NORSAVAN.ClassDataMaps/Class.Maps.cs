/*
 * Maps the columns of table FWCL to ClassEntity properties for the data-access base class
 * AB_DataMaps. The field-map method first sets ap_PrimaryTable and then builds one
 * AB_DataSourcePropertyReference per column from that table name, an entity property, a field type
 * and the caller's qualifier. It returns the references keyed by their ap_DbName. Relationship
 * maps come back empty, so no related tables are declared for this entity.
 */
namespace NORSAVAN.ClassDataMaps
{
	using System;
	using System.Collections.Generic;

	using OBMERA.Core.NORSAVAN.Base;

	using NORSAVAN.ClassDataEntity;

	/// <summary>
	/// Holds only mapping definitions; the base class decides when the two load methods are called
	/// and how their results are used.
	/// </summary>
	public class ClassMaps : AB_DataMaps
	{
		public ClassMaps() : base() { }
		/// <summary>
		/// The qualifier goes to the base unchanged. am_LoadFieldMaps receives its own Qualifier
		/// argument, and that argument, not this one, is what each column reference is built with.
		/// </summary>
		public ClassMaps(string Qualifier) : base(Qualifier) { }

		/// <summary>
		/// A new, empty dictionary is built on every call, so any caller that adds entries does not
		/// affect later results.
		/// </summary>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			var _Result = new Dictionary<string, AB_RelationshipMap>();

			return _Result;
		}

		/// <summary>
		/// Each AB_DataSourcePropertyReference gets the same table and Qualifier, so one qualifier
		/// applies to every column in the result. Dictionary.Add throws ArgumentException if a key
		/// is already present. A new column added below must therefore report an ap_DbName that no
		/// earlier reference uses, or the whole load fails partway through.
		/// </summary>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			//Start With Fields..
			var _Result = new Dictionary<string, AB_DataSourcePropertyReference>();

			//Define the Primary DB...
			ap_PrimaryTable = "FWCL";

			//Table Field Definitions...
			AB_DataSourcePropertyReference colDataSourcePropertyReference;

			// The ID column is the only one mapped as Integer; every other column uses String,
			// LogicalYN, Date or Time. Each column gets its own new List holding "*ALL", so no
			// reference shares a list instance with another.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLID", ClassEntity.ClassIDProperty, AB_EntityFieldType.Integer
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			// The single local variable is reassigned for each column. Each reference is added
			// before the next is created, so every dictionary entry holds its own object.
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLNM", ClassEntity.NameProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDS", ClassEntity.DescriptionProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// This is the only column mapped as LogicalYN, and the only one given true and false
			// equivalents.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLACFL", ClassEntity.ActiveFlagProperty, AB_EntityFieldType.LogicalYN
								, new List<string> {"*ALL"} 
								, ap_PrimaryTable, Qualifier);
			// The equivalents are set after construction but before Add, so the stored reference
			// already carries them when the method returns, for example true stored as "Y".
			colDataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
			colDataSourcePropertyReference.ap_DbFalseEquivalent = "N";
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// Create date and create time are separate columns with types Date and Time; the
			// last-changed and deleted groups below follow the same split.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRDT", ClassEntity.CreateDateProperty, AB_EntityFieldType.Date
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRJB", ClassEntity.CreateJobProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRJN", ClassEntity.CreateJobNumberProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRSU", ClassEntity.CreateSystemUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRTM", ClassEntity.CreateTimeProperty, AB_EntityFieldType.Time
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLCRUS", ClassEntity.CreateUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// The last-changed group mirrors the create group column for column: date, job, job
			// number, system user, time and user.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCDT", ClassEntity.LastChangedDateProperty, AB_EntityFieldType.Date
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCJB", ClassEntity.LastChangedJobProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCJN", ClassEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCSU", ClassEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCTM", ClassEntity.LastChangedTimeProperty, AB_EntityFieldType.Time
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLLCUS", ClassEntity.LastChangedUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLDT", ClassEntity.DeleteDateProperty, AB_EntityFieldType.Date
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// The deleted flag is mapped as String rather than LogicalYN, so no Y or N equivalents
			// are set for it, and its value is not translated the way the active flag is.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLFL", ClassEntity.DeletedFlagProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLJB", ClassEntity.DeletedJobProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLJN", ClassEntity.DeletedJobNumberProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLSU", ClassEntity.DeletedSystemUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLTM", ClassEntity.DeletedTimeProperty, AB_EntityFieldType.Time
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// The deleted user is the last of the 22 column mappings; all of them use
			// ap_PrimaryTable as set at the top of this method.
			colDataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCLDLUS", ClassEntity.DeletedUserProperty, AB_EntityFieldType.String
								, new List<string> {"*ALL"}
								, ap_PrimaryTable, Qualifier);
			_Result.Add(colDataSourcePropertyReference.ap_DbName, colDataSourcePropertyReference);

			// The result contains only columns of the FWCL table; no column from another table is
			// added here.
			return _Result;
		}

	}
}
