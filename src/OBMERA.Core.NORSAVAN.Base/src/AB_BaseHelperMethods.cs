using System;
using System.Reflection;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Media;
using System.Data;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Base container for NORSAVAN helper methods.
    /// Implements calls to methods from OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController
    /// to encapsulate unnecessary dependencies across Windows Core NORSAVAN and WinForms based NORSAVAN libraries.
    /// </summary>
    public static class AB_BaseHelperMethods
    {
        /// <summary>
        /// Sets the entity's IsModifiedTrackingFlag property to true or false based on the flagValue parameter.
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="flagValue"></param>
        public static void am_SwitchEntityIsModifiedTrackingFlag(IList entities, bool flagValue)
        {
            foreach (AB_BusinessObjectEntityBase entity in entities)
            {
                entity.ap_IsModifiedTrackingFlag = flagValue;
                // iterate through all "multi-child" collection properties and call reset for each of their items.
                // This uses a recursive approach to handle multi-tier child collection hierarchies
                List<IList> collections = am_GetInstancesOfCollectionsEligibleForOBMERAChildRelationships(entity);
                foreach (IList collection in collections)
                {
                    am_SwitchEntityIsModifiedTrackingFlag(collection, flagValue);
                }
            }
        }

        /// <summary>
        /// <para>
        /// Calls am_AcceptChanges for all items in the entities collection.
        /// Recursively calls other child collections on each entity in the item collection.
        /// </para>
        /// </summary>
        /// <param name="entities"></param>
        public static void am_ResetEntityIsModifiedFlag(IList entities)
        {
            foreach (AB_BusinessObjectEntityBase entity in entities)
            {
                entity.am_AcceptChanges();
                // iterate through all "multi-child" collection properties and call reset for each of their items.
                // This uses a recursive approach to handle multi-tier child collection hierarchies
                List<IList> collections = am_GetInstancesOfCollectionsEligibleForOBMERAChildRelationships(entity);
                foreach (IList collection in collections)
                {
                    am_ResetEntityIsModifiedFlag(collection);
                }
            }
        }

        /// <summary>
        /// Sets all the parent and child keys from Primary Keys list.
        /// Primary Key set is guaranteed to have a one-to-one correspondence to sequence of foreign key property sets.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="child"></param>
        public static void am_PerformEntitySetForeignKeys(AB_BusinessObjectEntityBase parent, AB_BusinessObjectEntityBase child)
        {
            AB_ParentKeyGetter parentGetter = new AB_ParentKeyGetter();
            List<AB_KeyValueHolder> parentPrimaryKeys = parentGetter.am_GetParentKeys(parent, AB_DataShouldBePassed.OnSearch);
            AB_ForeignKeySetter childSetter = new AB_ForeignKeySetter(child.GetType());
            childSetter.am_SetParentKeys(parentPrimaryKeys, child);
        }

        /// <summary>
        /// Scans an entity for all generic List of OBMERA entities.
        /// This is done to find all possible child entities of the entity object.
        /// </summary>
        /// <param name="entity"></param>
        public static List<IList> am_GetInstancesOfCollectionsEligibleForOBMERAChildRelationships(AB_BusinessObjectEntityBase entity)
        {
            List<PropertyInfo> collectionList = am_GetCollectionPropertiesEligibleForOBMERAChildRelationships(entity.GetType().GetProperties());
            List<IList> entityCollectionsList = new List<IList>();
            foreach (PropertyInfo item in collectionList)
            {
                IList children = (item.GetValue(entity, null) as IList);
                if (children != null)
                {                   
                    entityCollectionsList.Add(children);
                }
            }
            return entityCollectionsList;
        }

        /// <summary>
        /// Returns a list of PropertyInfo items that are eligible for OBMERA cascade operations.
        /// </summary>
        /// <param name="possibleChildCollectionProperties"></param>
        /// <returns></returns>
        public static List<PropertyInfo> am_GetCollectionPropertiesEligibleForOBMERAChildRelationships(PropertyInfo[] possibleChildCollectionProperties)
        {
            List<PropertyInfo> propertyList = new List<PropertyInfo>();
            foreach (PropertyInfo item in possibleChildCollectionProperties)
            {
                if (am_IsCollectionEligibleForOBMERAChildRelationships(item))
                {
                    propertyList.Add(item);
                }
            }
            return propertyList;
        }

        /// <summary>
        /// Returns true if a PropertyInfo item is a System.Collections.IList property and the collection item type inherits from AB_BusinessoObjectEntityBase.
        /// </summary>
        /// <param name="possibleChildCollectionPropery"></param>
        /// <returns></returns>
        public static bool am_IsCollectionEligibleForOBMERAChildRelationships(PropertyInfo possibleChildCollectionPropery)
        {
            bool isCollection = possibleChildCollectionPropery.PropertyType.GetInterface("System.Collections.IList", true) != null;
            bool isArgumentized = possibleChildCollectionPropery.PropertyType.GetGenericArguments().Length == 1;// because some interfaces might be on a base collection type
            bool isEligibleChildCollectionType = false;
            if (isArgumentized)
            {
                isEligibleChildCollectionType = typeof(AB_BusinessObjectEntityBase).IsAssignableFrom(possibleChildCollectionPropery.PropertyType.GetGenericArguments()[0]);
            }
            return isCollection && isEligibleChildCollectionType;
        }

        /// <summary>
        /// Private collection of Type instances.
        /// </summary>
        private static Dictionary<string, Type> _TypesCache = new Dictionary<string, Type>();
        public static object am_ObtainObjectInstance(string assemblyName, string typeName)
        {
            if (!_TypesCache.ContainsKey(assemblyName + typeName))
            {
                Assembly myAssembly = null;
                // first try to load the Assembly
                try
                {
                    myAssembly = Assembly.Load(assemblyName);
                }
                catch (Exception ex)
                {
                    AB_DataPropertyController.am_ReportError(
                        "AB_TypesLibrary",
                        "_ObtainObjectInstance",
                        ex.Message + ex.StackTrace
                    );
                    return null;
                }

                Type myType = myAssembly.GetType(typeName);
                if (myType == null)
                {
                    AB_DataPropertyController.am_ReportError(
                        "AB_TypesLibrary",
                        "_ObtainObjectInstance",
                        typeName + " -- unable to create type from " + myAssembly.FullName
                    );
                }

                _TypesCache.Add(assemblyName + typeName, myType);
            }
            object returnType = null;
            try
            {
                returnType = Activator.CreateInstance(_TypesCache[assemblyName + typeName]);
                if (returnType == null)
                {
                    throw new Exception(
                        "Unable to instantiate " + typeName + " in " + assemblyName
                    );
                }
            }
            catch
            {
                AB_DataPropertyController.am_ReportError(
                    "AB_TypesLibrary",
                    "_ObtainObjectInstance",
                    typeName + " -- unable to create using Acitavor.CreateInstance from assembly " + assemblyName
                );
            }
            return returnType;
        }

        /// <summary>
        /// Determines whether the specified type is numeric.
        /// </summary>
        public static bool am_IsNumericType(Type type)
        {
            if (type == null) return false;
            return am_IsIntegerType(type) || am_IsDecimalType(type);
        }

        /// <summary>
        /// Determines whether the specified type is integer.
        /// </summary>
        public static bool am_IsIntegerType(Type type)
        {
            if (type == null) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return true;
                case TypeCode.Object:
                    if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                        return am_IsIntegerType(Nullable.GetUnderlyingType(type));
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified type is decimal.
        /// </summary>
        public static bool am_IsDecimalType(Type type)
        {
            if (type == null) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                case TypeCode.Object:
                    if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                        return am_IsDecimalType(Nullable.GetUnderlyingType(type));
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the field is decorated with AB_VirtualMember.
        /// </summary>
        /// <param name="propInfo"></param>
        /// <returns></returns>
        public static bool am_IsVirtualField(System.Reflection.PropertyInfo propInfo)
        {
            bool isVirtualProperty = false;
            object[] attributes = propInfo.GetCustomAttributes(typeof(AB_VirtualMember), true);
            if (attributes != null && attributes.Length > 0) isVirtualProperty = true;
            return isVirtualProperty;
        }

        /// <summary>
        /// Returns true if the specified attribute is present.
        /// </summary>
        /// <param name="propInfo"></param>
        /// <returns></returns>
        public static bool am_HasCustomAttribute(PropertyInfo propInfo, Type attributeType)
        {
            bool hasAttribute = false;
            object[] attributes = propInfo.GetCustomAttributes(attributeType, true);
            if (attributes != null && attributes.Length > 0) hasAttribute = true;
            return hasAttribute;
        }

        public static bool am_HasCustomAttribute(Type objectType, string propertyName, Type attributeType)
        {
            bool hasAttribute = false;
            object[] attributes = am_GetCustomAttributes(objectType, propertyName, attributeType);
            if (attributes != null && attributes.Length > 0) hasAttribute = true;
            return hasAttribute;
        }

        public static object[] am_GetCustomAttributes(Type objectType, string propertyName, Type attributeType)
        {
            object[] attributes = null;
            PropertyInfo propInfo = objectType.GetProperties().FirstOrDefault(o => o.Name == propertyName);
            if (propInfo != null)
            {
                attributes = propInfo.GetCustomAttributes(attributeType, false);
            }
            return attributes;
        }

        public static T am_GetCustomAttribute<T>(Type objectType, string propertyName) where T : Attribute
        {
            object[] attributes = am_GetCustomAttributes(objectType, propertyName, typeof(T));
            if (attributes == null) return default(T);
            T customAttribute = attributes.FirstOrDefault() as T;
            return customAttribute;
        }

        /// <summary>
        /// Method for propigating offset values from the local time zone for DateTimeOffset properties.
        /// </summary>
        public static void am_PerformTimeZoneOffset(IList entities)
        {
            if (entities != null)
            {
                foreach (AB_BusinessObjectEntityBase entity in entities)
                {
                    if (entity != null) am_PerformTimeZoneOffset(entity);
                }
            }
        }

        public static void am_PerformTimeZoneOffset(AB_BusinessObjectEntityBase entity)
        {
            foreach (PropertyInfo prop in entity.ap_EntityInfo.ap_AllProperties.Values)
            {
                if (prop.PropertyType == typeof(DateTimeOffset) || prop.PropertyType == typeof(DateTimeOffset?))
                { 
                    // then the date.Offset must be set to the Local Time Zone value
                    if (prop.CanWrite)
                    {
                        try
                        {
                            object value = prop.GetValue(entity, null);
                            if (value != null)
                            {
                                DateTimeOffset dateValue = (DateTimeOffset)value;
                                prop.SetValue(entity, dateValue.ToOffset(System.TimeZoneInfo.Local.GetUtcOffset(dateValue.DateTime)), null);
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the object value of the specified property.
        /// Can handle ClassName.PropertyName notation.
        /// </summary>
        /// <param name="fromObject"></param>
        /// <param name="propertyName"></param>
        public static object am_GetPropertyValue(object fromObject, string propertyName)
        {
            if (fromObject == null) return null;

            Type t = fromObject.GetType();

            PropertyInfo property = t.GetProperties().Where(p => p.Name == propertyName).FirstOrDefault();
            if (property == null && propertyName.Contains('.'))
            {
                string fromProperty = propertyName.Substring(0, propertyName.IndexOf('.'));
                string remainingFromObjectNotation = propertyName.Substring(propertyName.IndexOf('.') + 1);
                object newConsiderObject = am_GetPropertyOrCollectionValue(fromProperty, fromObject);
                return am_GetPropertyValue(newConsiderObject, remainingFromObjectNotation);
            }
            else
            {                
                return am_GetPropertyOrCollectionValue(propertyName, fromObject);
            }
        }

        /// <summary>
        /// Returns the object value of specified property from the passed in object.
        /// Also handles collection indexing notation (e.g., Employees[0]).
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="obj"></param>
        public static object am_GetPropertyOrCollectionValue(string propertyName, object obj)
        {
            if (obj == null) return null;

            Type objType = obj.GetType();
            PropertyInfo prop;
            object value = null;

            if (String.IsNullOrEmpty(propertyName)) return null;

            if (propertyName.Contains('['))
            {
                string propName = propertyName.Substring(0, propertyName.IndexOf('['));
                string strIndex = propertyName.Substring(propertyName.IndexOf('[') + 1, propertyName.IndexOf(']') - propertyName.IndexOf('[') - 1);
                // obj is a collection with an indexer reference
                //  - we need to obtain the collection first (based on the [ part of the propName)
                prop = objType.GetProperties().Where(p => p.Name == propName).FirstOrDefault();

                if (prop == null) return null;

                object usingObject = prop.GetValue(obj, null);

                IDictionary usingDictionary = usingObject as IDictionary;
                IList usingList = usingObject as IList;

                if (usingDictionary != null)
                {
                    Type[] typeParameters = usingDictionary.GetType().GetGenericArguments();
                    Type firstParameter = typeParameters[0];
                    Type secondParameter = typeParameters[1];

                    // the index is assumed to be firstParameter
                    object index = Convert.ChangeType(strIndex, firstParameter);
                    value = usingDictionary[index];
                }
                else if (usingList != null)
                {
                    int i;
                    if (Int32.TryParse(strIndex, out i)) value = usingList[i];
                }
            }
            else
            {
                prop = objType.GetProperties().Where(p => p.Name == propertyName).FirstOrDefault();
                if (prop == null) return null;
                value = prop.GetValue(obj, null);
            }
            return value;
        }

        /// <summary>
        /// Returns a Brush instance with a solid color set to the value 
        /// in the full hexadecimal ARGB notation (i.e., "#FF0000FF").
        /// </summary>
        /// <param name="hexaColor"></param>
        /// <returns></returns>
        public static SolidColorBrush am_GetColorFromHexa(string hexaColor)
        {
            return new SolidColorBrush(
                Color.FromArgb(
                    Convert.ToByte(hexaColor.Substring(1, 2), 16),
                    Convert.ToByte(hexaColor.Substring(3, 2), 16),
                    Convert.ToByte(hexaColor.Substring(5, 2), 16),
                    Convert.ToByte(hexaColor.Substring(7, 2), 16))
                );
        }

        /// <summary>
        /// Attempts to set the value of the property identified
        /// by the AB_IPropertyMetadata implementation using
        /// the value in stringValue, but only if it is successful in doing so.
        /// </summary>
        public static void am_TrySetPropertyValue(
            string stringValue,
            AB_IPropertyMetadata propertyMetadata,
            AB_BusinessObjectEntityBase entity)
        {
            object propertyValue;
            am_GetPropertyValueFromString(stringValue, propertyMetadata, out propertyValue);
            if (propertyValue != null) propertyMetadata.ap_PropertyInfo.SetValue(entity, propertyValue, null);
        }

        /// <summary>
        /// <para>
        /// Attempts to convert stringValue to a typed value based on the value
        /// of the ap_PropertyType property of the ap_PropertyMetadata property.
        /// If the conversion succeeds, out parameter value has the converted
        /// value.  Otherwise, value has the value of null.
        /// </para>
        /// </summary>
        public static void am_GetPropertyValueFromString(
            string stringValue,
            AB_IPropertyMetadata propertyMetadata,
            out object value)
        {
            value = null;
            #region Switch
            if (propertyMetadata.ap_PropertyType == typeof(string))
            {
                value = stringValue;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(bool?) || propertyMetadata.ap_PropertyType == typeof(bool))
            {
                bool b;
                if (!Boolean.TryParse(stringValue, out b))
                {
                    string compare = stringValue.Trim().ToUpper();
                    if (compare == "Y" || compare == "1" || compare == AB_DataPropertyController.ap_DbTrueEquivalentDefault)
                        b = true;
                    else if (compare == "N" || compare == "0" || compare == AB_DataPropertyController.ap_DbFalseEquivalentDefault)
                        b = false;
                    else
                        return;
                }
                value = b;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(Int32?) || propertyMetadata.ap_PropertyType == typeof(Int32))
            {
                int i;
                if (Int32.TryParse(stringValue, out i)) value = i;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(Int64?) || propertyMetadata.ap_PropertyType == typeof(Int64))
            {
                Int64 i;
                if (Int64.TryParse(stringValue, out i)) value = i;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(decimal?) || propertyMetadata.ap_PropertyType == typeof(decimal))
            {
                decimal de;
                if (decimal.TryParse(stringValue, out de)) value = de;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(double?) || propertyMetadata.ap_PropertyType == typeof(double))
            {
                double d;
                if (double.TryParse(stringValue, out d)) value = d;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(DateTime?) || propertyMetadata.ap_PropertyType == typeof(DateTime))
            {
                DateTime dt;
                if (DateTime.TryParse(stringValue, out dt)) value = dt;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(DateTimeOffset?) || propertyMetadata.ap_PropertyType == typeof(DateTimeOffset))
            {
                DateTimeOffset dt;
                if (DateTimeOffset.TryParse(stringValue, out dt)) value = dt;
            }
            else if (propertyMetadata.ap_PropertyType == typeof(TimeSpan?) || propertyMetadata.ap_PropertyType == typeof(TimeSpan))
            {
                TimeSpan t;
                if (TimeSpan.TryParse(stringValue, out t)) value = t;
            }
            #endregion
        }
    }
    public class HiPerfTimer { private readonly System.Diagnostics.Stopwatch _Watch = new System.Diagnostics.Stopwatch(); public void Start() { _Watch.Start(); } public void Stop() { _Watch.Stop(); } public void Reset() { _Watch.Reset(); } public double Duration { get { return _Watch.Elapsed.TotalSeconds; } } }
}
