/*
 * Holds the state of one module in a code-generation view: its name, table, schema, paths,
 * selection and loading flags, plus two lists of column entities, one for the database side and
 * one for the entity side. Most flags are stored through static property metadata that the static
 * constructor registers once, while table, schema, paths, selection and the entity field list live
 * in plain fields and raise change notifications by hand. The entity field list is watched both as
 * a collection and item by item, so any item property change re-announces the computed change
 * flags, which are evaluated from the items on every read. A snapshot copy of the list lets item
 * handlers be detached after a reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.CodeEnhancer
{
    /// <summary>
    /// Business object entity file.
    /// </summary>
    public partial class AB_GeneratedModuleEntity : AB_BusinessObjectEntityBase
    {
        #region Private/Protected Variables

        /// <summary>
        /// Shared by every instance: filled once by DoStaticInit through an out argument and
        /// returned by ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Metadata handles are static and assigned in the static constructor; the matching
        /// instance properties read and write their values through them rather than through fields.
        /// </summary>
        public static AB_PropertyMetadata<string> ModuleNameProperty;

        // Additional properties for loading metadata (non-AB properties for maintaining changes)
        private string _tableName;
        /// <summary>
        /// Along with _tableName, these fields bypass the metadata store, so each property setter
        /// compares the value and calls am_FirePropertyChanged itself.
        /// </summary>
        private string _schema;
        private string _moduleFolderPath;
        private string _dataMapsProjectPath;
        private bool _isSelected;

        public static AB_PropertyMetadata<bool> IsEntityFieldsLoadingProperty;

        public static AB_PropertyMetadata<bool> IsDatabaseFieldsLoadingProperty;

        /// <summary>
        /// DatabaseFields is metadata-backed and gets no per-item tracking, unlike EntityFields.
        /// </summary>
        public static AB_PropertyMetadata<ObservableCollection<AB_GenerationViewColumnEntity>> DatabaseFieldsProperty;

        /// <summary>
        /// Current entity-side column list; the EntityFields setter wires collection and item
        /// handlers onto whatever is stored here.
        /// </summary>
        private ObservableCollection<AB_GenerationViewColumnEntity> _entityFields;

        /// <summary>
        /// Copy of the items, taken when the list is assigned and after each collection change, so
        /// a Reset that reports no old items can still detach handlers from the items that were
        /// present.
        /// </summary>
        private List<AB_GenerationViewColumnEntity> _entityFieldsSnapshot;

        public static AB_PropertyMetadata<ObservableCollection<AB_GenerationViewColumnEntity>> EntityFieldsProperty;

        public static AB_PropertyMetadata<bool> LoadModuleErrorProperty;

        /// <summary>
        /// ModuleChangesDetected and FieldsModified are computed getters; item_PropertyChanged uses
        /// these metadata names only to raise change notifications.
        /// </summary>
        public static AB_PropertyMetadata<bool> ModuleChangesDetectedProperty;

        public static AB_PropertyMetadata<bool> FieldsModifiedProperty;

        public static AB_PropertyMetadata<bool> IsLoadedProperty;

        #endregion Private/Protected Variables

        #region Constructors/Destructors

        static AB_GeneratedModuleEntity()
        {

        ModuleNameProperty = am_CreatePropertyMetaData<string>("ModuleName", "Module Name");

        IsEntityFieldsLoadingProperty = am_CreatePropertyMetaData<bool>("IsEntityFieldsLoading", "IsEntityFieldsLoading", false);
        // Database Fields

        IsDatabaseFieldsLoadingProperty = am_CreatePropertyMetaData<bool>("IsDatabaseFieldsLoading", "IsDatabaseFieldsLoading", false);

        DatabaseFieldsProperty = am_CreatePropertyMetaData<ObservableCollection<AB_GenerationViewColumnEntity>>("DatabaseFields", "DatabaseFields");
        // Entity Fields

        EntityFieldsProperty = am_CreatePropertyMetaData<ObservableCollection<AB_GenerationViewColumnEntity>>("EntityFields", "EntityFields");
        // Computed Properties

        LoadModuleErrorProperty = am_CreatePropertyMetaData<bool>("LoadModuleError", "LoadModuleError", false);

        ModuleChangesDetectedProperty = am_CreatePropertyMetaData<bool>("ModuleChangesDetected", "ModuleChangesDetected", false);

        FieldsModifiedProperty = am_CreatePropertyMetaData<bool>("FieldsModified", "Fields Modified", false);
        // Loading State

        IsLoadedProperty = am_CreatePropertyMetaData<bool>("IsLoaded", "IsLoaded", false);

        // Runs last, after every metadata field above has been assigned.
        DoStaticInit();

        }

        private static void DoStaticInit()
        {
            // Builds the entity info from this type and several resource types and stores it in
            // _EntityInfo; the static constructor is its only caller.
            am_GetPropertyInfo(typeof(AB_GeneratedModuleEntity), typeof(Properties.MessageResource), typeof(CF.WizardShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), typeof(WizardShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #endregion Constructors/Destructors

        #region Public Presentation AB_EntityInfo

        /// <summary>
        /// Returns Entity Information about the <see cref="AB_GeneratedModuleEntity"/>.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        #endregion Public Presentation AB_EntityInfo


        #region Public Properties( Presentation and View State)

        /// <summary>
        /// Gets or sets the presentation value for Module Name (ModuleName) field. 
        /// </summary>        
        public string ModuleName
        {
            // The value lives in the base class store keyed by the metadata, not in a field of
            // this class.
            get { return am_GetPropertyValue<string>(ModuleNameProperty); }
            set { am_SetPropertyValue(ModuleNameProperty, value); }
        }
        /// <summary>
        /// Gets or sets the presentation value for Table Name (TableName) field. 
        /// </summary>        
        public string TableName
        {
            get 
            {
                return _tableName;
            }
            set
            {
                // String != compares by value, so setting "Orders" when it is already "Orders"
                // raises no notification, and null to null does nothing either.
                if (value != _tableName)
                {
                    _tableName = value;
                    am_FirePropertyChanged("TableName");
                }
            }
        }
        /// <summary>
        /// Gets or sets the presentation value for Schema (Schema) field. 
        /// </summary>        
        public string Schema
        {
            get 
            {
                return _schema;
            }
            set
            {
                if (value != _schema)
                {
                    _schema = value;
                    am_FirePropertyChanged("Schema");
                }
            }
        }
        /// <summary>
        /// Gets or sets the presentation value for Module Folder Path (ModuleFolderPath) field. 
        /// </summary>        
        public string ModuleFolderPath
        {
            get 
            {
                return _moduleFolderPath;
            }
            set
            {
                if (value != _moduleFolderPath)
                {
                    _moduleFolderPath = value;
                    am_FirePropertyChanged("ModuleFolderPath");
                }
            }
        }
        /// <summary>
        /// Gets or sets the presentation value for Data Maps Project Path (DataMapsProjectPath) field. 
        /// </summary>        
        public string DataMapsProjectPath
        {
            get 
            {
                return _dataMapsProjectPath;
            }
            set
            {
                if (value != _dataMapsProjectPath)
                {
                    _dataMapsProjectPath = value;
                    am_FirePropertyChanged("DataMapsProjectPath");
                }
            }
        }
        /// <summary>
        /// Gets or sets the presentation value for Is Selected (IsSelected) field. 
        /// </summary>        
        public bool IsSelected
        {
            get 
            {
                return _isSelected;
            }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    am_FirePropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets the presentation value for IsEntityFieldsLoading (IsEntityFieldsLoading) field. 
        /// </summary>        
        [AB_DefaultValueUse(true)]
        public bool IsEntityFieldsLoading
        {
            get { return am_GetPropertyValue<bool>(IsEntityFieldsLoadingProperty); }
            set { am_SetPropertyValue(IsEntityFieldsLoadingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the presentation value for IsDatabaseFieldsLoading (IsDatabaseFieldsLoading) field. 
        /// </summary>        
        [AB_DefaultValueUse(true)]
        public bool IsDatabaseFieldsLoading
        {
            get { return am_GetPropertyValue<bool>(IsDatabaseFieldsLoadingProperty); }
            set { am_SetPropertyValue(IsDatabaseFieldsLoadingProperty, value); }
        }

        // Database Fields
        public ObservableCollection<AB_GenerationViewColumnEntity> DatabaseFields
        {
            get { return am_GetPropertyValue<ObservableCollection<AB_GenerationViewColumnEntity>>(DatabaseFieldsProperty); }
            set { am_SetPropertyValue(DatabaseFieldsProperty, value); }
        }

        // Entity Fields
        public ObservableCollection<AB_GenerationViewColumnEntity> EntityFields
        {
            get { return _entityFields; }
            set
            {
                // Reference check: assigning the same instance again is a no-op, so its handlers
                // are never attached twice; a different collection holding equal items is still
                // rewired.
                if (!ReferenceEquals(value, _entityFields))
                {
                    if (value != null)
                    {
                        // The incoming collection is hooked first: its CollectionChanged event and
                        // each current item's PropertyChanged.
                        value.CollectionChanged += EntityFields_CollectionChanged;
                        foreach (AB_GenerationViewColumnEntity item in value)
                        {
                            item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                        }
                    }
                    // The outgoing collection is read through the getter while _entityFields still
                    // holds it, then its item and collection handlers are removed.
                    if (EntityFields != null)
                    {
                        foreach (AB_GenerationViewColumnEntity item in EntityFields)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                        }
                        EntityFields.CollectionChanged -= EntityFields_CollectionChanged;
                    }
                    _entityFields = value;
                    // ToList makes a separate list, so a later Clear on the collection does not
                    // empty the snapshot.
                    _entityFieldsSnapshot = value == null ? null : value.ToList();
                    am_FirePropertyChanged("EntityFields");
                }
            }
        }

        /// <summary>
        /// Keeps item subscriptions in step with the list contents; items are cast to
        /// AB_BusinessObjectEntityBase, so every element must derive from it.
        /// </summary>
        void EntityFields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in e.NewItems)
                    {
                        AB_BusinessObjectEntityBase oItem = (AB_BusinessObjectEntityBase)item;
                        oItem.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (object item in e.OldItems)
                    {
                        AB_BusinessObjectEntityBase oItem = (AB_BusinessObjectEntityBase)item;
                        oItem.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (object item in e.OldItems)
                    {
                        AB_BusinessObjectEntityBase oItem = (AB_BusinessObjectEntityBase)item;
                        oItem.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                    }
                    foreach (object item in e.NewItems)
                    {
                        AB_BusinessObjectEntityBase oItem = (AB_BusinessObjectEntityBase)item;
                        oItem.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                    }
                    break;
                // ObservableCollection.Clear raises Reset with OldItems null, so in that case the
                // snapshot taken before the change supplies the items to detach.
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        foreach (AB_BusinessObjectEntityBase item in e.OldItems)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                        }
                    }
                    else if (_entityFieldsSnapshot != null)
                    {
                        foreach (AB_GenerationViewColumnEntity item in _entityFieldsSnapshot)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    // A move only reorders items, so existing subscriptions stay as they are.
                    break;
                default:
                    break;
            }
            // Refreshed after every action so that the next Reset sees the items currently in the
            // list.
            _entityFieldsSnapshot = _entityFields == null ? null : _entityFields.ToList();
        }

        /// <summary>
        /// A property change on any tracked item re-announces all four change flags, so that
        /// bindings re-read the computed getters.
        /// </summary>
        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            am_FirePropertyChanged(ModuleChangesDetectedProperty.ap_PropertyName);
            am_FirePropertyChanged(FieldsModifiedProperty.ap_PropertyName);
            am_FirePropertyChanged(nameof(ModuleChangesDetectedWithIgnores));
            am_FirePropertyChanged(nameof(ModuleIgnoresOnlyDetected));
        }

        /// <summary>
        /// Gets or sets the presentation value for LoadModuleError (LoadModuleError) field. 
        /// </summary>        
        [AB_DefaultValueUse(true)]
        public bool LoadModuleError
        {
            get { return am_GetPropertyValue<bool>(LoadModuleErrorProperty); }
            set { am_SetPropertyValue(LoadModuleErrorProperty, value); }
        }

        // Computed Properties

        [AB_DefaultValueUse(true)]
        public bool ModuleChangesDetected
        {
            get
            {
                // A null or empty list counts as having no changes.
                if (EntityFields == null || EntityFields.Count == 0) return false;
                // A field counts only if it has a detected change and is not set to ignore
                // changes; for example, one field that is changed but ignored gives false.
                return EntityFields.Any(x => x.IsChangeDetected && !x.IgnoreChanges);
            }
        }

        public bool ModuleChangesDetectedWithIgnores
        {
            get
            {
                if (EntityFields == null || EntityFields.Count == 0) return false;
                // True only when a counted change exists and at least one field ignores changes;
                // for example, field A changed and not ignored plus field B ignored gives true.
                return EntityFields.Any(x => x.IsChangeDetected && !x.IgnoreChanges) && EntityFields.Any(x => x.IgnoreChanges);
            }
        }

        public bool ModuleIgnoresOnlyDetected
        {
            get
            {
                if (EntityFields == null || EntityFields.Count == 0) return false;
                // True when some field ignores changes and no counted change exists; for example,
                // field A changed but ignored plus field B unchanged gives true. This flag and
                // ModuleChangesDetectedWithIgnores are never true together.
                return EntityFields.Any(x => x.IgnoreChanges) && !EntityFields.Any(x => x.IsChangeDetected && !x.IgnoreChanges);
            }
        }

        [AB_DefaultValueUse(true)]
        public bool FieldsModified
        {
            get
            {
                if (EntityFields == null || EntityFields.Count == 0) return false;
                // Unlike the other computed flags, IgnoreChanges plays no part here.
                return EntityFields.Any(x => x.IsFieldModified);
            }
        }

        // Loading State
        [AB_DefaultValueUse(true)]
        public bool IsLoaded
        {
            get { return am_GetPropertyValue<bool>(IsLoadedProperty); }
            set { am_SetPropertyValue(IsLoadedProperty, value); }
        }

        #endregion Public Properties( Presentation and View State)
    }
}
