/*
 * Gathers the pieces of one system into a flat object: a single system entity, a single licensing
 * entity and many observable collections for applications, modules, module explorer views and
 * columns, command bars and commands, components, options, assembly extensions, listings, queries
 * and security questions. Every collection is an AB_UniqueEntityObservableCollection, whose
 * am_AddEntity returns false and skips an entity whose ap_UniqueKey is already present, so code
 * filling this object can offer the same entity many times and keep one copy. The constructor
 * creates every collection empty, while the two single entities stay null until a caller assigns
 * them.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;

namespace OBMERA.ImportExportUtility.BP
{
    public class AB_FlatAcceleratorSystem
    {
        /// <summary>
        /// Creating all collections up front lets callers enumerate any of them, or call
        /// am_AddEntity on it, straight away without null checks. Because the setters are public, a
        /// caller may still swap in another collection instance afterwards.
        /// </summary>
        public AB_FlatAcceleratorSystem()
        {
            // Adding through the inherited Add or Insert skips the key check, so only am_AddEntity
            // keeps a collection free of duplicate keys.
            ap_ApplicationEntities = new AB_UniqueEntityObservableCollection<AB_ApplicationEntity>();
            ap_SystemAppModEntities = new AB_UniqueEntityObservableCollection<SystemAppModEntity>();
            ap_SystemApplicationEntities = new AB_UniqueEntityObservableCollection<SystemApplicationEntity>();
            ap_ModuleEntities = new AB_UniqueEntityObservableCollection<AB_ModuleEntity>();
            ap_ModuleExplorerEntities = new AB_UniqueEntityObservableCollection<AB_ModuleExplorerEntity>();
            ap_ViewReferences = new AB_UniqueEntityObservableCollection<AB_ViewReferenceEntity>();
            ap_Views = new AB_UniqueEntityObservableCollection<AB_ModuleExplorerViewEntity>();
            ap_ViewColumns = new AB_UniqueEntityObservableCollection<AB_ViewColumnEntity>();
            // Each element type, including those from the referenced entity namespaces rather than
            // AB_ types, must derive from AB_BusinessObjectEntityBase to satisfy the collection's
            // constraint, and that constraint is what makes ap_UniqueKey available for the
            // duplicate check.
            ap_CommandBarAssignmentReferenceEntities = new AB_UniqueEntityObservableCollection<AssignmentRefEntity>();
            ap_CommandBarEntities = new AB_UniqueEntityObservableCollection<AB_CommandBarEntity>();
            ap_CommandBarElementEntities = new AB_UniqueEntityObservableCollection<AB_CommandBarElementEntity>();
            ap_CommandEntities = new AB_UniqueEntityObservableCollection<AB_CommandEntity>();
            ap_SBInterfaceEntities = new AB_UniqueEntityObservableCollection<AB_StandardBaseInterfaceEntity>();
            ap_ComponentEntities = new AB_UniqueEntityObservableCollection<ComponentEntity>();
            ap_OptionReferenceEntities = new AB_UniqueEntityObservableCollection<AB_OptionRefEntity>();
            ap_OptionGroupEntities = new AB_UniqueEntityObservableCollection<AB_OptionTabEntity>();
            ap_GroupOptionReferenceEntities = new AB_UniqueEntityObservableCollection<AB_GroupOptionEntity>();
            ap_OptionEntities = new AB_UniqueEntityObservableCollection<AB_OptionEntity>();
            ap_OptionValueEntities = new AB_UniqueEntityObservableCollection<AB_OptionValueEntity>();
            ap_AssemblyExtensionEntities = new AB_UniqueEntityObservableCollection<AB_AssemblyExtensionEntity>();
            ap_ListingEntities = new AB_UniqueEntityObservableCollection<ListingEntity>();
            ap_QueryEntities = new AB_UniqueEntityObservableCollection<AB_QueryEntity>();
            ap_QueryConditionEntities = new AB_UniqueEntityObservableCollection<AB_QueryConditionEntity>();
            ap_QueryViewFieldEntities = new AB_UniqueEntityObservableCollection<AB_QueryViewFieldEntity>();
            ap_QueryGroupEntities = new AB_UniqueEntityObservableCollection<AB_QueryGroupEntity>();
            ap_SecurityQuestionEntities = new AB_UniqueEntityObservableCollection<AB_SecurityQuestionEntity>();
            ap_UserSecurityQuestionEntities = new AB_UniqueEntityObservableCollection<AB_UserSecurityQuestionEntity>();
        }

        /// <summary>
        /// Root entity for the system; the constructor leaves it null.
        /// </summary>
        public AB_SystemEntity ap_SystemEntity { get; set; }

        public AB_UniqueEntityObservableCollection<AB_ApplicationEntity> ap_ApplicationEntities { get; set; }

        public AB_UniqueEntityObservableCollection<SystemApplicationEntity> ap_SystemApplicationEntities { get; set; }

        public AB_UniqueEntityObservableCollection<SystemAppModEntity>
            ap_SystemAppModEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_ModuleEntity>
            ap_ModuleEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_ModuleExplorerEntity>
            ap_ModuleExplorerEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_ViewReferenceEntity>
            ap_ViewReferences { get; set; }

        /// <summary>
        /// Holds AB_ModuleExplorerViewEntity items and is kept apart from ap_ViewReferences and
        /// ap_ViewColumns, so each kind is deduplicated on its own and the same key may appear in
        /// more than one of them.
        /// </summary>
        public AB_UniqueEntityObservableCollection<AB_ModuleExplorerViewEntity>
            ap_Views { get; set; }

        public AB_UniqueEntityObservableCollection<AB_ViewColumnEntity>
            ap_ViewColumns { get; set; }

        public AB_UniqueEntityObservableCollection<AssignmentRefEntity>
            ap_CommandBarAssignmentReferenceEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_CommandBarEntity>
            ap_CommandBarEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_CommandBarElementEntity>
            ap_CommandBarElementEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_CommandEntity>
            ap_CommandEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_StandardBaseInterfaceEntity>
            ap_SBInterfaceEntities { get; set; }

        public AB_UniqueEntityObservableCollection<ComponentEntity>
            ap_ComponentEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_OptionRefEntity>
            ap_OptionReferenceEntities { get; set; }

        /// <summary>
        /// Holds AB_OptionTabEntity items. am_AddEntity compares them by ap_UniqueKey only, so if
        /// two tabs share a key but differ in content, only the first one added is kept.
        /// </summary>
        public AB_UniqueEntityObservableCollection<AB_OptionTabEntity>
            ap_OptionGroupEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_GroupOptionEntity>
            ap_GroupOptionReferenceEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_OptionEntity>
            ap_OptionEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_OptionValueEntity>
            ap_OptionValueEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_AssemblyExtensionEntity>
            ap_AssemblyExtensionEntities { get; set; }

        /// <summary>
        /// Holds ListingEntity items from the referenced namespace. Like the other collections, it
        /// raises CollectionChanged on each successful add, so bound views update as it fills.
        /// </summary>
        public AB_UniqueEntityObservableCollection<ListingEntity>
            ap_ListingEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_SecurityQuestionEntity>
            ap_SecurityQuestionEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_UserSecurityQuestionEntity>
            ap_UserSecurityQuestionEntities { get; set; }
            
        public AB_UniqueEntityObservableCollection<AB_QueryEntity>
            ap_QueryEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_QueryConditionEntity>
            ap_QueryConditionEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_QueryViewFieldEntity>
            ap_QueryViewFieldEntities { get; set; }

        public AB_UniqueEntityObservableCollection<AB_QueryGroupEntity>
            ap_QueryGroupEntities { get; set; }

        /// <summary>
        /// Single licensing entity, null until assigned, with no duplicate check of its own.
        /// </summary>
        public AB_LicensingEntity
            ap_LicensingEntity { get; set; }   
    }
}
