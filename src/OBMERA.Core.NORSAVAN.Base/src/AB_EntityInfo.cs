using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Stores the basic data and descriptions associated with an object mapped to a data source
    /// </summary>
    public class AB_EntityInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_EntityInfo class.
        /// </summary>
        public AB_EntityInfo()
        {
            this.ap_PropertyNamesToIgnoreForDeepCopy = new Dictionary<String, String>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the list of property names which are to be ignored when performing a deep copy
        /// </summary>
        /// <value>The list of ignore properties for deep copies.</value>
        public Dictionary<String, String> ap_PropertyNamesToIgnoreForDeepCopy { get; set; }

        /// <summary>
        /// Gets or sets the ap_AttributesForProperties.
        /// </summary>
        /// <value>
        /// The ap_AttributesForProperties.
        /// </value>
        public Dictionary<string, object[]> ap_AttributesForProperties { get; internal set; }

        /// <summary>
        /// Gets or sets the ap_ValidationsForProperties.
        /// </summary>
        /// <value>
        /// The ap_ValidationsForProperties.
        /// </value>
        public Dictionary<string, AB_ValidationsForProperty> ap_ValidationsForProperties { get; internal set; }

        /// <summary>
        /// Gets the list of primary keys from the business object entity
        /// </summary>
        /// <value>The list of ap_primary keys.</value>
        public AB_PropertyInfoHolder[] ap_PrimaryKeys { get; internal set; }

        /// <summary>
        /// Gets the list of broadcast data from the business object entity
        /// </summary>
        /// <value>The list of ap_broadcast data.</value>
        public AB_PropertyInfoHolder[] ap_BroadcastData { get; internal set; }

        /// <summary>
        /// Gets the list of how to map properties to receive broadcast data from the business object entity
        /// </summary>
        /// <value>The list of ap_receive broadcast data maps.</value>
        public AB_ReceiveBroadcastDataMap[] ap_ReceiveBroadcastDataMaps { get; internal set; }

        /// <summary>
        /// Gets the list of properties found on the entity.
        /// </summary>
        /// <value>The list of ap_all properties.</value>
        public Dictionary<String, PropertyInfo> ap_AllProperties { get; internal set; }

        /// <summary>
        /// Gets the list of property names found on the entity.
        /// </summary>
        /// <value>The list of ap_all properties metadata.</value>
        public Dictionary<String, AB_IPropertyMetadata> ap_PropertyMetaDataDictionary { get; internal set; }

        /// <summary>
        /// Gets the list of ap_audit stamps
        /// </summary>
        /// <value>The ap_audit stamps.</value>
        public AB_AuditStampProperties ap_AuditStamps { get; internal set; }

        /// <summary>
        /// Gets or sets the ap_PrimaryDescriptionResourcesType.
        /// </summary>
        /// <value>
        /// The ap_PrimaryDescriptionResourcesType.
        /// </value>
        public Type ap_PrimaryDescriptionResourcesType { get; internal set; }

        /// <summary>
        /// Gets or sets the ap_SecondaryMessageResourcesType.
        /// </summary>
        /// <value>
        /// The ap_SecondaryMessageResourcesType.
        /// </value>
        public Type ap_SecondaryMessageResourcesType { get; internal set; }

        /// <summary>
        /// Gets or sets the ap_PrimaryMessageResourcesType.
        /// </summary>
        /// <value>
        /// The ap_PrimaryMessageResourcesType.
        /// </value>
        public Type ap_PrimaryMessageResourcesType { get; internal set; }

        /// <summary>
        /// Gets or sets the ap_SecondaryDescriptionResourcesType.
        /// </summary>
        /// <value>
        /// The ap_SecondaryDescriptionResourcesType.
        /// </value>
        public Type ap_SecondaryDescriptionResourcesType { get; internal set; }

        /// <summary>
        /// Gets or sets the properties that have been marked with query types.
        /// </summary>
        /// <value>
        /// The queryable properties.
        /// </value>
        public Dictionary<String, AB_IPropertyMetadata> ap_QueryableProperties { get; set; }

        private ResourceManager _PrimaryDescriptionResourceManager;

        /// <summary>
        /// Gets the ap_primary description resources manager.
        /// </summary>
        /// <value>The ap_primary description resources manager.</value>
        public ResourceManager ap_PrimaryDescriptionResourcesManager
        {
            get
            {
                if (this._PrimaryDescriptionResourceManager == null)
                    if (this.ap_PrimaryDescriptionResourcesType != null)
                        try { this._PrimaryDescriptionResourceManager = new ResourceManager(ap_PrimaryDescriptionResourcesType); }
                        catch { }

                return _PrimaryDescriptionResourceManager;
            }
        }

        /// <summary>
        /// Gets the ap_secondary description resources manager.
        /// </summary>
        /// <value>The ap_secondary description resources manager.</value>
        private ResourceManager _SecondaryDescriptionResourceManager;

        public ResourceManager ap_SecondaryDescriptionResourcesManager
        {
            get
            {
                if (this._SecondaryDescriptionResourceManager == null)
                    if (this.ap_SecondaryDescriptionResourcesType != null)
                        try { this._SecondaryDescriptionResourceManager = new ResourceManager(ap_SecondaryDescriptionResourcesType); }
                        catch { }

                return _SecondaryDescriptionResourceManager;
            }
        }

        /// <summary>
        /// Gets the ap_secondary message resource manager.
        /// </summary>
        /// <value>The ap_secondary message resource manager.</value>
        private ResourceManager _SecondaryMessageResourceManager;

        public ResourceManager ap_SecondaryMessageResourceManager
        {
            get
            {
                if (this._SecondaryMessageResourceManager == null)
                    if (this.ap_SecondaryMessageResourcesType != null)
                        _SecondaryMessageResourceManager = new ResourceManager(ap_SecondaryMessageResourcesType);

                return _SecondaryMessageResourceManager;
            }
        }

        /// <summary>
        /// Gets the ap_primary message resource manager.
        /// </summary>
        /// <value>The ap_primary message resource manager.</value>
        private ResourceManager _PrimaryMessageResourceManager;

        public ResourceManager ap_PrimaryMessageResourceManager
        {
            get
            {
                try
                {
                    if (this._PrimaryMessageResourceManager == null)
                        if (this.ap_PrimaryMessageResourcesType != null)
                        {
                            _PrimaryMessageResourceManager = new ResourceManager(ap_PrimaryMessageResourcesType);
                        }
                    return _PrimaryMessageResourceManager;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the auto increment fields.
        /// </summary>
        /// <value>The auto increment fields.</value>
        /// <remarks>
        /// The dictionary is keyed by the Property name
        /// The item for the list is made up as follows:
        /// Tuple.Item1 -> Property Info
        /// Tuple.Item2 -> Step Up by
        /// Tuple.Item3 -> What the value will default to the first time the object is saved
        /// </remarks>
        public Dictionary<String, Tuple<PropertyInfo, int, int>> ap_AutoIncrementFields { get; internal set; }

        #endregion Properties
    }
}
