/*
 * Describes, for a data-mapping base class, how module records and four related tables map onto
 * the module entity. am_LoadRelationshipMaps builds left-join relationships. Each one starts from
 * the module table or the windows-extension table and is keyed by the table it joins to.
 * am_LoadFieldMaps sets the inherited ap_PrimaryTable to the module table and builds one property
 * reference per column, keyed by column name. Each reference names the table the column comes
 * from, or null when it is tied to none of the joined tables. The table codes used as relationship
 * keys in the first method are the same ones passed as source tables in the second, so a table
 * code change must be made in both.
 */
namespace NORSAVAN.ModuleMDataMaps
{
	using System;
	using System.Collections.Generic;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;

	/// <summary>
	/// The data maps for the 'Maintain System Modules' program.
	/// </summary>
	public class ModuleMMaps : AB_DataMaps
	{
		/// <summary>
		/// Joined from the windows-extension table rather than the module table, so its columns
		/// depend on that join being present too.
		/// </summary>
		private const string ModuleExplorerTableName = "FWME";

		/// <summary>
		/// Module table code; am_LoadFieldMaps assigns it to ap_PrimaryTable, and every
		/// relationship except the explorer one starts from it.
		/// </summary>
		private const string ModuleTableName = "FWMD";

		/// <summary>
		/// Only rows that meet the constant conditions in am_LoadRelationshipMaps are joined to a
		/// module through this table.
		/// </summary>
		private const string AssemblyTableName = "FWAS";

		/// <summary>
		/// Both the explorer join and the command-extension join reference this table's command ID
		/// column, so it must stay in the relationship set.
		/// </summary>
		private const string ModuleWindowsExtTableName = "FWMW";

		/// <summary>
		/// Joined from the module table, but one of its conditions refers to a windows-extension
		/// column.
		/// </summary>
		private const string CommandExtensionTableName = "FWCX";

