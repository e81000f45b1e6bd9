/*
 * Builds, once per process, a static registry that tells the data layer how stored values map onto
 * the properties of five framework entity types: system, application, module, module explorer and
 * command bar. A single static initializer fills a dictionary keyed by each entity's full type
 * name, and each value holds that entity's field references keyed by their ap_DbName. Every
 * reference pairs a key with an entity property, an AB_EntityFieldType and, for some flag fields,
 * the "Y" and "N" codes that stand for true and false. Callers read ap_FrameworkEntityArgMaps;
 * nothing else needs to run first, because the runtime fills the field before the class is first
 * used.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    /// <summary>
    /// The class adds only the static registry below; any instance members come from
    /// AB_InputAndReturnArgDataMaps.
    /// </summary>
    public class AB_FrameworkEntityDataMaps : AB_InputAndReturnArgDataMaps
    {
        #region  Static Initialization
        /// <summary>
        /// Filled by the static field initializer, so it is populated before the class is first
        /// accessed. An exception inside _GetInputArgMaps would surface as a
        /// TypeInitializationException, and the class would then stay unusable for the rest of the
        /// process. Look up an entity's maps by its namespace-qualified type name, for example
        /// typeof(AB_ModuleEntity).FullName.
        /// </summary>
        public static Dictionary<string, AB_InputAndReturnArgDataMaps> ap_FrameworkEntityArgMaps = _GetInputArgMaps();
        /// <summary>
        /// Builds one map set per entity type. Each set is added to the outer dictionary before its
        /// references are added. This works because the dictionary holds the same object that is
        /// filled afterwards.
        /// </summary>
        private static Dictionary<string, AB_InputAndReturnArgDataMaps> _GetInputArgMaps()
        {
            Dictionary<string, AB_InputAndReturnArgDataMaps> maps = new Dictionary<string, AB_InputAndReturnArgDataMaps>();

            // The object initializer sets ap_TypeFullName first so that the next line can use it
            // as the dictionary key. Dictionary.Add throws if two sets share a type name.
            AB_InputAndReturnArgDataMaps systemMaps = new AB_InputAndReturnArgDataMaps() { ap_TypeFullName = typeof(AB_SystemEntity).FullName };
            maps.Add(systemMaps.ap_TypeFullName, systemMaps);
            // One local variable is reused for every entry. Each assignment creates a new
            // reference object, so entries already added are not changed by later ones.
            AB_DataSourcePropertyReference reference =
                             new AB_DataSourcePropertyReference("FWSYNO", AB_SystemEntity.SystemNumberProperty, AB_EntityFieldType.ID);
            // Entries are keyed by ap_DbName. If one set gets the same key twice, Dictionary.Add
            // throws ArgumentException, and that fails the whole static initialization.
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYNM", AB_SystemEntity.SystemNameProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYDS", AB_SystemEntity.SystemDescriptionProperty, AB_EntityFieldType.String);
            // This String-typed entry still gets "Y"/"N" equivalents set, the same way the Boolean
            // entries below do.
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // Here the "Y"/"N" pair is passed to the constructor and then also assigned through
            // the two properties. The values are identical either way.
            reference = new AB_DataSourcePropertyReference("FWSYENUI", AB_SystemEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.Boolean, "Y", "N");
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // Unlike the other Boolean entries in this set, this one uses the shorter constructor
            // and gets its "Y"/"N" codes only through the property assignments.
            reference = new AB_DataSourcePropertyReference("FWSYENWN", AB_SystemEntity.EnableForWindowsProperty, AB_EntityFieldType.Boolean);
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYENW3", AB_SystemEntity.EnableForWebProperty, AB_EntityFieldType.Boolean, "Y", "N");
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYFLTR", AB_SystemEntity.AllowFilterProperty, AB_EntityFieldType.Boolean, "Y", "N");
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSYPOSN", AB_SystemEntity.AllowPositionToProperty, AB_EntityFieldType.Boolean, "Y", "N");
            reference.ap_DbTrueEquivalent = "Y";
            reference.ap_DbFalseEquivalent = "N";
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // From here to the end of the system set, entries are plain String fields with no
            // true/false codes.
            reference = new AB_DataSourcePropertyReference("FWSWSCTY", AB_SystemEntity.SecurityComponentProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSWINCM", AB_SystemEntity.InitializationComponentProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSWSMIC", AB_SystemEntity.IconNameProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSWSWCM", AB_SystemEntity.HelpAboutSplashComponentProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSWNVCM", AB_SystemEntity.NavigatorComponentProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSWIMGE", AB_SystemEntity.ImageComponentProperty, AB_EntityFieldType.String);
            systemMaps.ap_Maps.Add(reference.ap_DbName, reference);

            // The application set has six entries. Two of them, the number and the display
            // sequence, are typed ID; the rest are String.
            AB_InputAndReturnArgDataMaps applicationMaps = new AB_InputAndReturnArgDataMaps() { ap_TypeFullName = typeof(AB_ApplicationEntity).FullName };
            maps.Add(applicationMaps.ap_TypeFullName, applicationMaps);
            reference = new AB_DataSourcePropertyReference("FWSAAPNO", AB_ApplicationEntity.ApplicationNumberProperty, AB_EntityFieldType.ID);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSAAPNMJ", AB_ApplicationEntity.ApplicationNameProperty, AB_EntityFieldType.String);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSAAPDSJ", AB_ApplicationEntity.ApplicationDescriptionProperty, AB_EntityFieldType.String);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSADPSQ", AB_ApplicationEntity.DisplaySequenceProperty, AB_EntityFieldType.ID);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWAWTOIC", AB_ApplicationEntity.OpenImageProperty, AB_EntityFieldType.String);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWAWTCIC", AB_ApplicationEntity.ClosedImageProperty, AB_EntityFieldType.String);
            applicationMaps.ap_Maps.Add(reference.ap_DbName, reference);

            // The module set has two ID-typed entries and one Boolean entry; the rest are typed
            // Unknown.
            AB_InputAndReturnArgDataMaps moduleMaps = new AB_InputAndReturnArgDataMaps() { ap_TypeFullName = typeof(AB_ModuleEntity).FullName };
            maps.Add(moduleMaps.ap_TypeFullName, moduleMaps);
            reference = new AB_DataSourcePropertyReference("FWSMAPNO", AB_ModuleEntity.ApplicationNumberProperty, AB_EntityFieldType.ID);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMMDNO", AB_ModuleEntity.ModuleNumberProperty, AB_EntityFieldType.ID);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMMDNMJ", AB_ModuleEntity.ModuleNameProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMMDDSJ", AB_ModuleEntity.ModuleDescriptionProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWSMDPSQ", AB_ModuleEntity.DisplaySequenceProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMWSMIC", AB_ModuleEntity.ImageProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMWCMID", AB_ModuleEntity.DefaultCommandIDProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // This is the only Boolean entry in the module set. Its "Y"/"N" codes come through the
            // constructor alone, with no follow-up property assignments.
            reference = new AB_DataSourcePropertyReference("FWSMSHNV", AB_ModuleEntity.ShowInNavigatorProperty, AB_EntityFieldType.Boolean, "Y", "N");
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASNM", AB_ModuleEntity.AssemblyNameProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASVSN", AB_ModuleEntity.AssemblyVersionProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASNMSPC", AB_ModuleEntity.NamespaceProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASPKTN", AB_ModuleEntity.PublicKeyTokenProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWASCLTR", AB_ModuleEntity.CultureProperty, AB_EntityFieldType.Unknown);
            moduleMaps.ap_Maps.Add(reference.ap_DbName, reference);

            // The module explorer set begins with a key written as a full word, unlike the short
            // codes used everywhere else. Lookups by ap_DbName must use that exact text.
            AB_InputAndReturnArgDataMaps explorerMaps = new AB_InputAndReturnArgDataMaps() { ap_TypeFullName = typeof(AB_ModuleExplorerEntity).FullName };
            maps.Add(explorerMaps.ap_TypeFullName, explorerMaps);
            reference = new AB_DataSourcePropertyReference("ModuleExplorerExtension", AB_ModuleExplorerEntity.ModuleExplorerExtensionProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEMDNO", AB_ModuleExplorerEntity.ModuleNumberProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECMID",
              AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMENM", AB_ModuleExplorerEntity.ModuleExplorerNameProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEDS", AB_ModuleExplorerEntity.ModuleExplorerDescriptionProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECM", AB_ModuleExplorerEntity.ExplorerComponentProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEBCM", AB_ModuleExplorerEntity.ExplorerBarComponentProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMECWCM", AB_ModuleExplorerEntity.ContentWindowComponentProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // The field type is Unknown, yet the "Y"/"N" pair is still supplied, as it is for
            // FWMEPOSN below.
            reference = new AB_DataSourcePropertyReference("FWMEFLTR", AB_ModuleExplorerEntity.AllowFilterProperty, AB_EntityFieldType.Unknown, "Y", "N");
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMEPOSN", AB_ModuleExplorerEntity.AllowPositionToProperty, AB_EntityFieldType.Unknown, "Y", "N");
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWMESRHD", AB_ModuleExplorerEntity.SearchDefaultProperty, AB_EntityFieldType.Unknown);
            explorerMaps.ap_Maps.Add(reference.ap_DbName, reference);

            // Every command bar entry is typed Unknown.
            AB_InputAndReturnArgDataMaps commandBarMaps = new AB_InputAndReturnArgDataMaps() { ap_TypeFullName = typeof(AB_CommandBarEntity).FullName };
            maps.Add(commandBarMaps.ap_TypeFullName, commandBarMaps);
            reference = new AB_DataSourcePropertyReference("FWBCNO", AB_CommandBarEntity.CommandBarNumberProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWBCTYPE", AB_CommandBarEntity.CommandBarTypeProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWBCNM", AB_CommandBarEntity.CommandBarNameProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWBCDS", AB_CommandBarEntity.CommandBarDescriptionProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // The key contains the digit zero, not the letter O, and the next entry uses the digit
            // one. Both must match exactly when looking them up.
            reference = new AB_DataSourcePropertyReference("FWBC0SLT", AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWBC1SLT", AB_CommandBarEntity.OneItemsSelectedDefaultProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            reference = new AB_DataSourcePropertyReference("FWBCMSLT",
              AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty, AB_EntityFieldType.Unknown);
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);
            // This entry passes the property as the string literal "IsSubMenu" instead of a static
            // property member like the others. Renaming the entity member will therefore not be
            // caught by the compiler.
            reference = new AB_DataSourcePropertyReference("MAINCB",
              "IsSubMenu", AB_EntityFieldType.Unknown, "Y", "N");
            commandBarMaps.ap_Maps.Add(reference.ap_DbName, reference);

            // The returned dictionary holds exactly five map sets. It becomes the value of
            // ap_FrameworkEntityArgMaps.
            return maps;
        }
        #endregion
    }
}
