using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Base class of every business object entity. Property values live in a property bag keyed by the
    /// name held in the entity's static AB_PropertyMetadata fields; the base tracks the changed properties,
    /// builds the unique key from the AB_Key properties and supplies titles, copies and validation.
    /// </summary>
    [DataContract]
    public class AB_BusinessObjectEntityBase : INotifyPropertyChanged
    {
        #region Static metadata

        private static readonly ConcurrentDictionary<Type, AB_EntityInfo> _EntityInfoByType = new ConcurrentDictionary<Type, AB_EntityInfo>();

        /// <summary>
        /// Creates the metadata object of one entity property.
        /// </summary>
        public static AB_PropertyMetadata<T> am_CreatePropertyMetaData<T>(string name, string description = null, T defaultValue = default(T))
        {
            return new AB_PropertyMetadata<T>(name, description ?? name, defaultValue);
        }

        /// <summary>
        /// Reads the properties, their metadata and attributes of an entity type into an AB_EntityInfo.
        /// </summary>
        public static void am_GetPropertyInfo(Type EntityType, Type PrimaryMessageResourcesType, Type SecondaryMessageResourcesType,
            Type PrimaryDescriptionResourcesType, Type SecondaryDescriptionResourcesType, out AB_EntityInfo EntityInfo)
        {
            EntityInfo = new AB_EntityInfo();
            EntityInfo.ap_PrimaryMessageResourcesType = PrimaryMessageResourcesType;
            EntityInfo.ap_SecondaryMessageResourcesType = SecondaryMessageResourcesType;
            EntityInfo.ap_PrimaryDescriptionResourcesType = PrimaryDescriptionResourcesType;
            EntityInfo.ap_SecondaryDescriptionResourcesType = SecondaryDescriptionResourcesType;

            var allProperties = new Dictionary<string, PropertyInfo>();
            foreach (PropertyInfo prop in EntityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (prop.GetIndexParameters().Length > 0) continue;
                if (!allProperties.ContainsKey(prop.Name) || prop.DeclaringType == EntityType)
                    allProperties[prop.Name] = prop;
            }
            EntityInfo.ap_AllProperties = allProperties;

            var metadata = new Dictionary<string, AB_IPropertyMetadata>();
            for (Type t = EntityType; t != null && t != typeof(AB_BusinessObjectEntityBase); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    var meta = field.GetValue(null) as AB_IPropertyMetadata;
                    if (meta == null || metadata.ContainsKey(meta.ap_PropertyName)) continue;
                    PropertyInfo prop;
                    if (allProperties.TryGetValue(meta.ap_PropertyName, out prop))
                    {
                        var internalOperations = meta as AB_IPropertyMetadataInternalOperations;
                        if (internalOperations != null)
                        {
                            internalOperations._PropertyInfo = prop;
                            internalOperations._AttributesForProperty = prop.GetCustomAttributes(true);
                        }
                    }
                    metadata.Add(meta.ap_PropertyName, meta);
                }
            }
            EntityInfo.ap_PropertyMetaDataDictionary = metadata;

            var attributes = new Dictionary<string, object[]>();
            var validations = new Dictionary<string, AB_ValidationsForProperty>();
            var primaryKeys = new List<AB_PropertyInfoHolder>();
            var broadcastData = new List<AB_PropertyInfoHolder>();
            var receiveMaps = new List<AB_ReceiveBroadcastDataMap>();
            var autoIncrement = new Dictionary<string, Tuple<PropertyInfo, int, int>>();
            var queryable = new Dictionary<string, AB_IPropertyMetadata>();
            var auditStamps = new AB_AuditStampProperties();

            foreach (PropertyInfo prop in allProperties.Values)
            {
                object[] attribs = prop.GetCustomAttributes(true);
                attributes[prop.Name] = attribs;

                var validationAttributes = attribs.OfType<AB_ValidationAttribute>().ToList();
                if (validationAttributes.Count > 0)
                    validations[prop.Name] = new AB_ValidationsForProperty(validationAttributes, prop);

                AB_Key key = attribs.OfType<AB_Key>().FirstOrDefault();
                if (key != null)
                    primaryKeys.Add(new AB_PropertyInfoHolder(prop, key.ap_TagName ?? prop.Name, AB_DataShouldBePassed.Always));

                AB_BroadcastMember broadcast = attribs.OfType<AB_BroadcastMember>().FirstOrDefault();
                if (broadcast != null)
                    broadcastData.Add(new AB_PropertyInfoHolder(prop, broadcast.ap_TagName ?? prop.Name, broadcast.ap_WhenDataShouldBePassed));

                foreach (AB_ReceivedBroadcastDataMember received in attribs.OfType<AB_ReceivedBroadcastDataMember>())
                    foreach (string tagName in received.ap_ReceivedTagNames)
                        receiveMaps.Add(new AB_ReceiveBroadcastDataMap(tagName, prop));

                AB_AutoIncrementAttribute increment = attribs.OfType<AB_AutoIncrementAttribute>().FirstOrDefault();
                if (increment != null)
                    autoIncrement[prop.Name] = new Tuple<PropertyInfo, int, int>(prop, increment.ap_Increment, increment.ap_StartingValue);

                foreach (AB_AuditStampAttribute stamp in attribs.OfType<AB_AuditStampAttribute>())
                {
                    auditStamps.ap_AllAuditStamps[prop.Name] = prop;
                    if (stamp is AB_CreateDate) auditStamps.ap_CreateDate = prop;
                    else if (stamp is AB_CreateTime) auditStamps.ap_CreateTime = prop;
                    else if (stamp is AB_CreateUser) auditStamps.ap_CreateUser = prop;
                    else if (stamp is AB_LastChangeDate) auditStamps.ap_LastChangedDate = prop;
                    else if (stamp is AB_LastChangeTime) auditStamps.ap_LastChangedTime = prop;
                    else if (stamp is AB_LastChangeUser) auditStamps.ap_LastChangedUser = prop;
                    else if (stamp is AB_DeletedDate) auditStamps.ap_DeletedDate = prop;
                    else if (stamp is AB_DeletedTime) auditStamps.ap_DeletedTime = prop;
                    else if (stamp is AB_DeletedUser) auditStamps.ap_DeletedUser = prop;
                    else if (stamp is AB_DeleteFlag)
                    {
                        auditStamps.ap_DeletedFlag = prop;
                        auditStamps.ap_ActiveValue = ((AB_DeleteFlag)stamp).ap_ActiveValue;
                        auditStamps.ap_DeletedValue = ((AB_DeleteFlag)stamp).ap_DeletedValue;
                    }
                }

                AB_IPropertyMetadata meta;
                if (metadata.TryGetValue(prop.Name, out meta) && !attribs.OfType<AB_NonQueryable>().Any())
                {
                    AB_VirtualMember virtualMember = attribs.OfType<AB_VirtualMember>().FirstOrDefault();
                    if (virtualMember == null || virtualMember.ap_IncludeInDefaultQuery)
                        queryable[prop.Name] = meta;
                }
            }

            EntityInfo.ap_AttributesForProperties = attributes;
            EntityInfo.ap_ValidationsForProperties = validations;
            EntityInfo.ap_PrimaryKeys = primaryKeys.ToArray();
            EntityInfo.ap_BroadcastData = broadcastData.ToArray();
            EntityInfo.ap_ReceiveBroadcastDataMaps = receiveMaps.ToArray();
            EntityInfo.ap_AutoIncrementFields = autoIncrement;
            EntityInfo.ap_QueryableProperties = queryable;
            EntityInfo.ap_AuditStamps = auditStamps;
            EntityInfo.ap_PropertyNamesToIgnoreForDeepCopy = allProperties.Values
                .Where(p => p.GetCustomAttributes(typeof(AB_DoNotCopy), true).Length > 0)
                .ToDictionary(p => p.Name, p => p.Name);

            _EntityInfoByType[EntityType] = EntityInfo;
        }

        /// <summary>
        /// Converts the record mode of a detail into the title mode used for its title.
        /// </summary>
        public static AB_TitleMode am_ConvertRecordModeToTitleMode(AB_RecordMode RecordMode)
        {
            switch (RecordMode)
            {
                case AB_RecordMode.New: return AB_TitleMode.New;
                case AB_RecordMode.Open: return AB_TitleMode.Open;
                case AB_RecordMode.Display:
                case AB_RecordMode.Preview: return AB_TitleMode.Display;
                case AB_RecordMode.Copy: return AB_TitleMode.Copy;
                default: return AB_TitleMode.Default;
            }
        }

        /// <summary>
        /// Creates an entity that holds only a unique name and unique key (history, favorites, hot lists).
        /// </summary>
        public static AB_BusinessObjectEntityBase am_CreateUniqueKeyHolder(string UniqueName, string UniqueKey)
        {
            return new AB_UniqueKeyHolder(UniqueName, UniqueKey);
        }

        /// <summary>
        /// Serializes an entity with the data contract serializer.
        /// </summary>
        public static string am_SerializeToString(AB_BusinessObjectEntityBase Entity)
        {
            if (Entity == null) return null;
            var serializer = new DataContractSerializer(Entity.GetType());
            var sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb))
                serializer.WriteObject(writer, Entity);
            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds an entity written by am_SerializeToString.
        /// </summary>
        public static AB_BusinessObjectEntityBase am_DeserializeFromString(string SerializedEntity, Type EntityType)
        {
            if (string.IsNullOrEmpty(SerializedEntity)) return null;
            var serializer = new DataContractSerializer(EntityType);
            using (XmlReader reader = XmlReader.Create(new StringReader(SerializedEntity)))
                return serializer.ReadObject(reader) as AB_BusinessObjectEntityBase;
        }

        #endregion

        #region Instance state

        private Dictionary<string, object> _PropertyValues;
        private Dictionary<string, object> _ChangedProperties;
        private Dictionary<string, AB_PropertyModel> _PropertyDataModels;
        private string _UniqueKey;
        private string _Title;
        private string _MessageField;
        private string _UniqueName;

        /// <summary>
        /// Initializes a new instance of the AB_BusinessObjectEntityBase class.
        /// </summary>
        public AB_BusinessObjectEntityBase()
        {
            ap_IsModifiedTrackingFlag = true;
        }

        private Dictionary<string, object> _Values
        {
            get { return _PropertyValues ?? (_PropertyValues = new Dictionary<string, object>()); }
        }

        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual string OBMERA_EntityImage { get; set; }
        public virtual string ap_AttachmentKey { get { return ap_UniqueKey; } }
        public virtual void Dispose() { PropertyChanged = null; }

        /// <summary>
        /// Raises PropertyChanged for the named property.
        /// </summary>
        public void am_FirePropertyChanged(string PropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(PropertyName));
        }

        #endregion

        #region Property values

        /// <summary>
        /// Gets the value of a property from the property bag, or its default value when it was never set.
        /// </summary>
        protected T am_GetPropertyValue<T>(AB_PropertyMetadata<T> Property)
        {
            object value;
            if (_Values.TryGetValue(Property.ap_PropertyName, out value))
                return value == null ? default(T) : (T)value;
            return _GetDefaultValue(Property);
        }

        /// <summary>
        /// Gets the value of a property from the property bag by its name, or DefaultValue when it was never set.
        /// </summary>
        protected T am_GetPropertyValue<T>(string PropertyName, T DefaultValue)
        {
            object value;
            if (_Values.TryGetValue(PropertyName, out value))
                return value == null ? default(T) : (T)value;
            return DefaultValue;
        }

        /// <summary>
        /// Sets the value of a property in the property bag by its name, records the change and raises PropertyChanged.
        /// </summary>
        protected void am_SetPropertyValue<T>(string PropertyName, T Value)
        {
            object current;
            _Values.TryGetValue(PropertyName, out current);
            _Values[PropertyName] = Value;
            if (object.Equals(current, Value))
                return;

            if (ap_IsModifiedTrackingFlag)
            {
                if (!ap_ChangedProperties.ContainsKey(PropertyName))
                    ap_ChangedProperties.Add(PropertyName, current);
                else if (object.Equals(ap_ChangedProperties[PropertyName], Value))
                    ap_ChangedProperties.Remove(PropertyName);
            }
            am_FirePropertyChanged(PropertyName);
        }

        private T _GetDefaultValue<T>(AB_PropertyMetadata<T> Property)
        {
            AB_DefaultValueUse defaultUse = Property.ap_AttributesForProperty == null ? null
                : Property.ap_AttributesForProperty.OfType<AB_DefaultValueUse>().FirstOrDefault();
            if (defaultUse != null && !defaultUse.ap_AlwaysSendDefault
                && (defaultUse.ap_ModesToReturnDefaultsFor == null || !defaultUse.ap_ModesToReturnDefaultsFor.Contains(ap_RecordMode)))
                return default(T);
            return Property.ap_DefaultValue;
        }

        /// <summary>
        /// Sets the value of a property in the property bag, records the change and raises PropertyChanged.
        /// </summary>
        protected void am_SetPropertyValue<T>(AB_PropertyMetadata<T> Property, T Value)
        {
            string name = Property.ap_PropertyName;
            T current = am_GetPropertyValue(Property);
            _Values[name] = Value;
            if (EqualityComparer<T>.Default.Equals(current, Value))
                return;

            if (ap_IsModifiedTrackingFlag)
            {
                if (!ap_ChangedProperties.ContainsKey(name))
                    ap_ChangedProperties.Add(name, current);
                else if (object.Equals(ap_ChangedProperties[name], Value))
                    ap_ChangedProperties.Remove(name);
            }
            am_FirePropertyChanged(name);
        }

        /// <summary>
        /// Gets the metadata objects of the entity, keyed by property name.
        /// </summary>
        public Dictionary<string, AB_IPropertyMetadata> ap_PropertyMetaDataObjects
        {
            get { return ap_EntityInfo == null ? new Dictionary<string, AB_IPropertyMetadata>() : ap_EntityInfo.ap_PropertyMetaDataDictionary; }
        }

        /// <summary>
        /// Gets the entity info (properties, keys, attributes) of this entity type.
        /// Generated entities override it with the info built in their static constructor.
        /// </summary>
        public virtual AB_EntityInfo ap_EntityInfo
        {
            get
            {
                AB_EntityInfo info;
                Type type = GetType();
                if (!_EntityInfoByType.TryGetValue(type, out info))
                {
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                    if (!_EntityInfoByType.TryGetValue(type, out info))
                        am_GetPropertyInfo(type, null, null, null, null, out info);
                }
                return info;
            }
        }

        /// <summary>
        /// Gets the name of the entity (its type name).
        /// </summary>
        public virtual string ap_EntityName
        {
            get { return GetType().Name; }
        }

        #endregion

        #region Change tracking

        /// <summary>
        /// Gets or sets whether property changes are recorded in ap_ChangedProperties.
        /// </summary>
        [IgnoreDataMember]
        public bool ap_IsModifiedTrackingFlag { get; set; }

        /// <summary>
        /// Gets the properties changed since the last am_AcceptChanges, with the value each had before.
        /// </summary>
        [IgnoreDataMember]
        public Dictionary<string, object> ap_ChangedProperties
        {
            get { return _ChangedProperties ?? (_ChangedProperties = new Dictionary<string, object>()); }
        }

        /// <summary>
        /// Gets or sets the properties whose values were set from a parent record.
        /// </summary>
        [IgnoreDataMember]
        public Dictionary<string, object> ap_KeysSetFromParent { get; set; }

        /// <summary>
        /// Gets or sets the names of the properties changed on the client (partial updates from a thin client).
        /// </summary>
        [DataMember]
        public Dictionary<string, string> ap_PropertyNamesChangedOnClient
        {
            get { return _PropertyNamesChangedOnClient ?? (_PropertyNamesChangedOnClient = new Dictionary<string, string>()); }
            set { _PropertyNamesChangedOnClient = value; }
        }
        private Dictionary<string, string> _PropertyNamesChangedOnClient;

        /// <summary>
        /// Gets whether any property changed since the last am_AcceptChanges.
        /// </summary>
        public bool ap_IsModified
        {
            get { return ap_ChangedProperties.Count > 0; }
        }

        /// <summary>
        /// Forgets the recorded changes: the current values become the unchanged state.
        /// </summary>
        public virtual void am_AcceptChanges()
        {
            _ChangedProperties = new Dictionary<string, object>();
        }

        /// <summary>
        /// Puts back the values the changed properties had before they were changed.
        /// </summary>
        public virtual void am_RejectChanges()
        {
            foreach (var change in ap_ChangedProperties.ToList())
            {
                _Values[change.Key] = change.Value;
                am_FirePropertyChanged(change.Key);
            }
            _ChangedProperties = new Dictionary<string, object>();
        }

        /// <summary>
        /// Records the names of the properties changed since the last am_AcceptChanges in ap_PropertyNamesChangedOnClient,
        /// so an update (here or through a service) writes just those (callers: patch entities of the job/monitor BPs,
        /// ModuleMDetail after it drops a property from ap_ChangedProperties).
        /// </summary>
        public void am_RecordAllChangedProperties()
        {
            ap_PropertyNamesChangedOnClient = ap_ChangedProperties.Keys.ToDictionary(name => name, name => name);
        }

        #endregion

        #region Record state, titles and keys

        /// <summary>
        /// Gets or sets the record mode the entity is shown in.
        /// </summary>
        [DataMember]
        public AB_RecordMode ap_RecordMode { get; set; }

        /// <summary>
        /// Gets or sets the title mode consulted when the title is built.
        /// </summary>
        [DataMember]
        public AB_TitleMode ap_TitleMode { get; set; }

        /// <summary>
        /// Gets or sets whether the entity was read from the data base.
        /// </summary>
        [DataMember]
        public bool ap_IsFromDB { get; set; }

        /// <summary>
        /// Gets or sets the kind of DAL that created the entity.
        /// </summary>
        [DataMember]
        public AB_DalType? ap_DalTypeThatCreatedThisEntity { get; set; }

        /// <summary>
        /// Gets or sets the XML of a DALTAVO record that no property took (child records).
        /// </summary>
        [IgnoreDataMember]
        public System.Xml.Linq.XElement ap_XmlRemainder { get; set; }

        /// <summary>
        /// Gets or sets a free parameter string for process requests.
        /// </summary>
        [DataMember]
        public virtual string ap_ProcessRequestParams { get; set; }

        /// <summary>
        /// Gets or sets the window title of the record.
        /// </summary>
        [DataMember]
        public virtual string ap_Title
        {
            get { return _Title ?? ""; }
            set { _Title = value; }
        }

        /// <summary>
        /// Gets or sets the text that names the record in messages.
        /// </summary>
        [DataMember]
        public virtual string ap_MessageField
        {
            get { return _MessageField; }
            set { _MessageField = value; }
        }

        /// <summary>
        /// Gets or sets the unique name of the entity kind.
        /// </summary>
        [DataMember]
        public virtual string ap_UniqueName
        {
            get { return _UniqueName; }
            set { _UniqueName = value; }
        }

        /// <summary>
        /// Gets or sets the unique key of the record. Unless one was assigned, it is built from the
        /// values of the AB_Key properties: "Name=value" pairs joined by '!'.
        /// </summary>
        [DataMember]
        public virtual string ap_UniqueKey
        {
            get { return _UniqueKey ?? _BuildUniqueKey(true); }
            set { _UniqueKey = value; }
        }

        /// <summary>
        /// Gets the key values only, joined by '!' (used in URLs and lists).
        /// </summary>
        public string ap_CompactUniqueKey
        {
            get { return _UniqueKey != null && !_HasKeyProperties ? _UniqueKey : _BuildUniqueKey(false); }
        }

        /// <summary>
        /// Gets the unique key qualified by the entity name, unique across entity kinds.
        /// </summary>
        public string ap_CompleteUniqueKey
        {
            get { return ap_EntityName + "|" + ap_UniqueKey; }
        }

        private bool _HasKeyProperties
        {
            get { return ap_EntityInfo != null && ap_EntityInfo.ap_PrimaryKeys != null && ap_EntityInfo.ap_PrimaryKeys.Length > 0; }
        }

        private string _BuildUniqueKey(bool WithNames)
        {
            if (!_HasKeyProperties) return _UniqueKey;
            return string.Join("!", ap_EntityInfo.ap_PrimaryKeys.Select(k =>
            {
                string value = _EscapeKeyValue(Convert.ToString(k.ap_PropertyInfo.GetValue(this, null), CultureInfo.InvariantCulture));
                return WithNames ? k.ap_PropertyInfo.Name + "=" + value : value;
            }));
        }

        private static string _EscapeKeyValue(string Value)
        {
            if (Value == null) return "";
            var sb = new StringBuilder();
            foreach (char c in Value)
            {
                if (c == '^' || c == '!' || c == '=' || c == '|') sb.Append('^').Append(((int)c).ToString("X2"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string _UnescapeKeyValue(string Value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < Value.Length; i++)
            {
                if (Value[i] == '^' && i + 2 < Value.Length)
                {
                    sb.Append((char)Convert.ToInt32(Value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else sb.Append(Value[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds and stores the unique key from the key properties.
        /// </summary>
        public string am_BuildUniqueKey(AB_RecordMode RecordMode)
        {
            ap_RecordMode = RecordMode;
            _UniqueKey = null;
            _UniqueKey = _BuildUniqueKey(true);
            return _UniqueKey;
        }

        /// <summary>
        /// Sets the key properties from ap_UniqueKey (full "Name=value" form or compact value form).
        /// </summary>
        public void am_ParseUniqueKeyIntoProperties()
        {
            string key = _UniqueKey;
            if (string.IsNullOrEmpty(key) || !_HasKeyProperties) return;
            AB_PropertyInfoHolder[] keys = ap_EntityInfo.ap_PrimaryKeys;
            string[] parts = key.Split('!');
            for (int i = 0; i < parts.Length; i++)
            {
                PropertyInfo prop;
                string rawValue;
                int equals = parts[i].IndexOf('=');
                if (equals >= 0)
                {
                    string name = parts[i].Substring(0, equals);
                    prop = keys.Select(k => k.ap_PropertyInfo).FirstOrDefault(p => p.Name == name);
                    rawValue = parts[i].Substring(equals + 1);
                }
                else
                {
                    prop = i < keys.Length ? keys[i].ap_PropertyInfo : null;
                    rawValue = parts[i];
                }
                if (prop == null || !prop.CanWrite) continue;
                prop.SetValue(this, _ConvertKeyValue(_UnescapeKeyValue(rawValue), prop.PropertyType), null);
            }
        }

        private static object _ConvertKeyValue(string Value, Type TargetType)
        {
            Type type = Nullable.GetUnderlyingType(TargetType) ?? TargetType;
            if (string.IsNullOrEmpty(Value))
                return type == typeof(string) || Nullable.GetUnderlyingType(TargetType) != null || !type.IsValueType ? (type == typeof(string) ? Value : null) : Activator.CreateInstance(type);
            if (type == typeof(string)) return Value;
            if (type == typeof(Guid)) return Guid.Parse(Value);
            if (type.IsEnum) return Enum.Parse(type, Value);
            if (type == typeof(DateTimeOffset)) return DateTimeOffset.Parse(Value, CultureInfo.InvariantCulture);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(Value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(Value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the title of the record for the given title mode; the module name when the entity has none.
        /// </summary>
        public virtual string am_GetTitle(AB_TitleMode TitleMode, string ModuleName)
        {
            ap_TitleMode = TitleMode;
            string title = ap_Title;
            return string.IsNullOrEmpty(title) ? ModuleName : title;
        }

        /// <summary>
        /// Gets the text that names the record in messages; the title, or the module name, when there is none.
        /// </summary>
        public virtual string am_GetMessage(string ModuleName)
        {
            string message = ap_MessageField;
            if (string.IsNullOrEmpty(message)) message = ap_Title;
            return string.IsNullOrEmpty(message) ? ModuleName : message;
        }

        /// <summary>
        /// Gets the DALTAVO business object name the entity type declares in its static ap_DaltavoBusinessObjectName.
        /// </summary>
        public string am_GetDaltavoBxName()
        {
            PropertyInfo prop = GetType().GetProperty("ap_DaltavoBusinessObjectName", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            return prop == null ? null : prop.GetValue(null, null) as string;
        }

        /// <summary>
        /// Gets the AB_Key properties.
        /// </summary>
        public AB_PropertyInfoHolder[] am_GetPrimaryKeys()
        {
            return ap_EntityInfo.ap_PrimaryKeys ?? new AB_PropertyInfoHolder[0];
        }

        /// <summary>
        /// Gets the AB_BroadcastMember properties.
        /// </summary>
        public AB_PropertyInfoHolder[] am_GetBroadcastData()
        {
            return ap_EntityInfo.ap_BroadcastData ?? new AB_PropertyInfoHolder[0];
        }

        /// <summary>
        /// Gets the maps of broadcast tag names to the properties that receive them.
        /// </summary>
        public AB_ReceiveBroadcastDataMap[] am_GetRecievedBroadcastDataMaps()
        {
            return ap_EntityInfo.ap_ReceiveBroadcastDataMaps ?? new AB_ReceiveBroadcastDataMap[0];
        }

        #endregion

        #region Property models and validation

        /// <summary>
        /// Gets the display/validation model of each data property, keyed by property name.
        /// </summary>
        public Dictionary<string, AB_PropertyModel> ap_PropertyDataModels
        {
            get
            {
                if (_PropertyDataModels == null)
                {
                    _PropertyDataModels = new Dictionary<string, AB_PropertyModel>();
                    foreach (AB_IPropertyMetadata meta in ap_PropertyMetaDataObjects.Values)
                    {
                        var model = new AB_PropertyModel(meta.ap_PropertyName);
                        model.ap_PropertyInfo = meta.ap_PropertyInfo;
                        model.ap_PropertyDescription = meta.ap_Description;
                        object[] attribs = meta.ap_AttributesForProperty ?? new object[0];
                        AB_Key key = attribs.OfType<AB_Key>().FirstOrDefault();
                        model.ap_IsKey = key != null;
                        if (key != null)
                        {
                            model.ap_IsKeyAutoGenerated = key.ap_IsAutoGenerated;
                            model.ap_AutoGenerateNewGuidKey = key.ap_AutoGenerateNewGuid;
                        }
                        model.ap_LengthObject = attribs.OfType<AB_Length>().FirstOrDefault();
                        model.ap_IsRequired = attribs.OfType<AB_RequiredField>().Any() || attribs.OfType<RequiredAttribute>().Any();
                        model.ap_DisplayRequiredStyle = model.ap_IsRequired;
                        AB_CharacterCasing casing = attribs.OfType<AB_CharacterCasing>().FirstOrDefault();
                        if (casing != null) model.ap_CharacterCasing = casing.CharacterCase;
                        _PropertyDataModels[meta.ap_PropertyName] = model;
                    }
                }
                return _PropertyDataModels;
            }
        }

        /// <summary>
        /// Gets the property model of a property.
        /// </summary>
        public AB_PropertyModel am_GetPropertyModelObject(AB_IPropertyMetadata Property)
        {
            return am_GetPropertyModelObject(Property.ap_PropertyName);
        }

        /// <summary>
        /// Gets the property model of a property by name (null when the property has no metadata).
        /// </summary>
        public AB_PropertyModel am_GetPropertyModelObject(string PropertyName)
        {
            AB_PropertyModel model;
            if (PropertyName != null && ap_PropertyDataModels.TryGetValue(PropertyName, out model))
                return model;
            return null;
        }

        /// <summary>
        /// Gets or sets a property of the entity by name (null when the entity has no such property).
        /// Setting raises PropertyChanged for the name, also when the property cannot be written.
        /// </summary>
        public dynamic this[string PropertyName]
        {
            get
            {
                PropertyInfo prop = GetType().GetProperty(PropertyName, BindingFlags.Public | BindingFlags.Instance);
                return prop == null || !prop.CanRead ? null : prop.GetValue(this, null);
            }
            set
            {
                PropertyInfo prop = GetType().GetProperty(PropertyName, BindingFlags.Public | BindingFlags.Instance);
                if (prop != null && prop.CanWrite)
                    prop.SetValue(this, (object)value, null);
                am_FirePropertyChanged(PropertyName);
            }
        }

        /// <summary>
        /// Sets or clears the error state of a property model.
        /// </summary>
        public void am_SetPropertyModelErrorFlag(string PropertyName, AB_Message Message, bool IsInError)
        {
            AB_PropertyModel model = am_GetPropertyModelObject(PropertyName);
            if (model == null) return;
            model.ap_ErrorMessage = IsInError ? Message : null;
            model.ap_IsInError = IsInError;
        }

        /// <summary>
        /// Puts the messages that name a property on that property's model (errors returned by a save).
        /// </summary>
        public void am_SetErrors(IEnumerable<AB_Message> Messages)
        {
            if (Messages == null) return;
            foreach (AB_Message message in Messages)
                if (message != null && !string.IsNullOrEmpty(message.PropertyName))
                    am_SetPropertyModelErrorFlag(message.PropertyName, message, true);
        }

        /// <summary>
        /// Validates the entity (all properties, or the ones given) on save.
        /// </summary>
        public bool am_ValidateEntity(out ObservableCollection<AB_Message> ErrorMessages, params AB_IPropertyMetadata[] PropertiesToValidate)
        {
            return am_ValidateEntity(out ErrorMessages, AB_ValidationTrigger.OnSave, PropertiesToValidate);
        }

        /// <summary>
        /// Validates the entity (all properties, or the ones given) for the given trigger.
        /// Returns true when no property is in error.
        /// </summary>
        public virtual bool am_ValidateEntity(out ObservableCollection<AB_Message> ErrorMessages, AB_ValidationTrigger ValidationTrigger, params AB_IPropertyMetadata[] PropertiesToValidate)
        {
            ErrorMessages = new ObservableCollection<AB_Message>();
            AB_IPropertyMetadata[] toValidate = PropertiesToValidate != null && PropertiesToValidate.Length > 0
                ? PropertiesToValidate : ap_PropertyMetaDataObjects.Values.ToArray();
            _PropertiesBeingValidated = toValidate;
            try
            {
                foreach (AB_IPropertyMetadata meta in toValidate)
                {
                    ObservableCollection<AB_Message> propertyMessages;
                    am_ValidateProperty(meta.ap_PropertyName, AB_ValidationLocations.ClientAndServer, null, ValidationTrigger, out propertyMessages);
                    if (propertyMessages != null)
                        foreach (AB_Message message in propertyMessages)
                            ErrorMessages.Add(message);
                }
            }
            finally
            {
                _PropertiesBeingValidated = null;
            }
            return ErrorMessages.Count == 0;
        }

        [NonSerialized]
        private AB_IPropertyMetadata[] _PropertiesBeingValidated;

        /// <summary>
        /// Runs the validation attributes of one property.
        /// </summary>
        protected virtual void am_ValidateProperty(string propertyName, AB_ValidationLocations locationOfValidation, AB_BusinessObjectEntityBase defaultBoeb,
            AB_ValidationTrigger validationTrigger, out ObservableCollection<AB_Message> errorMessages)
        {
            errorMessages = new ObservableCollection<AB_Message>();
            AB_ValidationsForProperty validations;
            if (ap_EntityInfo.ap_ValidationsForProperties == null || !ap_EntityInfo.ap_ValidationsForProperties.TryGetValue(propertyName, out validations))
            {
                am_SetPropertyModelErrorFlag(propertyName, null, false);
                return;
            }

            AB_IPropertyMetadata[] propertiesToValidate = _PropertiesBeingValidated
                ?? ap_PropertyMetaDataObjects.Values.Where(m => m.ap_PropertyName == propertyName).ToArray();
            object value = validations.ap_PropertyInfo.GetValue(this, null);
            var items = new Dictionary<object, object>
            {
                { "ValidationLocation", locationOfValidation },
                { "ValidationTrigger", validationTrigger },
                { "PropertiesToValidate", propertiesToValidate },
                { "DefaultBoeb", defaultBoeb },
                { "Entity", this }
            };
            var context = new ValidationContext(this, null, items) { MemberName = propertyName };
            DisplayAttribute display = validations.ap_PropertyInfo.GetCustomAttributes(typeof(DisplayAttribute), true).OfType<DisplayAttribute>().FirstOrDefault();
            AB_IPropertyMetadata meta;
            context.DisplayName = display != null && display.GetName() != null ? display.GetName()
                : ap_PropertyMetaDataObjects.TryGetValue(propertyName, out meta) && meta.ap_Description != null ? meta.ap_Description : propertyName;

            bool inError = false;
            foreach (AB_ValidationAttribute attribute in validations.ap_ValidationAttributes)
            {
                attribute.am_SetResourcesForErrorMessage(ap_EntityInfo.ap_PrimaryMessageResourcesType, ap_EntityInfo.ap_SecondaryMessageResourcesType);
                ValidationResult result = attribute.GetValidationResult(value, context);
                if (result != ValidationResult.Success && result != null)
                {
                    inError = true;
                    errorMessages.Add(new AB_Message(result.ErrorMessage, AB_MessageType.Validation) { PropertyName = propertyName, UniqueKey = ap_UniqueKey });
                }
            }
            if (!inError)
                am_SetPropertyModelErrorFlag(propertyName, null, false);
        }

        #endregion

        #region Queries

        /// <summary>
        /// Builds the query of a search entity: a where clause for each queryable property that holds a value.
        /// </summary>
        public virtual AB_Query am_BuildDefaultQuery()
        {
            return am_BuildDefaultQuery(AB_BuildQueryOptions.None);
        }

        /// <summary>
        /// Builds the query of a search entity with options: a where clause for each queryable property that holds a value.
        /// </summary>
        public virtual AB_Query am_BuildDefaultQuery(AB_BuildQueryOptions options)
        {
            var query = new AB_Query();
            foreach (AB_IPropertyMetadata meta in ap_EntityInfo.ap_QueryableProperties.Values)
            {
                PropertyInfo prop = meta.ap_PropertyInfo;
                if (prop == null || !prop.CanRead) continue;
                Type type = prop.PropertyType;
                if (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type)) continue;
                if (typeof(AB_BusinessObjectEntityBase).IsAssignableFrom(type)) continue;

                object value = prop.GetValue(this, null);
                if (value == null || !_Values.ContainsKey(meta.ap_PropertyName)) continue;
                if (value is string)
                {
                    if (string.IsNullOrEmpty((string)value)) continue;
                    if ((options & AB_BuildQueryOptions.UseEqualsOperatorForStrings) != 0)
                    {
                        query.am_AddWhereClause(prop.Name, "=", value);
                    }
                    else
                    {
                        AB_DefaultStringSearchTypeAttribute searchType = (meta.ap_AttributesForProperty ?? new object[0]).OfType<AB_DefaultStringSearchTypeAttribute>().FirstOrDefault();
                        query.am_AddSearchStringWhere(prop.Name, searchType != null ? searchType.ap_StringSearchType : AB_StringSearchTypes.Contains, value,
                            searchType != null ? searchType.ap_SplitString : " ");
                    }
                    continue;
                }
                if (Nullable.GetUnderlyingType(type) == null && type.IsValueType && object.Equals(value, meta.ap_DefaultValueAsObject))
                    continue;
                query.am_AddWhereClause(prop.Name, "=", value);
            }
            return query;
        }

        #endregion

        #region Audit stamps

        /// <summary>
        /// Fills the create, last-change or deleted audit stamp properties with the user and the current date and time.
        /// </summary>
        public void am_SetAuditStampProperties(string accessingUserName, bool newInsert, bool isUpdate, bool isSoftDelete, bool setTrxDateTime)
        {
            AB_AuditStampProperties stamps = ap_EntityInfo.ap_AuditStamps;
            if (stamps == null) return;
            DateTime now = DateTime.Now;
            if (newInsert)
            {
                _SetStamp(stamps.ap_CreateUser, accessingUserName);
                if (setTrxDateTime) { _SetStamp(stamps.ap_CreateDate, now, true); _SetStamp(stamps.ap_CreateTime, now, false); }
            }
            if (newInsert || isUpdate)
            {
                _SetStamp(stamps.ap_LastChangedUser, accessingUserName);
                if (setTrxDateTime) { _SetStamp(stamps.ap_LastChangedDate, now, true); _SetStamp(stamps.ap_LastChangedTime, now, false); }
            }
            if (isSoftDelete)
            {
                _SetStamp(stamps.ap_DeletedUser, accessingUserName);
                if (setTrxDateTime) { _SetStamp(stamps.ap_DeletedDate, now, true); _SetStamp(stamps.ap_DeletedTime, now, false); }
            }
        }

        /// <summary>
        /// Formats a date as the eight digit yyyyMMdd string used by numeric date columns.
        /// </summary>
        public string am_BuildEightDigitStringDate(DateTime Date)
        {
            return Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats a time of day as the six digit HHmmss string used by numeric time columns.
        /// </summary>
        public string am_BuildSixDigitStringTime(TimeSpan Time)
        {
            return Time.Hours.ToString("00") + Time.Minutes.ToString("00") + Time.Seconds.ToString("00");
        }

        private void _SetStamp(PropertyInfo Property, string UserName)
        {
            if (Property != null && Property.CanWrite && Property.PropertyType == typeof(string))
                Property.SetValue(this, UserName, null);
        }

        private void _SetStamp(PropertyInfo Property, DateTime Now, bool IsDate)
        {
            if (Property == null || !Property.CanWrite) return;
            Type type = Nullable.GetUnderlyingType(Property.PropertyType) ?? Property.PropertyType;
            object value;
            if (type == typeof(DateTime)) value = Now;
            else if (type == typeof(DateTimeOffset)) value = new DateTimeOffset(Now);
            else if (type == typeof(TimeSpan)) value = Now.TimeOfDay;
            else
            {
                string digits = IsDate ? am_BuildEightDigitStringDate(Now) : am_BuildSixDigitStringTime(Now.TimeOfDay);
                if (type == typeof(int)) value = int.Parse(digits);
                else if (type == typeof(long)) value = long.Parse(digits);
                else if (type == typeof(decimal)) value = decimal.Parse(digits);
                else if (type == typeof(string)) value = digits;
                else return;
            }
            Property.SetValue(this, value, null);
        }

        #endregion

        #region Copies

        /// <summary>
        /// Creates a deep copy of the entity: its property values, and the entities and entity collections it holds, are copied.
        /// </summary>
        public AB_BusinessObjectEntityBase am_CreateDeepCopy()
        {
            return _DeepCopy(this, new Dictionary<object, object>(ReferenceEqualityComparer.Instance)) as AB_BusinessObjectEntityBase;
        }

        /// <summary>
        /// Creates a deep copy of the entity as the given type.
        /// </summary>
        public T am_CreateDeepCopy<T>() where T : AB_BusinessObjectEntityBase
        {
            var copy = am_CreateDeepCopy();
            if (copy is T || !GetType().IsAssignableFrom(typeof(T))) return copy as T;
            // As a type derived from this one (AB_AdditionalInformationEntity from its module): a new T takes the copied fields.
            var typed = (T)Activator.CreateInstance(typeof(T), true);
            for (Type t = GetType(); t != typeof(object); t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(typed, field.GetValue(copy));
            return typed;
        }

        private static object _DeepCopy(object Source, Dictionary<object, object> Copied)
        {
            if (Source == null) return null;
            object done;
            if (Copied.TryGetValue(Source, out done)) return done;

            var entity = Source as AB_BusinessObjectEntityBase;
            if (entity != null)
            {
                var copy = (AB_BusinessObjectEntityBase)entity.MemberwiseClone();
                Copied[Source] = copy;
                copy.PropertyChanged = null;
                copy._PropertyDataModels = null;
                copy._ChangedProperties = entity._ChangedProperties == null ? null : new Dictionary<string, object>(entity._ChangedProperties);
                copy._PropertyValues = entity._PropertyValues == null ? null
                    : entity._PropertyValues.ToDictionary(v => v.Key, v => _DeepCopy(v.Value, Copied));
                for (Type t = entity.GetType(); t != typeof(AB_BusinessObjectEntityBase); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (typeof(Delegate).IsAssignableFrom(field.FieldType)) { field.SetValue(copy, null); continue; }
                        object value = field.GetValue(entity);
                        if (value is AB_BusinessObjectEntityBase || _IsEntityList(value))
                            field.SetValue(copy, _DeepCopy(value, Copied));
                    }
                }
                return copy;
            }

            if (_IsEntityList(Source))
            {
                var list = (IList)Source;
                var copyList = (IList)Activator.CreateInstance(Source.GetType());
                Copied[Source] = copyList;
                foreach (object item in list)
                    copyList.Add(_DeepCopy(item, Copied));
                return copyList;
            }
            return Source;
        }

        private static bool _IsEntityList(object Value)
        {
            if (!(Value is IList) || Value is Array) return false;
            Type type = Value.GetType();
            if (type.GetConstructor(Type.EmptyTypes) == null) return false;
            Type[] args = type.IsGenericType ? type.GetGenericArguments() : new Type[0];
            return args.Length == 1 && typeof(AB_BusinessObjectEntityBase).IsAssignableFrom(args[0]);
        }

        private sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            bool IEqualityComparer<object>.Equals(object x, object y) { return object.ReferenceEquals(x, y); }
            int IEqualityComparer<object>.GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }

        /// <summary>
        /// Creates an entity of another type and copies into it the values of the properties both types have
        /// (same name, assignable type).
        /// </summary>
        public AB_BusinessObjectEntityBase am_CopyPropertiesWithCommonNames(Type TargetType)
        {
            var target = Activator.CreateInstance(TargetType) as AB_BusinessObjectEntityBase;
            if (target == null) return null;
            foreach (AB_IPropertyMetadata meta in ap_PropertyMetaDataObjects.Values)
            {
                PropertyInfo source = meta.ap_PropertyInfo;
                if (source == null || !source.CanRead) continue;
                PropertyInfo destination = TargetType.GetProperty(source.Name, BindingFlags.Public | BindingFlags.Instance);
                if (destination == null || !destination.CanWrite || destination.GetIndexParameters().Length > 0) continue;
                object value = source.GetValue(this, null);
                if (value == null)
                {
                    if (!destination.PropertyType.IsValueType || Nullable.GetUnderlyingType(destination.PropertyType) != null)
                        destination.SetValue(target, null, null);
                }
                else if (destination.PropertyType.IsAssignableFrom(value.GetType()))
                    destination.SetValue(target, value, null);
            }
            target.ap_RecordMode = ap_RecordMode;
            target.ap_IsFromDB = ap_IsFromDB;
            return target;
        }

        /// <summary>
        /// Clears the properties marked AB_DoNotCopy (keys, audit data) after a record was copied.
        /// </summary>
        public void am_ClearNoCopyProperties()
        {
            foreach (string name in ap_EntityInfo.ap_PropertyNamesToIgnoreForDeepCopy.Keys)
            {
                PropertyInfo prop;
                if (!ap_EntityInfo.ap_AllProperties.TryGetValue(name, out prop) || !prop.CanWrite) continue;
                prop.SetValue(this, prop.PropertyType.IsValueType && Nullable.GetUnderlyingType(prop.PropertyType) == null
                    ? Activator.CreateInstance(prop.PropertyType) : null, null);
            }
            _UniqueKey = null;
            ap_IsFromDB = false;
        }

        #endregion
    }
}
