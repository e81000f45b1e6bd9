/*
 * Binds FrameworkAuthEntity properties to columns of the FWFA table and to two columns of the FWCM
 * table, joined where FWFAFWKY equals FWCMID. am_LoadFieldMaps sets ap_PrimaryTable to FWFA and
 * builds the column maps, each tagged with the process groups that select it.
 * am_LoadRelationshipMaps builds the join from that same ap_PrimaryTable, so the field maps need
 * to be loaded first for the join to start from FWFA. A qualifier given to the constructor or to
 * am_LoadFieldMaps is passed on with the table names.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthDataMaps
{
	public class FrameworkAuthMaps : AB_DataMaps
	{
		public FrameworkAuthMaps( string qualifier ) : base( qualifier) { }
		public FrameworkAuthMaps( ) : base() { }
		/// <summary>
		/// Both methods use these constants, so the join target and the field-map table names
		/// cannot drift apart.
		/// </summary>
		private const string FWFATableName = "FWFA";
        private const string FWCMTableName = "FWCM";


        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// ap_PrimaryTable is only assigned in am_LoadFieldMaps, so if this runs first the
			// dictionary is built with whatever value the property held at that time.
			AB_RelationshipMapsDictionary lclDictionary = new AB_RelationshipMapsDictionary( this.ap_PrimaryTable );
			// This is an inner join comparing FWFAFWKY with FWCMID using "="; an FWFA row whose
			// key has no matching FWCMID drops out of the joined result.
			lclDictionary.am_AddRelationshipMap(FWCMTableName, JoinType.NORSAVAN_Inner, false)
					.am_JoinWhere("FWFAFWKY", "FWCMID", "=");

			return lclDictionary;
		}

		/// <summary>
		/// The primary table is set before the dictionary is created because the
		/// AB_DataMapsDictionary constructor takes it as an argument.
		/// </summary>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps( string Qualifier)
		{
			// Identify the primary change target for the current qualifier
			this.ap_PrimaryTable = FWFATableName;

			// Create new mapping dictionary class
			AB_DataMapsDictionary lclDictionary = new AB_DataMapsDictionary( this.ap_PrimaryTable, Qualifier);

			// Items names are used to limit the mappings that are added to the DataSourceProperties dictionary
			// You can have multiple names entries for selection of DataMaps when calling am_SelectDataMap
			// This concept is used to limit which maps are added to the data source properties dictionary based on how the caller wishes it to be crafted
			List<string> eequiredTags = new List<string>() { "*ALL", "FWFA_COMMANDS"};

			// Relative to the primary data source table ("FWFA") define the target table maps
        	// Add a data map describing how a property on the enetity is bound (mapped) to a table field
			lclDictionary.am_AddDataMap("FWFAID", FrameworkAuthEntity.AuthorizationIDProperty, false, eequiredTags);
			// Every FWFA column gets both tags, "*ALL" and "FWFA_COMMANDS", so these maps are
			// picked up whichever of the two a caller selects.
			lclDictionary.am_AddDataMap("FWFAUGID", FrameworkAuthEntity.GroupIDProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFALV", FrameworkAuthEntity.LevelProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFAPID", FrameworkAuthEntity.ParentAuthorizationIDProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFAOBTY", FrameworkAuthEntity.ObjectTypeProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFAFWKY", FrameworkAuthEntity.FrameworkObjectKeyProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFAINEX", FrameworkAuthEntity.IncludeExcludeProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFASC", FrameworkAuthEntity.ScopeProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFASYFL", FrameworkAuthEntity.SystemFlagProperty, false, eequiredTags);
			// Each of the six date and time columns for create, last change and delete uses this
			// longer overload, ending in AB_EntityFieldType.NORSAVAN_CreateDaltavoDate; the time
			// columns carry the same field type as the date columns.
			lclDictionary.am_AddDataMap("FWFACRDT", FrameworkAuthEntity.CreateDateProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFACRTM", FrameworkAuthEntity.CreateTimeProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFACRUS", FrameworkAuthEntity.CreateUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFACRSU", FrameworkAuthEntity.CreateSystemUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFACRJB", FrameworkAuthEntity.CreateJobProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFACRJN", FrameworkAuthEntity.CreateJobNumberProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFALCDT", FrameworkAuthEntity.LastChangeDateProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFALCTM", FrameworkAuthEntity.LastChangeTimeProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFALCUS", FrameworkAuthEntity.LastChangeUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFALCSU", FrameworkAuthEntity.LastChangeSystemUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFALCJB", FrameworkAuthEntity.LastChangeJobProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFALCJN", FrameworkAuthEntity.LastChangeJobNumberProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFADLFL", FrameworkAuthEntity.DeleteFlagProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFADLDT", FrameworkAuthEntity.DeleteChangeDateProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFADLTM", FrameworkAuthEntity.DeleteChangeTimeProperty, false, eequiredTags, null, null, false, false, null, null, null, AB_EntityFieldType.NORSAVAN_CreateDaltavoDate);
			lclDictionary.am_AddDataMap("FWFADLUS", FrameworkAuthEntity.DeleteChangeUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFADLSU", FrameworkAuthEntity.DeleteChangeSystemUserProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFADLJB", FrameworkAuthEntity.DeleteChangeJobProperty, false, eequiredTags);
			lclDictionary.am_AddDataMap("FWFADLJN", FrameworkAuthEntity.DeleteChangeJobNumberProperty, false, eequiredTags);

			// The key is table-qualified, for example "FWCM" and "FWCMNM" give "FWCM.FWCMNM", and
			// the FWCM table name is passed as the source. Tagged only "FWFA_COMMANDS", these two
			// joined columns are left out when a caller selects "*ALL" alone.
			lclDictionary.am_AddDataMap( string.Format("{0}.{1}", FWCMTableName, "FWCMNM"), FrameworkAuthEntity.CommandNameProperty, FWCMTableName, new List<string>() { "FWFA_COMMANDS"});
			lclDictionary.am_AddDataMap( string.Format("{0}.{1}", FWCMTableName, "FWCMDS"), FrameworkAuthEntity.CommandDescriptionProperty, FWCMTableName, new List<string>() { "FWFA_COMMANDS"});

			// am_ToDictionary converts the builder into the plain Dictionary that the override has
			// to return.
			return lclDictionary.am_ToDictionary();
		}

	}
}
