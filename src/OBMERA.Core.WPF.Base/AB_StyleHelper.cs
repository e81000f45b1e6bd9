/*
 * Rebuilds style inheritance after resource dictionaries have been loaded. Each dictionary,
 * supplied as XAML text, is scanned for Style elements, and the style's key is recorded together
 * with the key named in its BasedOn. Those pairs are then checked against the application's
 * resources. Wherever an application-level style does not inherit from the application-level style
 * under its BasedOn key, a copy that does inherit from it is added to a new merged dictionary.
 * Dictionaries are read in list order, so a key recorded by a later one replaces the earlier
 * BasedOn value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Markup;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    class AB_StyleHelper
    {
        #region PrivateMethods
        private void _AddToKeysDictionary(XDocument xd, Dictionary<Object, Object> StyleKeysWithBasedOnStyleValues)
        {
            // The root's namespace declarations are kept because a Style element parsed on its own
            // loses them and could not resolve its prefixes.
            var _XmlnsDefs = new List<XAttribute>();
            foreach (var _Attribute in xd.Root.Attributes())
            {
                if (_Attribute.IsNamespaceDeclaration)
                {
                    _XmlnsDefs.Add(_Attribute);
                }
            }
            foreach (var el in xd.Root.Elements("{http://schemas.microsoft.com/winfx/2006/xaml/presentation}Style"))
            {
                Object _KeyElementValue = null;
                Object _BasedOnValue = null;

                // The key is the x:Key string when one is present; otherwise the element is parsed
                // so its TargetType becomes a Type, which is the implicit key WPF uses for such
                // styles.
                XAttribute _Value = el.Attribute("{http://schemas.microsoft.com/winfx/2006/xaml}Key");
                if (_Value != null)
                    _KeyElementValue = _Value.Value;
                else
                {
                    _Value = el.Attribute("TargetType");
                    if (_Value != null)
                        _KeyElementValue = _ParseTargetType(el, _XmlnsDefs);
                }
                _Value = el.Attribute("BasedOn");
                if (_Value != null)
                {
                    // The markup-extension syntax is stripped to leave the bare key; for example,
                    // {StaticResource BaseButton} becomes BaseButton.
                    _BasedOnValue = _Value.Value.Replace("{", "").Replace("StaticResource", "").Replace(" ", "").Replace("}", "");
                    // A nested extension such as {x:Type Button} is parsed to its Type, which is
                    // the key of an implicit style.
                    int _TypeStart = _Value.Value.IndexOf('{', _Value.Value.IndexOf('{') + 1);
                    if (_TypeStart > 0)
                    {
                        Type _BasedOnType = _ParseTargetType(new XElement(el.Name, new XAttribute("TargetType", _Value.Value.Substring(_TypeStart, _Value.Value.LastIndexOf('}') - _TypeStart).Trim())), _XmlnsDefs);
                        if (_BasedOnType != null)
                            _BasedOnValue = _BasedOnType;
                    }
                }
                // Styles without BasedOn, or whose key could not be determined, are not recorded.
                if (_BasedOnValue != null && _KeyElementValue != null)
                {
                    if (StyleKeysWithBasedOnStyleValues.ContainsKey(_KeyElementValue))
                    {
                        StyleKeysWithBasedOnStyleValues[_KeyElementValue] = _BasedOnValue;
                    }
                    else
                    {
                        StyleKeysWithBasedOnStyleValues.Add(_KeyElementValue, _BasedOnValue);
                    }
                }
            }
        }


        // Parses a Style element outside its dictionary and gives its TargetType.
        private Type _ParseTargetType(XElement el, List<XAttribute> xmlnsDefs)
        {
            foreach (XAttribute _Attribute in xmlnsDefs)
            {
                // For a parse outside the dictionary, the two clr-namespace mappings
                // get an assembly name added so their types can be found; other
                // declarations are copied unchanged.
                if (_Attribute.Value == "clr-namespace:OBMERA.Core.WPF.Base")
                    el.SetAttributeValue(_Attribute.Name, "clr-namespace:OBMERA.Core.WPF.Base;assembly=OBMERA.Core.WPF.Base");
                else if (_Attribute.Value == "clr-namespace:OBMERA.Core.Silverlight.Base")
                     el.SetAttributeValue(_Attribute.Name, "clr-namespace:OBMERA.Core.Silverlight.Base;assembly=OBMERA.Core.Silverlight.Base");
                else el.SetAttributeValue(_Attribute.Name,_Attribute.Value);
            }
            // A style that fails to parse is skipped without error, because its key
            // stays null and no pair is recorded for it.
            try
            {
                Style _Style = XamlReader.Parse(el.ToString()) as Style;
                return _Style.TargetType;
            }
            catch
            {
                return null;
            }
        }

        #endregion
        public void am_ReconcileControlStyles(List<string> ResourceDictionaries)
        {
            var StyleKeysWithBasedOnStyleValues = new Dictionary<Object, Object>();
            foreach (var Resource in ResourceDictionaries)
            {
                XDocument xd = XDocument.Parse(Resource);
                _AddToKeysDictionary(xd, StyleKeysWithBasedOnStyleValues);

            }
            _EnsureCorrectBasedOnProperties(StyleKeysWithBasedOnStyleValues);
        }
        /// <summary>
        /// Only styles found in the application's resources under both keys are considered, and one
        /// is replaced only when its BasedOn is a different instance.
        /// </summary>
        private void _EnsureCorrectBasedOnProperties(Dictionary<Object, Object> StyleKeysWithBasedOnStyleValues)
        {
            ResourceDictionary _RS = new ResourceDictionary();
            foreach (var KeyBasedOn in StyleKeysWithBasedOnStyleValues)
            {
                Style _RSStyle = Application.Current.Resources[KeyBasedOn.Key] as Style;
                Style _BasedOnStyle = Application.Current.Resources[KeyBasedOn.Value] as Style;
                if (_RSStyle!=null && _BasedOnStyle !=null && _RSStyle.BasedOn !=_BasedOnStyle)
                {
                    // A new Style is built instead of editing BasedOn because a style already in
                    // use is sealed and cannot be changed; only the target type and the setters
                    // are carried into it.
                    var _NewStyle = new Style(_RSStyle.TargetType);
                    _NewStyle.BasedOn = _BasedOnStyle;
                    foreach (var _SetterButton in _RSStyle.Setters)
                        _NewStyle.Setters.Add(_SetterButton);
                    _RS.Add(KeyBasedOn.Key, _NewStyle);
                }
            }
            // Merged dictionaries are searched from the last one added, so these copies shadow
            // same-keyed styles in earlier merged dictionaries. Each call adds one more
            // dictionary, even when it is empty.
            Application.Current.Resources.MergedDictionaries.Add(_RS);
        }        
    }
}
