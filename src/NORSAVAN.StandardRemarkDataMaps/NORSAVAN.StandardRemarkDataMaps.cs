/*
 * Describes how the "FWSK" table's columns map onto StandardRemarkEntity properties, for use by
 * the AB_DataMaps base class. am_LoadFieldMaps records the table in ap_PrimaryTable and then
 * builds one column reference per mapped property, each tagged with that table and the caller's
 * Qualifier. am_LoadRelationshipMaps declares no relationships, so only the field maps carry the
 * mapping.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;

namespace NORSAVAN.StandardRemarkDataMaps
{
    /// <summary>
    /// Holds no state of its own; everything it builds is returned to, or stored in, members of
    /// AB_DataMaps.
    /// </summary>
    public class StandardRemarkMaps : AB_DataMaps
    {
        public StandardRemarkMaps() : base()
        { }

        /// <summary>
        /// Passes Qualifier straight to the base constructor; am_LoadFieldMaps receives a qualifier
        /// as its own parameter and does not read one stored here.
        /// </summary>
        public StandardRemarkMaps(string Qualifier) : base(Qualifier) 
        { }
		
		/// <summary>
		/// Returns a new, empty dictionary on each call, so callers get no relationship maps for
		/// this entity and may add to the result without affecting later calls.
		/// </summary>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();			
			return relationshipMaps;
		}

		/// <summary>
		/// Returns a new dictionary of 28 column references, keyed by each reference's ap_DbName,
		/// and sets the inherited ap_PrimaryTable as a side effect.
		/// </summary>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> fieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
			// Must be assigned before any reference is built, because every constructor call below
			// reads ap_PrimaryTable as its table argument.
			ap_PrimaryTable = "FWSK";
			// One variable is reused for every entry; each Add stores the reference already
			// created, so overwriting refT afterwards does not change earlier entries.
			AB_DataSourcePropertyReference refT;
			// Dictionary.Add throws on a key already present, so a new entry whose ap_DbName
			// repeats an existing one makes the whole load fail rather than replace the earlier
			// mapping.
			refT = new AB_DataSourcePropertyReference("FWSKID", StandardRemarkEntity.StandardRemarkIDProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKRTID", StandardRemarkEntity.RemarkTypeIDProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKNM", StandardRemarkEntity.NameProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDS", StandardRemarkEntity.DescriptionProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKSBJ", StandardRemarkEntity.StandardSubjectProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			// FWSKNMC, FWSKDSC and FWSKSBJC map to the UC properties as entries of their own,
			// separate from FWSKNM, FWSKDS and FWSKSBJ, so both forms of name, description and
			// subject are mapped.
			refT = new AB_DataSourcePropertyReference("FWSKNMC", StandardRemarkEntity.NameUCProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDSC", StandardRemarkEntity.DescriptionUCProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKSBJC", StandardRemarkEntity.StandardSubjectUCProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKSYFL", StandardRemarkEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			// Create, last-change and delete details each map six columns: date, time, user,
			// system user, job and job number. The dates and times are typed Numeric, while the
			// user and job fields are String.
			refT = new AB_DataSourcePropertyReference("FWSKCRDT", StandardRemarkEntity.CreateDateProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKCRTM", StandardRemarkEntity.CreateTimeProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKCRUS", StandardRemarkEntity.CreateUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKCRSU", StandardRemarkEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKCRJB", StandardRemarkEntity.CreateJobProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKCRJN", StandardRemarkEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			// The last-change group has the same six column suffixes as the create group (DT, TM,
			// US, SU, JB, JN) and maps to the matching LastChange properties.
			refT = new AB_DataSourcePropertyReference("FWSKLCDT", StandardRemarkEntity.LastChangeDateProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKLCTM", StandardRemarkEntity.LastChangeTimeProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKLCUS", StandardRemarkEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKLCSU", StandardRemarkEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKLCJB", StandardRemarkEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKLCJN", StandardRemarkEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			// The delete flag is a String column outside the six-column delete group that follows;
			// those six map to the DeleteChange properties.
			refT = new AB_DataSourcePropertyReference("FWSKDLFL", StandardRemarkEntity.DeleteFlagProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLDT", StandardRemarkEntity.DeleteChangeDateProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLTM", StandardRemarkEntity.DeleteChangeTimeProperty, AB_EntityFieldType.Numeric, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLUS", StandardRemarkEntity.DeleteChangeUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLSU", StandardRemarkEntity.DeleteChangeSystemUserProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLJB", StandardRemarkEntity.DeleteChangeJobProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
			refT = new AB_DataSourcePropertyReference("FWSKDLJN", StandardRemarkEntity.DeleteChangeJobNumberProperty, AB_EntityFieldType.String, new List<String>{"*ALL"}, ap_PrimaryTable, Qualifier);
			fieldMaps.Add(refT.ap_DbName, refT);
            // Returns the map built on this call only; no copy is kept in this class, so each call
            // builds a new set of references.
            return fieldMaps;
		}
    }
}
