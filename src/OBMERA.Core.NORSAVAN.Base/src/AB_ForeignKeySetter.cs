/*
 * Copies incoming key/value pairs onto a business entity's properties by reflection.
 * am_SetParentKeys routes each key either through the entity's received-broadcast maps, matched by
 * tag name in _TryGetReceiveBroadcastMap, or straight to a property of the same name. The two
 * _SetProperty overloads then write the value, falling back to an int/string conversion when the
 * direct set raises ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_ForeignKeySetter
    {
        #region Constructor
        /// <summary>
        /// The type is used both to create an entity when none is passed and to look up properties
        /// by name.
        /// </summary>
        public AB_ForeignKeySetter(Type EntityType)
        {
            _EntityType = EntityType;
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Filled once, from the first entity am_SetParentKeys handles, and reused on every later
        /// call on this instance.
        /// </summary>
        private AB_ReceiveBroadcastDataMap[] _ForeignKeyMaps;
        #endregion

        #region Private Properties
        private Type _EntityType { get; set; }
        #endregion

        #region Public Methods
        public AB_BusinessObjectEntityBase am_SetParentKeys(List<AB_KeyValueHolder> KeyVals, AB_BusinessObjectEntityBase EntityToPopulateKeysOn)
        {
            // With no target passed, a new instance of the constructor's type is made; the cast
            // yields null if that type does not derive from AB_BusinessObjectEntityBase.
            if (EntityToPopulateKeysOn == null)
                EntityToPopulateKeysOn = Activator.CreateInstance(_EntityType) as AB_BusinessObjectEntityBase;

            if (_ForeignKeyMaps == null)
            {
                _ForeignKeyMaps = EntityToPopulateKeysOn.am_GetRecievedBroadcastDataMaps();
            }
            // Maps are cached before this early return, so a call with null keys still prepares
            // the instance for later calls.
            if (KeyVals == null) return EntityToPopulateKeysOn;

            foreach (AB_KeyValueHolder keyval in KeyVals)
            {
                List<AB_ReceiveBroadcastDataMap> map;
                _TryGetReceiveBroadcastMap(keyval.ap_KeyName, out map);
                // A tag can match several maps, and each one gets the value; e.g. two maps with
                // tag CustomerId both receive the same key value.
                if (map != null)
                {
                    foreach (var m in map)
                    {
                        _SetProperty(m.ap_LocalProperty, keyval.ap_KeyValue, EntityToPopulateKeysOn);
                    }
                }
                else
                {
                    // Unmapped keys fall back to a property of the same name, except these two
                    // names, which are never copied.
                    if (keyval.ap_KeyName != "ap_UniqueKey" && keyval.ap_KeyName != "ap_UniqueName")
                        _SetProperty(keyval.ap_KeyName, keyval.ap_KeyValue, EntityToPopulateKeysOn);
                }
            }
            return EntityToPopulateKeysOn;
        }

        private void _SetProperty(string PropertyName, object value, AB_BusinessObjectEntityBase EntityToPopulateKeysOn)
        {
            // Any failure here, including a failed conversion in the overload below, is swallowed
            // so one bad key does not stop the rest.
            try
            {
                PropertyInfo p = _EntityType.GetProperty(PropertyName);
                if (p != null && p.CanWrite)
                {
                    _SetProperty(p, value, EntityToPopulateKeysOn);
                }
            }
            catch
            {
            }
        }

        private void _SetProperty(PropertyInfo PropertyToBeSet, object value, AB_BusinessObjectEntityBase EntityToPopulateKeysOn)
        {
            PropertyInfo p = PropertyToBeSet;
            try
            {
                if (p != null && p.CanWrite)
                {
                    p.SetValue(EntityToPopulateKeysOn, value, null);
                }
            }
            catch (ArgumentException)
            {
                // ArgumentException here is taken to mean the value's type does not match the
                // property; e.g. the string "42" for an int property is parsed to 42 and set
                // again.
                Type valueType = value.GetType();
                if (p.PropertyType != valueType)
                {
                    if ((p.PropertyType == typeof(int) || p.PropertyType == typeof(int?))
                        && valueType == typeof(string))
                    {
                        p.SetValue(EntityToPopulateKeysOn, int.Parse(value as string), null);
                    }
                    else if ((p.PropertyType == typeof(string))
                        && (valueType == typeof(int) || p.PropertyType == typeof(int?)))
                    {
                        p.SetValue(EntityToPopulateKeysOn, ((int)value).ToString(), null);
                    }
                }
            }
        }

        private void _TryGetReceiveBroadcastMap(string TagName, out List<AB_ReceiveBroadcastDataMap> ForeignKeyMaps)
        {
            List<AB_ReceiveBroadcastDataMap> maps = new List<AB_ReceiveBroadcastDataMap>();

            foreach (AB_ReceiveBroadcastDataMap m in _ForeignKeyMaps)
            {
                if (m.ap_TagName == TagName)
                {
                    maps.Add(m);
                }
            }
            // Returns null rather than an empty list, which the caller uses to choose the
            // same-name fallback.
            if (maps.Count == 0)
                ForeignKeyMaps = null;
            else
                ForeignKeyMaps = maps;
        }

        #endregion  
    }
}