		/// <summary>
		///  Constructor
		/// </summary>
		public ModuleMMaps()
		{
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="Qualifier">Qualifier for the data source</param>
		public ModuleMMaps(string Qualifier) : base(Qualifier)
		{
		}

		/// <summary>
		/// Loads the relationship maps between the module table and its related tables.
		/// </summary>
		/// <returns>Dictionary of relationship maps keyed by the related table name.</returns>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// Keyed by the joined (right-hand) table name; Dictionary.Add throws on a duplicate
			// key, so each related table can have only one relationship here.
			Dictionary<string, AB_RelationshipMap> hm = new Dictionary<string, AB_RelationshipMap>();
			// Left join on module number, so a module with no windows-extension row is still
			// returned, with that table's columns empty.
			AB_RelationshipMap rm = new AB_RelationshipMap(ModuleTableName, ModuleWindowsExtTableName, JoinType.LeftJoin, true);
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleTableName, "FWMDNO"), "=", new AB_QueryField(ModuleWindowsExtTableName, "FWMWMDNO")));
			hm.Add(ModuleWindowsExtTableName, rm);
			// Besides matching FWMDNO to FWASRFID, two constant conditions narrow the assembly
			// rows to those with reference type "MODULE" and tag "UI". Because they are join
			// conditions of a left join rather than separate filters, a module with no such
			// assembly row is still returned.
			rm = new AB_RelationshipMap(ModuleTableName, AssemblyTableName, JoinType.LeftJoin, true);
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleTableName, "FWMDNO"), "=", new AB_QueryField(AssemblyTableName, "FWASRFID")));
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(AssemblyTableName, "FWASRFTYP"), "=", new AB_QueryConstant("MODULE")));
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(AssemblyTableName, "FWASTAG"), "=", new AB_QueryConstant("UI")));
			hm.Add(AssemblyTableName, rm);
			// Composite key: module number and command ID must both match. The left side is the
			// windows-extension table, so an explorer row is reached only through a matching
			// windows-extension row.
			rm = new AB_RelationshipMap(ModuleWindowsExtTableName, ModuleExplorerTableName, JoinType.LeftJoin, true);
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleWindowsExtTableName, "FWMWMDNO"), "=", new AB_QueryField(ModuleExplorerTableName, "FWMEMDNO")));
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleWindowsExtTableName, "FWMWCMID"), "=", new AB_QueryField(ModuleExplorerTableName, "FWMECMID")));
			hm.Add(ModuleExplorerTableName, rm);
			// Starts from the module table, but the second condition compares FWMWCMID from the
			// windows-extension table. This relationship therefore relies on the windows-extension
			// join defined above being part of the same query.
			rm = new AB_RelationshipMap(ModuleTableName, CommandExtensionTableName, JoinType.LeftJoin, true);
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleTableName, "FWMDNO"), "=", new AB_QueryField(CommandExtensionTableName, "FWCXMDNO")));
			rm.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleWindowsExtTableName, "FWMWCMID"), "=", new AB_QueryField(CommandExtensionTableName, "FWCXCMID")));
			hm.Add(CommandExtensionTableName, rm);
			return hm;
		}

		/// <summary>
		/// Loads the field maps for a given qualifier.
		/// </summary>
		/// <param name="Qualifier">Qualifier for which field should map against.</param>
		/// <returns>Dictionary of properties mapped to fields</returns>
		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			// Keyed by ap_DbName, the column name passed first to each constructor; Add throws if
			// the same column name is mapped twice.
			Dictionary<string, AB_DataSourcePropertyReference> h = new Dictionary<string, AB_DataSourcePropertyReference>();
			// Set before any reference is built, because the module-table references below read
			// ap_PrimaryTable as their source table.
			ap_PrimaryTable = ModuleTableName;

			// Only the module number reference passes the extra trailing true argument, so it is
			// the one column set apart from all the others here.
			AB_DataSourcePropertyReference f = new AB_DataSourcePropertyReference("FWMDNO", AB_ModuleEntity.ModuleNumberProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier, true);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDUS", AB_ModuleEntity.UserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDNM", AB_ModuleEntity.ModuleNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDDS", AB_ModuleEntity.ModuleDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			// Character columns with true/false equivalents translate the entity's boolean
			// property to and from the stored "Y" or "N". The same pattern repeats for each enable
			// or show flag below.
			f = new AB_DataSourcePropertyReference("FWMDENUI", AB_ModuleEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDENWN", AB_ModuleEntity.EnableForWindowsProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDENW3", AB_ModuleEntity.EnableForWebProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDSHNV", AB_ModuleEntity.ShowInNavigatorProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDENQY", AB_ModuleEntity.EnableForQueryProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			// The system and active flags are mapped as plain strings with no true/false
			// equivalents, unlike the enable flags above.
			f = new AB_DataSourcePropertyReference("FWMDSYFL", AB_ModuleEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACFL", AB_ModuleEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			// The active-change date and time are held in separate integer columns rather than one
			// date/time value.
			f = new AB_DataSourcePropertyReference("FWMDACDT", AB_ModuleEntity.ActiveChangeDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACTM", AB_ModuleEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACUS", AB_ModuleEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACSU", AB_ModuleEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACJB", AB_ModuleEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDACJN", AB_ModuleEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			// These application, system, sequence and display-sequence references pass null as
			// their table. They are therefore not tied to the module table or to any table joined
			// in am_LoadRelationshipMaps.
			f = new AB_DataSourcePropertyReference("FWSMAPNO", AB_ModuleEntity.ApplicationNumberProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSASYNO", AB_ModuleEntity.SystemNumber2Property, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSADPSQ", AB_ModuleEntity.DisplaySequence2Property, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSAAPNO", AB_ModuleEntity.ApplicationNumber2Property, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSASQNO", AB_ModuleEntity.SequenceNumber2Property, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			// Creation audit columns on the module table: date and time as integers, then user,
			// system user, job and job number as strings.
			f = new AB_DataSourcePropertyReference("FWMDCRDT", AB_ModuleEntity.CreateDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDCRTM", AB_ModuleEntity.CreateTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDCRUS", AB_ModuleEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDCRSU", AB_ModuleEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDCRJB", AB_ModuleEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDCRJN", AB_ModuleEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			// Last-change audit columns follow the same layout as the creation columns above.
			f = new AB_DataSourcePropertyReference("FWMDLCDT", AB_ModuleEntity.LastChangeDateProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDLCTM", AB_ModuleEntity.LastChangeTimeProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDLCUS", AB_ModuleEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDLCSU", AB_ModuleEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDLCJB", AB_ModuleEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMDLCJN", AB_ModuleEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
			h.Add(f.ap_DbName, f);

			// Despite its module-table prefix, this trigger flag column passes null as its table,
			// so it is not read from the module table reference set.
			f = new AB_DataSourcePropertyReference("FWMDTRFLV", AB_ModuleEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			// Windows-extension columns; because of the left join, they are empty for modules
			// without an extension row.
			f = new AB_DataSourcePropertyReference("FWMWSMIC", AB_ModuleEntity.ImageProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleWindowsExtTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// The same FWMWCMID column also appears in both the explorer and the command-extension
			// join conditions, so its value steers which rows those joins pick.
			f = new AB_DataSourcePropertyReference("FWMWCMID", AB_ModuleEntity.DefaultCommandIDProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleWindowsExtTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSMSYNO", AB_ModuleEntity.SystemNumberProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			// These four references use descriptive names rather than table column codes as their
			// database names, and they name no table. The dictionary keys for them are these names
			// as written.
			f = new AB_DataSourcePropertyReference("ParentModuleNumber", AB_ModuleEntity.ParentModuleNumberProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("AlternateModuleName", AB_ModuleEntity.AlternateModuleNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("AlternateModuleDescription", AB_ModuleEntity.AlternateModuleDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("ModuleParameters", AB_ModuleEntity.ModuleParametersProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			// Assembly columns come only from the row that matched the "MODULE" and "UI" join
			// conditions, and are empty when no such row exists.
			f = new AB_DataSourcePropertyReference("FWASNM", AB_ModuleEntity.AssemblyNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, AssemblyTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWASVSN", AB_ModuleEntity.AssemblyVersionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, AssemblyTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWASNMSPC", AB_ModuleEntity.NamespaceProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, AssemblyTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWASPKTN", AB_ModuleEntity.PublicKeyTokenProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, AssemblyTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWASCLTR", AB_ModuleEntity.CultureProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, AssemblyTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// More references with no source table, matching the other application and system
			// references above.
			f = new AB_DataSourcePropertyReference("FWSMDPSQ", AB_ModuleEntity.DisplaySequenceProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSMAPNMJ", AB_ModuleEntity.ApplicationNameProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWSMSYNMJ", AB_ModuleEntity.SystemNameProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, null, Qualifier);
			h.Add(f.ap_DbName, f);

			// A null-table flag that still uses the Y/N translation, like the module-table enable
			// flags.
			f = new AB_DataSourcePropertyReference("FWSMSHNV", AB_ModuleEntity.ShowInNavigatorForAppProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, null, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			// Explorer columns, reached through the windows-extension join on module number plus
			// command ID.
			f = new AB_DataSourcePropertyReference("FWMEMDNO", AB_ModuleEntity.meModuleNumberProperty, AB_EntityFieldType.Integer, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMECMID", AB_ModuleEntity.ModuleExplorerCommandIDProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMENM", AB_ModuleEntity.ModuleExplorerNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMEDS", AB_ModuleEntity.ModuleExplorerDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMECM", AB_ModuleEntity.ExplorerComponentProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMEBCM", AB_ModuleEntity.ExplorerBarComponentProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMECWCM", AB_ModuleEntity.ContentWindowComponentProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMEWMNM", AB_ModuleEntity.WAMNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMEWRNM", AB_ModuleEntity.WebroutineNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// The filter and position-to switches on the explorer row are stored as "Y"/"N"
			// characters and exposed as booleans.
			f = new AB_DataSourcePropertyReference("FWMEFLTR", AB_ModuleEntity.AllowFilterProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMEPOSN", AB_ModuleEntity.AllowPositionToProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			f.ap_DbTrueEquivalent = "Y";
			f.ap_DbFalseEquivalent = "N";
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWMESRHD", AB_ModuleEntity.SearchDefaultProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// The explorer row's own active flag is separate from FWMDACFL on the module table,
			// and is likewise a plain string.
			f = new AB_DataSourcePropertyReference("FWMEACFL", AB_ModuleEntity.meActiveFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ModuleExplorerTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// Command-extension columns, present only when both the module number and the
			// windows-extension command ID match.
			f = new AB_DataSourcePropertyReference("FWCXPATH", AB_ModuleEntity.PathProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, CommandExtensionTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			f = new AB_DataSourcePropertyReference("FWCXCMD", AB_ModuleEntity.ModuleExplorerExtensionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, CommandExtensionTableName, Qualifier);
			h.Add(f.ap_DbName, f);

			// The caller receives every reference built above, keyed by database name.
			return h;
		}
	}
}
