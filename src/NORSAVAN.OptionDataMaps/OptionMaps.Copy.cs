/*
 * Describes how an option entity is stored. The class's field-map loader names the primary table
 * FWOP and pairs each of its columns with an AB_OptionEntity property and a field type, while its
 * relationship loader supplies no relationships. Both loaders return a new dictionary on each
 * call. am_LoadFieldMaps also sets ap_PrimaryTable as a side effect, and every reference it builds
 * takes that table name and the caller's Qualifier. Entries are keyed by the ap_DbName each
 * reference reports, so the map has one entry per distinct name.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

/// \file OptionDataMaps.cs
namespace NORSAVAN.OptionDataMaps
{
    /// <summary>
    /// Holds no state of its own; apart from the two loader overrides, its behaviour comes from
    /// AB_DataMaps.
    /// </summary>
    public class OptionMaps : AB_DataMaps
    {
        /// <summary>
        /// Parameterless form; all setup is left to the base constructor.
        /// </summary>
        public OptionMaps() : base() 
		{ 
		}

		/// <summary>
		/// Passes Qualifier straight to the base. am_LoadFieldMaps receives its own Qualifier
		/// argument, so this class never reads the value the base stores.
		/// </summary>
		public OptionMaps(string Qualifier) : base(Qualifier) 
		{ 
		}
				
		/// <summary>
		/// Option rows are given no links to other tables, so the result is empty. A new dictionary
		/// is made on each call, so a caller that adds to one does not change later results.
		/// </summary>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			var relationshipMap = new Dictionary<string, AB_RelationshipMap>();

			return relationshipMap;
		}

		/// <summary>
		/// Builds 34 column references for table FWOP, each with the same one-item list holding
		/// "*ALL" and the caller's Qualifier. Dictionary.Add throws ArgumentException if two
		/// references report the same ap_DbName, so a new column needs a name not already in the
		/// map.
		/// </summary>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			var fieldMap = new Dictionary<string, AB_DataSourcePropertyReference>();
			// Must be assigned before the first reference is built, because every constructor call
			// below reads ap_PrimaryTable; it also stays set on this object after the method
			// returns.
			ap_PrimaryTable = "FWOP";

			// This option ID and the component ID further down are the only columns typed
			// RrnField; the others are typed as optional, date or time fields.
			var pref = new AB_DataSourcePropertyReference("FWOPID", AB_OptionEntity.OptionIDProperty, AB_EntityFieldType.RrnField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			// Keyed by the name the reference reports rather than the literal passed in, so
			// lookups into this map must use ap_DbName.
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPTG", AB_OptionEntity.OptionTagProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPNM", AB_OptionEntity.NameLabelProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDS", AB_OptionEntity.DescriptionHintProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPOSPV", AB_OptionEntity.OptionScopeProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPVSPV", AB_OptionEntity.ValueSaveLocationProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPOLPV", AB_OptionEntity.OptionLocationProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPOVPV", AB_OptionEntity.OptionVisualizationProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPODPV", AB_OptionEntity.OptionDataTypeProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPOTPV", AB_OptionEntity.OptionValueTypeProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			// The minimum, maximum and default value columns are plain OptionalField entries, like
			// the option descriptors above them.
			pref = new AB_DataSourcePropertyReference("FWOPMNVL", AB_OptionEntity.MinValueProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPMXVL", AB_OptionEntity.MaxValueProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDTVL", AB_OptionEntity.DefaultValueProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCPNM", AB_OptionEntity.ComponentNameProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCPID", AB_OptionEntity.ComponentIDProperty, AB_EntityFieldType.RrnField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			// The create, last-changed and delete groups each have one date column typed
			// SystemCreateDateField (CRDT, LCDT, DLDT) and one time column typed
			// SystemCreateTimeField (CRTM, LCTM, DLTM). The job, job number, system user and user
			// columns around them are OptionalField.
			pref = new AB_DataSourcePropertyReference("FWOPCRDT", AB_OptionEntity.CreateDateProperty, AB_EntityFieldType.SystemCreateDateField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCRJB", AB_OptionEntity.CreateJobProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCRJN", AB_OptionEntity.CreateJobNumberProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCRSU", AB_OptionEntity.CreateSystemUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCRTM", AB_OptionEntity.CreateTimeProperty, AB_EntityFieldType.SystemCreateTimeField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPCRUS", AB_OptionEntity.CreateUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCDT", AB_OptionEntity.LastChangedDateProperty, AB_EntityFieldType.SystemCreateDateField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCJB", AB_OptionEntity.LastChangedJobProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCJN", AB_OptionEntity.LastChangedJobNumberProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCSU", AB_OptionEntity.LastChangedSystemUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCTM", AB_OptionEntity.LastChangedTimeProperty, AB_EntityFieldType.SystemCreateTimeField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPLCUS", AB_OptionEntity.LastChangedUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLDT", AB_OptionEntity.DeleteDateProperty, AB_EntityFieldType.SystemCreateDateField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			// The deleted flag sits among the delete audit columns but is an ordinary
			// OptionalField, not a date or time type.
			pref = new AB_DataSourcePropertyReference("FWOPDLFL", AB_OptionEntity.DeletedFlagProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLJB", AB_OptionEntity.DeletedJobProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLJN", AB_OptionEntity.DeletedJobNumberProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLSU", AB_OptionEntity.DeletedSystemUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLTM", AB_OptionEntity.DeletedTimeProperty, AB_EntityFieldType.SystemCreateTimeField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			pref = new AB_DataSourcePropertyReference("FWOPDLUS", AB_OptionEntity.DeletedUserProperty, AB_EntityFieldType.OptionalField, new List<string>() {"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMap.Add(pref.ap_DbName,pref);

			// Holds 34 entries when every ap_DbName is distinct; each caller gets its own
			// dictionary.
			return fieldMap;
		}
    }
}
