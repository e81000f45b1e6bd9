/*
 * Maps the properties of SystemAppModEntity onto the FWSM table and seven tables joined to it, for
 * a data layer built on AB_DataMaps. am_LoadRelationshipMaps returns join descriptions keyed by
 * the joined table's code. Each join starts from FWSM except the FWME join, which is declared from
 * FWMW. am_LoadFieldMaps returns one AB_DataSourcePropertyReference per column, keyed by its
 * ap_DbName; each reference names the table that holds its column, using the same table-code
 * constants that key the relationship dictionary. As a side effect, am_LoadFieldMaps sets the
 * inherited ap_PrimaryTable to FWSM.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.SystemAppModDataMaps
{
    /// <summary>
    /// Holds no per-instance state of its own. Both overrides build new dictionaries and new map
    /// objects on every call, so callers never share a returned collection between two calls.
    /// </summary>
    public class SystemAppModMaps : AB_DataMaps
    {
        /// <summary>
        /// One static list holding the single category "*ALL". It is passed as the data-category
        /// argument to every field reference built in am_LoadFieldMaps and is shared across all
        /// instances of this class.
        /// </summary>
        protected static List<string> DefaultDataCategories = new List<string>() {"*ALL"};
        /// <summary>
        /// Four-letter table codes. Every FW-prefixed column name in this class starts with the
        /// code of the table it belongs to, for example FWSMMDNO in FWSM or FWMDNO in FWMD. The
        /// same codes are the keys of the relationship dictionary.
        /// </summary>
        protected const string CommandExtensionTableName = "FWCX";
        protected const string AssemblyTableName = "FWAS";
        protected const string SystemAppModTableName = "FWSM";
        protected const string ModuleWindowsExtTableName = "FWMW";
        protected const string ModuleTableName = "FWMD";
        protected const string ApplicationTableName = "FWAP";
        protected const string SystemTableName = "FWSY";
        protected const string ModuleExplorerTableName = "FWME";

        public SystemAppModMaps() { }
        /// <summary>
        /// Hands qualifier to AB_DataMaps. am_LoadFieldMaps receives its own qualifier argument and
        /// passes that one to every field reference it builds.
        /// </summary>
        public SystemAppModMaps(string qualifier) : base(qualifier) { }

        /// <summary>
        /// Builds seven INNER joins, one per table joined to the module rows, keyed by the target
        /// table's code. Dictionary.Add throws ArgumentException on a repeated key, so each target
        /// table can appear once. Worked example: an FWSM row with FWSMMDNO = 42, FWSMAPNO = 3 and
        /// FWSMSYNO = 1 pairs with FWMDNO = 42, FWAPNO = 3 and FWSYNO = 1. It pairs with FWMW and
        /// FWCX rows whose module number is 42, and with FWAS rows where FWASRFID = 42. It pairs
        /// with FWME rows matching 42 plus the FWMW row's command id.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> relationships = new Dictionary<string, AB_RelationshipMap>();

            // Joins FWMW on module number alone. FWMWCMID from this table is read again by the
            // FWME join condition further down.
            AB_RelationshipMap rel = new AB_RelationshipMap(SystemAppModTableName, ModuleWindowsExtTableName, JoinType.INNER, true);
            rel.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMMDNO"), "=", new AB_QueryField(ModuleWindowsExtTableName, "FWMWMDNO")));
            relationships.Add(ModuleWindowsExtTableName, rel);
            // The assembly join carries three conditions. FWASRFID must equal the module number,
            // and the FWAS row must also have reference type MODULE and tag UI. FWAS rows that
            // share the id but have another reference type or tag do not satisfy the join.
            rel = new AB_RelationshipMap(SystemAppModTableName, AssemblyTableName, JoinType.INNER, true);
            rel.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMMDNO"), "=", new AB_QueryField(AssemblyTableName, "FWASRFID")));
            rel.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(AssemblyTableName, "FWASRFTYP"), "=", new AB_QueryConstant("MODULE")));
            rel.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(AssemblyTableName, "FWASTAG"), "=", new AB_QueryConstant("UI")));
            relationships.Add(AssemblyTableName, rel);

            // These five maps are created first and given their conditions afterwards. Nothing
            // reads them until they are added to the dictionary, so this split does not change the
            // result.
            AB_RelationshipMap modMap = new AB_RelationshipMap(SystemAppModTableName, ModuleTableName, JoinType.INNER, true);
            AB_RelationshipMap appMap = new AB_RelationshipMap(SystemAppModTableName, ApplicationTableName, JoinType.INNER, true);
            AB_RelationshipMap sysMap = new AB_RelationshipMap(SystemAppModTableName, SystemTableName, JoinType.INNER, true);
            // Unlike the other six, this join is declared from FWMW rather than FWSM, yet one of
            // its conditions below still compares a column of FWSM.
            AB_RelationshipMap exMap = new AB_RelationshipMap(ModuleWindowsExtTableName, ModuleExplorerTableName, JoinType.INNER, true);
            AB_RelationshipMap cmdMap = new AB_RelationshipMap(SystemAppModTableName, CommandExtensionTableName, JoinType.INNER, true);

            // Module, application and system are each matched on one key column of FWSM: FWSMMDNO
            // against FWMDNO, FWSMAPNO against FWAPNO, and FWSMSYNO against FWSYNO.
            modMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMMDNO"), "=", new AB_QueryField(ModuleTableName, "FWMDNO")));
            appMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMAPNO"), "=", new AB_QueryField(ApplicationTableName, "FWAPNO")));
            sysMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMSYNO"), "=", new AB_QueryField(SystemTableName, "FWSYNO")));

            // FWME has two conditions, one on FWSM's module number and one on FWMW's command id,
            // so an FWME row must agree with both tables. Example: module 42 whose FWMW row has
            // FWMWCMID = X satisfies only FWME rows with FWMEMDNO = 42 and FWMECMID = X.
            exMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMMDNO"), "=", new AB_QueryField(ModuleExplorerTableName, "FWMEMDNO")));
            exMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(ModuleWindowsExtTableName, "FWMWCMID"), "=", new AB_QueryField(ModuleExplorerTableName, "FWMECMID")));

            // FWCX is matched on module number only, so every FWCX row with FWCXMDNO equal to
            // FWSMMDNO satisfies this condition.
            cmdMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(SystemAppModTableName, "FWSMMDNO"), "=", new AB_QueryField(CommandExtensionTableName, "FWCXMDNO")));

            // The key for each entry is the target table constant. It is the same value given as
            // the table argument to the field references for that table in am_LoadFieldMaps.
            relationships.Add(ModuleTableName, modMap);
            relationships.Add(ApplicationTableName, appMap);
            relationships.Add(SystemTableName, sysMap);
            relationships.Add(ModuleExplorerTableName, exMap);
            relationships.Add(CommandExtensionTableName, cmdMap);

            return relationships;
        }

        /// <summary>
        /// Builds the column-to-property mapping. Each reference ties one database column to an
        /// entity property, a field type, the shared "*ALL" category list, the table that holds the
        /// column and the caller's qualifier. Entries are keyed by ap_DbName, so Dictionary.Add
        /// throws ArgumentException if two references report the same name. The method also assigns
        /// ap_PrimaryTable, which therefore holds FWSM after any call.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> references = new Dictionary<string, AB_DataSourcePropertyReference>();

            //Add table entity properties:
            ap_PrimaryTable = SystemAppModTableName;
            // Columns of the primary table take their table from ap_PrimaryTable, which was set to
            // FWSM just above. Columns of joined tables further down name their table constant
            // directly instead.
            AB_DataSourcePropertyReference reference = new AB_DataSourcePropertyReference("FWSMSYNO", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMAPNO", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ApplicationNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);          
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMUS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.UserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);           
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMMDNO", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            // These four references use descriptive names instead of FW-prefixed column codes, but
            // like their neighbours they are attributed to the primary table.
            reference = new AB_DataSourcePropertyReference("ParentModuleNumber", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ParentModuleNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("AlternateModuleName", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AlternateModuleNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("AlternateModuleDescription", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AlternateModuleDescriptionProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("ModuleParameters", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleParametersProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMSQNO", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.SequenceNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            // Boolean columns are stored as characters, so each BOOLEAN reference is given the
            // stored value for true ("Y") and for false ("N"). Every BOOLEAN mapping in this
            // method sets both values, in either order.
            reference = new AB_DataSourcePropertyReference("FWSMENUI", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ap_PrimaryTable, qualifier);
            reference.ap_DbFalseEquivalent = "N";
            reference.ap_DbTrueEquivalent = "Y";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMENWN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.EnableForWindowsProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ap_PrimaryTable, qualifier);
            reference.ap_DbFalseEquivalent = "N";
            reference.ap_DbTrueEquivalent = "Y";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMENW3", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.EnableForWebProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ap_PrimaryTable, qualifier);
            reference.ap_DbFalseEquivalent = "N";
            reference.ap_DbTrueEquivalent = "Y";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMSHNV", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ShowInNavigatorForAppProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ap_PrimaryTable, qualifier);
            reference.ap_DbFalseEquivalent = "N";
            reference.ap_DbTrueEquivalent = "Y";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMDPSQ", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.DisplaySequenceProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMSYFL", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.SystemFlagProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            // Creation date and creation time are two separate NUMBER columns rather than one date
            // value. The same split repeats for the last-change stamps (FWSMLC..) and the
            // active-change stamps (FWSMAC..).
            reference = new AB_DataSourcePropertyReference("FWSMCRDT", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateDateProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMCRTM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateTimeProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMCRUS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMCRSU", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateSystemUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMCRJB", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateJobProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMCRJN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CreateJobNumberProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCDT", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeDateProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCTM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeTimeProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCUS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCSU", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeSystemUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCJB", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeJobProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMLCJN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.LastChangeJobNumberProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            // FWSMACFL is mapped as CHARACTER, not BOOLEAN, so no Y/N equivalents are set for the
            // active flag.
            reference = new AB_DataSourcePropertyReference("FWSMACFL", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACDT", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeDateProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACTM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeTimeProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACUS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACSU", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACJB", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeJobProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMACJN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ap_PrimaryTable, qualifier);
            references.Add(reference.ap_DbName, reference);
            // From here on, each column belongs to a joined table. The table constant passed here
            // is the same key that identifies that table's entry in am_LoadRelationshipMaps.
            reference = new AB_DataSourcePropertyReference("FWMDNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMDDS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleDescriptionProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMDENQY", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.EnableForQueryProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ModuleTableName, qualifier);
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWAPNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ApplicationNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ApplicationTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.SystemNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, SystemTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            // Image and default command id come from FWMW. FWMWCMID is also the column that the
            // FWME join compares against FWMECMID.
            reference = new AB_DataSourcePropertyReference("FWMWSMIC", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ImageProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleWindowsExtTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMWCMID", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.DefaultCommandIDProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleWindowsExtTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            // These five assembly columns come from FWAS. The relationship for FWAS limits its
            // rows to reference type MODULE and tag UI.
            reference = new AB_DataSourcePropertyReference("FWASNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AssemblyNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, AssemblyTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASVSN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AssemblyVersionProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, AssemblyTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASNMSPC", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.NamespaceProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, AssemblyTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASPKTN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.PublicKeyTokenProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, AssemblyTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASCLTR", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.CultureProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, AssemblyTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            // This flag comes from the module table FWMD. It is distinct from the FWSM-level
            // FWSMSHNV, which is mapped above to ShowInNavigatorForAppProperty.
            reference = new AB_DataSourcePropertyReference("FWMDSHNV", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ShowInNavigatorProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ModuleTableName, qualifier);
            reference.ap_DbFalseEquivalent = "N";
            reference.ap_DbTrueEquivalent = "Y";
            references.Add(reference.ap_DbName, reference);
            // FWMEMDNO and FWMEACFL feed meModuleNumberProperty and meActiveFlagProperty. These
            // are separate properties from ModuleNumberProperty and ActiveFlagProperty, which are
            // fed by FWSMMDNO and FWSMACFL.
            reference = new AB_DataSourcePropertyReference("FWMEMDNO", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.meModuleNumberProperty, AB_EntityFieldType.NUMBER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECMID", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleExplorerCommandIDProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMENM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleExplorerNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEDS", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleExplorerDescriptionProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ExplorerComponentProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEBCM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ExplorerBarComponentProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECWCM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ContentWindowComponentProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEWMNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.WAMNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEWRNM", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.WebroutineNameProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            // The two FWME permission flags use the same "Y"/"N" encoding as the FWSM and FWMD
            // flags above.
            reference = new AB_DataSourcePropertyReference("FWMEFLTR", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AllowFilterProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEPOSN", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.AllowPositionToProperty, AB_EntityFieldType.BOOLEAN, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMESRHD", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.SearchDefaultProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEACFL", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.meActiveFlagProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, ModuleExplorerTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            // Both FWCX columns come from the command-extension table, which is joined on module
            // number alone.
            reference = new AB_DataSourcePropertyReference("FWCXPATH", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.PathProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, CommandExtensionTableName, qualifier);
            references.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWCXCMD", NORSAVAN.SystemAppModDataEntity.SystemAppModEntity.ModuleExplorerExtensionProperty, AB_EntityFieldType.CHARACTER, DefaultDataCategories, CommandExtensionTableName, qualifier);
            references.Add(reference.ap_DbName, reference);

            // Sixty-two references are constructed above. A repeated ap_DbName would throw before
            // this line, so any dictionary returned here holds exactly 62 entries.
            return references;
        }
    }
}
