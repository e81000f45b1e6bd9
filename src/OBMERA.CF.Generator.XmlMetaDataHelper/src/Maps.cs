/*
 * Builds a static registry that describes how generator entity types are written as XML elements,
 * with their scalar attributes and nested collections. The static constructor of Maps creates one
 * AB_EntityMaps per entity type, stores it under the type's assembly-qualified name, and fills it
 * with AB_AttributeMap and AB_CollectionMap entries. Each add call stamps the owning type onto the
 * map, which the maps need to resolve their PropertyInfo lazily by reflection on first read.
 * Collection maps name the element type they hold, and every such type is itself registered here,
 * so a consumer can walk from the system record through applications and modules down to fields
 * and views.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.Generator.XmlMetaDataHelper
{
    /// <summary>
    /// Registry holder; AllEntityMaps is filled by the static constructor, which the runtime runs
    /// before the first access to AllEntityMaps (reading the const fields alone does not trigger
    /// it, since consts are inlined).
    /// </summary>
    internal static class Maps
    {
        /// <summary>
        /// Element name for the application record, used when that entity is registered below so
        /// other code can refer to the same name.
        /// </summary>
        public const string ApplicationRecordXmlName = "ApplicationRecord";
        /// <summary>
        /// XML attribute holding the application number on the application record; the application
        /// registration below uses this constant instead of a literal.
        /// </summary>
        public const string ApplicationEntityApplicationNumberXmlName = "FWSAAPNO";

        /// <summary>
        /// Keyed by Type.AssemblyQualifiedName, so a lookup needs the exact runtime type:
        /// AB_GenerationViewColumnEntity and AB_ViewColumnEntity, for example, have separate
        /// entries with different element names ("Field" vs "ViewFieldRecord").
        /// </summary>
        internal static Dictionary<String, AB_EntityMaps> AllEntityMaps { get; set; }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so registering a type twice
        /// or giving one entity two maps with the same property name fails here; inside a static
        /// constructor that surfaces as TypeInitializationException and leaves Maps unusable for
        /// the rest of the AppDomain.
        /// </summary>
        static Maps()
        {
            AllEntityMaps = new Dictionary<string, AB_EntityMaps>();

            // Virtual property
            AB_EntityMaps entityMap = new AB_EntityMaps(typeof(AB_CalculationVirtualEntity), "VirtualProperty");
            // Adding the map to the registry before filling it works because entityMap is a
            // reference: the later add calls change the same object the dictionary already holds.
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // When the XML attribute and the entity property share a name, the same string is
            // passed for both arguments.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("VirtualPropertyName", "VirtualPropertyName"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("Operator", "Operator"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("VirtualPropertyType", "VirtualPropertyType"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("Constant", "Constant"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("VirtualPropertyFieldType", "VirtualPropertyFieldType"));

            // Field
            entityMap = new AB_EntityMaps(typeof(AB_GenerationViewColumnEntity), "Field");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // Property names here come from static descriptors; FieldName and FieldDesc use
            // descriptors declared on AB_ViewColumnEntity, so OwnerType.GetProperty on
            // AB_GenerationViewColumnEntity must find a property of that name when
            // EntityPropertyInfo is read.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldElementName", AB_GenerationViewColumnEntity.EntityPropertyNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldName", AB_ViewColumnEntity.ViewFieldProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldDesc", AB_ViewColumnEntity.ColumnDescriptionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("PropertyType", AB_GenerationViewColumnEntity.PropertyTypeProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldVisualization", AB_GenerationViewColumnEntity.FieldVisualizationProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DisplayedAsDropdown", "DisplayedAsDropdown"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DisplayAttributeInfo", "DisplayAttributeInfo"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldLength", "FieldLength"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldDecimals", "FieldDecimals"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("CategoryList", "CategoryList"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsDetailField", "IsDetailField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsAuditStampField", "IsAuditStampField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("AuditStampFieldType", "AuditStampFieldType"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsDeleteFlagField", "IsDeleteFlagField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsTitleField", "IsTitleField"));
            // XML and property names differ here: the attribute "IsDoNotCopyField" fills property
            // IsFieldNotToCopy. PropertyMaps is keyed by the property name, so finding a map from
            // an XML name means searching the values.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsDoNotCopyField", "IsFieldNotToCopy"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsExplorerBarField", "IsExplorerBarField"));
            // Each display-sequence attribute maps to a property whose name ends in "Nullable"
            // rather than to a same-named property.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DetailDisplaySequence", "DetailFieldDisplaySequenceNullable"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("AuditStampDisplaySequence", "AuditStampDisplaySequenceNullable"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("TitleFieldDisplaySequence", "TitleFieldDisplaySequenceNullable"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsRequired", "IsRequiredField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsIdentity", "IsIdentity"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsComputedColumn", "IsComputedColumn"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsExtendedSearchField", "IsExtendedSearchField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsJoinedField", "IsJoinedField"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("JoinedFileName", "JoinedFileName"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsVirtual", "IsVirtual"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("VirtualFieldType", "VirtualFieldType"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("SubstringStartPosition", "SubstringStartPosition"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("SubstringEndPosition", "SubstringEndPosition"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("SubstringPropertyName", "SubstringPropertyName"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("IsAutoIncrementedInCode", "IsAutoIncrementedInCode"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("VirtualConcatenationSeperator", "VirtualConcatenationSeperator"));
            // Field elements nest a "VirtualProperties" collection whose items are written with
            // the VirtualProperty map registered first above, found through
            // TypeContainedInCollection.
            entityMap.am_AddCollectionMap(new AB_CollectionMap("VirtualProperties", typeof(AB_CalculationVirtualEntity), "VirtualCalculationFields"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("AdditionalDataMapParameters", "AdditionalDataMapParameters"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("StringFormat", "StringFormat"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("BroadcastMemberOnSearchTags", "BroadcastMemberOnSearchTags"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("BroadcastMemberOnPreloadTags", "BroadcastMemberOnPreloadTags"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("BroadcastMemberAlwaysTags", "BroadcastMemberAlwaysTags"));

            // View field
            entityMap = new AB_EntityMaps(typeof(AB_ViewColumnEntity), "ViewFieldRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // Plain view columns carry only the field name; the ViewFields collections of the view
            // reference and drop-down maps use this entry.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldName", AB_ViewColumnEntity.ViewFieldProperty.ap_PropertyName));

            // Foreign key map
            entityMap = new AB_EntityMaps(typeof(AB_ParentToChildKeyMap), "ForeignKeyMapRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("MapFromElementName", "MapFromElementName"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("MapToElementName", "MapToElementName"));

            // Key record
            entityMap = new AB_EntityMaps(typeof(AB_KeyRecordColumn), "KeyRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // Key records reuse the view column's field property name under the same XML name
            // "FieldName".
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FieldName", AB_ViewColumnEntity.ViewFieldProperty.ap_PropertyName));

            // Additional module information
            entityMap = new AB_EntityMaps(typeof(AB_AdditionalInformationEntity), "AdditionalModuleInformation");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DetailName", AB_ModuleEntity.DetailComponentNameProperty.ap_PropertyName));

            // View reference
            entityMap = new AB_EntityMaps(typeof(AB_GenerationModuleExplorerViewEntity), "ViewReferenceRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // The short coded XML attribute names are used exactly as they stand and are paired
            // with property names taken from AB_ModuleExplorerViewEntity descriptors.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWRWRFID", AB_ModuleExplorerViewEntity.ReferenceIDProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWRWRFEX", AB_ModuleExplorerViewEntity.ReferenceExtensionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWRWVWNM", AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWRWVWDSJ", AB_ModuleExplorerViewEntity.ViewDescriptionProperty.ap_PropertyName));
            // A view reference nests its columns as AB_ViewColumnEntity items, which take the
            // "ViewFieldRecord" element map.
            entityMap.am_AddCollectionMap(new AB_CollectionMap("ViewFields", typeof(AB_ViewColumnEntity), "ViewColumns"));

            // Module explorer
            entityMap = new AB_EntityMaps(typeof(AB_GenerationModuleExplorerEntity), "ModuleExplorerRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMEMDNO", AB_ModuleExplorerEntity.ModuleNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMECMID", AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMENM", AB_ModuleExplorerEntity.ModuleExplorerNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMEDS", AB_ModuleExplorerEntity.ModuleExplorerDescriptionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMECM", AB_ModuleExplorerEntity.ExplorerComponentProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMEBCM", AB_ModuleExplorerEntity.ExplorerBarComponentProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMECWCM", AB_ModuleExplorerEntity.ContentWindowComponentProperty.ap_PropertyName));
            // Module explorer records nest view references, which in turn nest view fields, giving
            // a three-level chain of collection maps.
            entityMap.am_AddCollectionMap(new AB_CollectionMap("ViewReferences", typeof(AB_GenerationModuleExplorerViewEntity), "GenerationModuleExplorerViews"));

            // Physical file
            entityMap = new AB_EntityMaps(typeof(AB_PhyicalFileEntity), "PhysicalFile");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("Name", "Name"));
            // Physical files nest their key columns, each written with the "KeyRecord" map.
            entityMap.am_AddCollectionMap(new AB_CollectionMap("KeyFields", typeof(AB_KeyRecordColumn), "KeyRecords"));

            // Drop down
            entityMap = new AB_EntityMaps(typeof(AB_DropDownEntity), "DropDown");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DropDownName", "DropDownName"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DropDownViewName", "DropDownView"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DropDownViewDesc", "DropDownViewDescription"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DropDownExists", "DropDownExists"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("DropDownLabel", "DropDownLabel"));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("ViewNameExists", "ViewNameExists"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap("ViewFields", typeof(AB_ViewColumnEntity), "DropDownViewFields"));

            // Module
            entityMap = new AB_EntityMaps(typeof(AB_GenerationModuleEntity), "ModuleRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSMSYNO", AB_ModuleEntity.SystemNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSMAPNO", AB_ModuleEntity.ApplicationNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSMMDNO", AB_ModuleEntity.ModuleNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSMMDNMJ", AB_ModuleEntity.ModuleNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSMMDDSJ", AB_ModuleEntity.ModuleDescriptionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWMWSMIC", AB_ModuleEntity.ImageProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWASNM", AB_ModuleEntity.AssemblyNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWASVSN", AB_ModuleEntity.AssemblyVersionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWASNMSPC", AB_ModuleEntity.NamespaceProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWASPKTN", AB_ModuleEntity.PublicKeyTokenProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWASCLTR", AB_ModuleEntity.CultureProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FileHasAutoGeneratedKey", AB_GenerationModuleEntity.FileHasAutoGeneratedKeyProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("TableLibrary", "TableLibrary"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap("FieldInformation", typeof(AB_GenerationViewColumnEntity), "AllColumns"));
            // CollectionXmlName is null here, unlike "FieldInformation" above; the dictionary key
            // is the property name "PhysicalFileEntities", so several null XML names on one entity
            // do not collide.
            entityMap.am_AddCollectionMap(new AB_CollectionMap(null, typeof(AB_PhyicalFileEntity), "PhysicalFileEntities"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap(null, typeof(AB_AdditionalInformationEntity), "AdditionalModuleInfo"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap("ForeignKeyMapInformation", typeof(AB_ParentToChildKeyMap), "AllMaps"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap(null, typeof(AB_DropDownEntity), "DropDowns"));
            entityMap.am_AddCollectionMap(new AB_CollectionMap("ModuleExplorer", typeof(AB_GenerationModuleExplorerEntity), "GenerationModuleExplorers"));
            // Attribute and collection maps live in separate dictionaries, so adding this
            // attribute after the collections changes neither dictionary's keys.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("GenerateForReNew", "GenerateForReNew"));

            // Application
            entityMap = new AB_EntityMaps(typeof(AB_GenerationApplicationEntity), ApplicationRecordXmlName);
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSASYNO", AB_ApplicationEntity.SystemNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap(ApplicationEntityApplicationNumberXmlName, AB_ApplicationEntity.ApplicationNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSAAPNMJ", AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSAAPDSJ", AB_ApplicationEntity.ApplicationDescriptionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWAWTCIC", AB_ApplicationEntity.ClosedImageProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWAWTOIC", AB_ApplicationEntity.OpenImageProperty.ap_PropertyName));
            // Applications hold their modules, which are written with the "ModuleRecord" map
            // registered above.
            entityMap.am_AddCollectionMap(new AB_CollectionMap(null, typeof(AB_GenerationModuleEntity), "GenerationModules"));

            // Value add assembly
            entityMap = new AB_EntityMaps(typeof(AB_ValueAddAssemblyReference), "ValueAddAssembly");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            // XML attribute "ValueAddAssemblyName" fills the property AssemblyName.
            entityMap.am_AddAttributeMap(new AB_AttributeMap("ValueAddAssemblyName", "AssemblyName"));

            // System
            entityMap = new AB_EntityMaps(typeof(AB_GenerationSystemEntity), "SystemRecord");
            AllEntityMaps.Add(entityMap.EntityType.AssemblyQualifiedName, entityMap);
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSYNO", AB_SystemEntity.SystemNumberProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSYNM", AB_SystemEntity.SystemNameProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSYDS", AB_SystemEntity.SystemDescriptionProperty.ap_PropertyName));
            entityMap.am_AddAttributeMap(new AB_AttributeMap("FWSWSMIC", AB_SystemEntity.IconNameProperty.ap_PropertyName));
            // The system record is the top of the chain: systems hold applications, applications
            // hold modules.
            entityMap.am_AddCollectionMap(new AB_CollectionMap(null, typeof(AB_GenerationApplicationEntity), "GenerationApplications"));
            // The only collection XML name given with a dotted prefix naming its parent element;
            // it is stored exactly as written.
            entityMap.am_AddCollectionMap(new AB_CollectionMap("SystemRecord.ValueAddAssemblies", typeof(AB_ValueAddAssemblyReference), "ValueAddAssemblyReferences"));
        }
    }

    /// <summary>
    /// Describes one entity type: the element name it is written under plus attribute and
    /// collection maps, each dictionary keyed by entity property name.
    /// </summary>
    public class AB_EntityMaps
    {
        #region Properties

        public Type EntityType { get; set; }
        public string XmlElementDeclarationName { get; set; }
        /// <summary>
        /// Keyed by EntityPropertyName, so two attribute maps on one entity may share an XML name
        /// but never a property name.
        /// </summary>
        public Dictionary<String, AB_AttributeMap> PropertyMaps { get; set; }
        public Dictionary<String, AB_CollectionMap> CollectionMaps { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// Parameters shadow the property names, hence the explicit "this."; both dictionaries
        /// start empty so the add methods never meet a null dictionary unless a caller later
        /// replaces it through the public setter.
        /// </summary>
        public AB_EntityMaps(Type EntityType, String XmlDeclarationName)
        {
            this.EntityType = EntityType;
            this.XmlElementDeclarationName = XmlDeclarationName;
            this.PropertyMaps = new Dictionary<string, AB_AttributeMap>();
            this.CollectionMaps = new Dictionary<string, AB_CollectionMap>();
        }

        #endregion
        #region Methods

        /// <summary>
        /// OwnerType is set before the add so the map's EntityPropertyInfo can later reflect on
        /// this entity; if Add throws on a duplicate property name, the map has still been stamped
        /// with this owner.
        /// </summary>
        public void am_AddAttributeMap(AB_AttributeMap map)
        {
            map.OwnerType = this.EntityType;
            this.PropertyMaps.Add(map.EntityPropertyName, map);
        }

        /// <summary>
        /// Same stamping and duplicate rule as for attribute maps, applied to the collection
        /// dictionary.
        /// </summary>
        public void am_AddCollectionMap(AB_CollectionMap map)
        {
            map.OwnerType = this.EntityType;
            this.CollectionMaps.Add(map.EntityPropertyName, map);
        }
        #endregion
    }

    /// <summary>
    /// Describes one collection property of an entity: the XML name of its wrapper (may be null),
    /// the element type of its items and the property that holds them.
    /// </summary>
    public class AB_CollectionMap
    {
        #region Backing Feilds

        /// <summary>
        /// Cache for the resolved property; filled on the first successful read of
        /// EntityPropertyInfo.
        /// </summary>
        private System.Reflection.PropertyInfo _propInfo;

        #endregion
        #region Properties
        /// <summary>
        /// Resolves the property by Type.GetProperty(EntityPropertyName) on OwnerType. If no public
        /// property matches, GetProperty returns null, nothing is cached and each later read looks
        /// it up again.
        /// </summary>
        public System.Reflection.PropertyInfo EntityPropertyInfo
        {
            get
            {
                // Throws NullReferenceException if OwnerType is still null, which is the case
                // until the map is passed to AB_EntityMaps.am_AddCollectionMap. Once cached, later
                // changes to OwnerType or EntityPropertyName are not seen.
                if (_propInfo == null)
                {
                    _propInfo = OwnerType.GetProperty(EntityPropertyName);
                }
                return _propInfo;
            }
        }
        public string EntityPropertyName { get; set; }
        public string CollectionXmlName { get; set; }
        /// <summary>
        /// Element type of the collection items; for every collection registered in Maps this type
        /// also has its own entry in AllEntityMaps under its AssemblyQualifiedName.
        /// </summary>
        public Type TypeContainedInCollection { get; set; }
        /// <summary>
        /// Set only through AB_EntityMaps when the map is added; public code cannot assign it.
        /// </summary>
        internal Type OwnerType { get; set; }
        #endregion
        #region Constructor

        public AB_CollectionMap(String XmlName, Type TypeContainedInCollection, String EntityPropertyName)
        {
            this.CollectionXmlName = XmlName;
            this.TypeContainedInCollection = TypeContainedInCollection;
            this.EntityPropertyName = EntityPropertyName;
        }

        /// <summary>
        /// Leaves every property null, so the names, the item type and an owner must all be set
        /// before EntityPropertyInfo can resolve anything.
        /// </summary>
        public AB_CollectionMap()
        {
        }
        #endregion

    }

    /// <summary>
    /// Pairs one XML attribute name with one entity property; the property is resolved by
    /// reflection against the owning entity type.
    /// </summary>
    public class AB_AttributeMap
    {
        #region Backing Feilds

        /// <summary>
        /// Cache for the resolved property, filled on the first successful lookup.
        /// </summary>
        private System.Reflection.PropertyInfo _propInfo;

        #endregion
        #region Properties
        /// <summary>
        /// Same lazy lookup as the collection map: GetProperty on OwnerType by EntityPropertyName,
        /// retried on each read while it returns null, and never refreshed once cached.
        /// </summary>
        public System.Reflection.PropertyInfo EntityPropertyInfo
        {
            get
            {
                // OwnerType must have been set by am_AddAttributeMap first; otherwise this read
                // throws NullReferenceException.
                if (_propInfo == null)
                {
                    _propInfo = OwnerType.GetProperty(EntityPropertyName);
                }
                return _propInfo;
            }
        }
        public string XmlName { get; set; }

        internal Type OwnerType { get; set; }
        public string EntityPropertyName { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// Only the two names are set here; OwnerType stays null until the map is added to an
        /// entity.
        /// </summary>
        public AB_AttributeMap(String XmlName, String EntityPropertyName)
        {
            this.XmlName = XmlName;
            this.EntityPropertyName = EntityPropertyName;
        }
        #endregion
    }
}
